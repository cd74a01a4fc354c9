#pragma warning disable 1591

namespace RegCtrl
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;
    using BelteNia;

    public partial class RegisterControl : System.Windows.Forms.UserControl
    {
        #region class SendintInitiatedEventArgs

        /// <summary>
        /// Argument of EventSendingInitiated, raised by btnSend_Click before any work is done.
        /// </summary>
        public class SendingInitiatedEventArgs : System.EventArgs
        {
            /// <summary>
            /// Carries backgroundWorkerLic.IsBusy at click time; true means the upload is put off
            /// until the license scan completes, so the host can hide the form meanwhile.
            /// </summary>
            public bool HideForm;

            public SendingInitiatedEventArgs(bool hide_form)
            {
                this.HideForm = hide_form;
            }
        }

        #endregion

        #region class SendingRegistrationFinishedEventArgs

        /// <summary>
        /// Argument of EventSendingFinished. Skip passes a null path, Succesful false, Skipped true
        /// and the last recorded error; Send passes the file path, the upload result, Skipped false
        /// and the error of that attempt.
        /// </summary>
        public class SendingRegistrationFinishedEventArgs : System.EventArgs
        {
            /// <summary>
            /// Temp path of the packaged file or null if packaging failed; btnSend_Click tries to
            /// delete the file before raising the event, so the path may no longer exist when
            /// handlers run.
            /// </summary>
            public string FilePathZIP;
            public bool Succesful;
            public bool Skipped;
            public System.Exception Error;

            public SendingRegistrationFinishedEventArgs()
            {
            }

            public SendingRegistrationFinishedEventArgs(bool _successful, System.Exception _error)
            {
                this.Succesful = _successful;
                this.Error = _error;
            }

            public SendingRegistrationFinishedEventArgs(string _filePathZIP, bool _successful, bool _skipped, System.Exception _error)
            {
                this.FilePathZIP = _filePathZIP;
                this.Succesful = _successful;
                this.Skipped = _skipped;
                this.Error = _error;
            }

            /// <summary>
            /// Yields for example "True | C:\Temp\reginfo.gz" after an upload, or "False | " after
            /// Skip, where the path is null.
            /// </summary>
            public override string ToString()
            {
                return this.Succesful + " | " + FilePathZIP;
            }
        }

        #endregion

        #region vars

        /// <summary>
        /// Replaced by a fresh instance on every Translate call and null before the first one;
        /// SendRegistration also uses it to translate the proxy dialog.
        /// </summary>
        public RegisterControl.cTranslator m_Translator = null;

        private System.Net.WebClient m_webClient;

        /// <summary>
        /// Last error from packaging or upload; cleared at the start of each send that actually
        /// runs and handed to EventSendingFinished, also by Skip.
        /// </summary>
        private System.Exception m_sendingRegException = null;
        /// <summary>
        /// Set once an upload succeeds; UpdateControls then keeps Send disabled, so the same data
        /// is not sent twice.
        /// </summary>
        private bool m_sendedRegistrationData = false;

        /// <summary>
        /// Raised while Translate rebinds the language list, so the SelectedIndexChanged this
        /// causes does not start another Translate.
        /// </summary>
        private bool m_IgnoreCbBoxEvent = false;

        /// <summary>
        /// Optional language shortcut set by the host before Load; it is selected only if the
        /// translator's shortcut list contains it.
        /// </summary>
        public string Language = null;
        /// <summary>
        /// Must be set before Load: it swaps the info text, hides Skip and the license checkbox,
        /// ticks the hidden demo box, suppresses the license scan and selects the demo file name.
        /// </summary>
        public bool demo_mode = false;

        /// <summary>
        /// Set when Send is clicked during the license scan; backgroundWorkerLic_RunWorkerCompleted
        /// checks it to repeat the click.
        /// </summary>
        private bool UserHasClickedSend;

        /// <summary>
        /// Stored proxy credentials decrypted from the registry by GetRegistrationData;
        /// SendRegistration uses them for one retry after a 407 and clears them, and writes the
        /// accepted pair back here before SaveCredentials.
        /// </summary>
        private string proxy_user;
        private string proxy_pwd;

        #endregion

        #region events

        /// <summary>
        /// Raised before packaging starts, and again when a deferred click is replayed.
        /// </summary>
        public event System.EventHandler<SendingInitiatedEventArgs> EventSendingInitiated;

        /// <summary>
        /// Raised once per completed send attempt or skip, but not for a click that was deferred.
        /// </summary>
        public event System.EventHandler<SendingRegistrationFinishedEventArgs> EventSendingFinished;

        #endregion

        #region import

        /// <summary>
        /// Native query used by GetLicInfo with a null server argument; the caller treats a return
        /// of 0 as success and only then reads the out values.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FTProf2.dll", EntryPoint = "getLicenseInfo", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int GetLicenseInfo(int product, string serverNameOrIp, out int totalLicenses, out int usedLicenses, out uint Mask, out uint Serial);

        /// <summary>
        /// Each member is passed as the product code to GetLicenseInfo and its name becomes a key
        /// in lic_infos and later an XML element name, so names must stay valid XML names; every
        /// value is a distinct single bit.
        /// </summary>
        public enum SoftwareLicense
        {
            LIC_OA_FLUIDSIM5_P   = 0x00008,
            LIC_OA_FLUIDSIM5_H   = 0x00080,
            LIC_OA_FLUIDSIM5_E   = 0x00800,
            LIC_WK_FLUIDSIM5_P   = 0x00010,
            LIC_WK_FLUIDSIM5_H   = 0x00100,
            LIC_WK_FLUIDSIM5_E   = 0x01000,
            LIC_CM_FLUIDSIM5_P   = 0x00020,
            LIC_CM_FLUIDSIM5_H   = 0x00200,
            LIC_CM_FLUIDSIM5_E   = 0x02000,
        }

        #endregion

        #region constants

        public const string APPNAME = "Registration";

        // the upload address is a setting (appSettings "RegCtrl.UploadUrl" of the program's .config),
        // which the host may also set here
        public static string URL_UPLOAD = System.Configuration.ConfigurationManager.AppSettings["RegCtrl.UploadUrl"]
            ?? "http://registration.example/fluidsim/register5/upload_reg_file.pl?file={0}";

        //link to the privacy information page
        public const string URL_TERMSOFPRIVACY_DE = "https://www.vendor.example/DE-de/unternehmen/datenschutzerklaerung";
        /// <summary>
        /// Used for every language list position other than 0.
        /// </summary>
        public const string URL_TERMSOFPRIVACY_EN = "https://www.vendor.example/int-en/data-protection";

        /// <summary>
        /// Fixed file names in the temp folder; FileMode.Create in CreateRegistrationFile
        /// overwrites an older file of the same name.
        /// </summary>
        public const string FILENAME_REGFILE = "reginfo.gz";
        public const string FILENAME_DEMOREGFILE = "demoreginfo.gz";
        /// <summary>
        /// Appended to by LOG in the temp folder.
        /// </summary>
        public const string FILENAME_LOG = "ZalleviaDidacticRegistration.log";

        /// <summary>
        /// These values become XML element names in the uploaded file, and DATA_CUSTOMERID becomes
        /// an attribute of the root, so changing a value changes what the server receives.
        /// </summary>
        private const string DATA_COUNTRY = "Country";
        private const string DATA_LANGUAGE = "Language";
        private const string DATA_COMPANY = "Company";
        private const string DATA_COMPANY2 = "Company2";
        private const string DATA_TITLE = "Title";
        private const string DATA_SALUTATION = "Salutation";
        private const string DATA_DEPARTMENT = "Deparment";
        private const string DATA_NAME = "Name";
        private const string DATA_FORENAME = "Firstname";
        private const string DATA_STREET = "Street";
        private const string DATA_CITY = "City";
        private const string DATA_ZIP = "ZIP";
        private const string DATA_PHONE = "Phone";
        private const string DATA_FAX = "Fax";
        private const string DATA_MAIL = "Mail";
        private const string DATA_CUSTOMERID = "CustomerID";
        private const string DATA_AGREENEWSLETTER = "AgreeNewsletter";
        private const string DATA_AGREESENDLICENSES = "AgreeSendLicenses";
        private const string DATA_AGREETERMSOFPRIVACY = "AgreeTermsOfPrivacy";
        private const string DATA_GETDEMOCODE = "GetDemoCode";

        /// <summary>
        /// Static, so shared by all instances in the process: the worker adds entries under
        /// Monitor.Enter on this object, and btnSend_Click reads it under lock on the same object.
        /// A second scan in the same process throws on Add for keys already present; the
        /// per-product catch swallows it, so the first values stay.
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, string> lic_infos = new System.Collections.Generic.Dictionary<string, string>();

        #endregion

        public RegisterControl() 
        {
            this.InitializeComponent();
        }

        #region UpdateControls & IsValidEmail

        public static bool isValidEmail(string inputEmail)
        {
            try
            {
                string strRegex = @"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}" +
                    @"\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\" +
                    @".)+))([a-zA-Z]{2,}|[0-9]{1,3})(\]?)$";
                System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(strRegex);
                if (re.IsMatch(inputEmail))
                    return (true);
            }
            catch { }
            return (false);
        }

        /// <summary>
        /// Recomputes the required-field stars, the mail colour, the privacy link target and
        /// whether Send is enabled; every edit of a watched text box, the privacy checkbox and each
        /// language change call it.
        /// </summary>
        private void UpdateControls()
        {
            // Send needs mail and last name, either a customer ID or a full address (street,
            // company or second company line, city, ZIP), and the privacy tick; the first name
            // only controls its own star.
            bool enableSend = (!string.IsNullOrEmpty(txtMail.Text) && !string.IsNullOrEmpty(txtName.Text) &&
                               (!string.IsNullOrEmpty(txtCustomerID.Text) ||
                                (!string.IsNullOrEmpty(txtStreet.Text) && 
                                    (!string.IsNullOrEmpty(txtCompany.Text) || !string.IsNullOrEmpty(txtCompany2.Text))
                                 && !string.IsNullOrEmpty(txtCity.Text) && !string.IsNullOrEmpty(txtZIP.Text)
                                )) &&
                               this.chkPrivacy.Checked
                               );

            // Always necessary
            this.lblNecessaryMail.Visible = string.IsNullOrEmpty(txtMail.Text);
            this.lblNecessaryName.Visible = string.IsNullOrEmpty(txtName.Text);
            this.lblNecessaryForename.Visible = string.IsNullOrEmpty(txtFirstName.Text);
            // Necessary in alternativ
            bool checkAddress = string.IsNullOrEmpty(txtStreet.Text) || string.IsNullOrEmpty(txtCity.Text) || string.IsNullOrEmpty(txtZIP.Text);
            // Any text in the customer ID hides all address and company stars, since the ID alone
            // satisfies the alternative.
            bool checkCustomer = string.IsNullOrEmpty(txtCustomerID.Text);

            this.lblNecessaryOptCustomerID.Visible = checkAddress && string.IsNullOrEmpty(txtCustomerID.Text);
            this.lblNecessaryOptStreet.Visible = checkCustomer && string.IsNullOrEmpty(txtStreet.Text);
            this.lblNecessaryOptCity.Visible = checkCustomer && string.IsNullOrEmpty(txtCity.Text);
            this.lblNecessaryOptZIP.Visible = checkCustomer && string.IsNullOrEmpty(txtZIP.Text);
            this.lblNecessaryOptCompany.Visible = checkCustomer && string.IsNullOrEmpty(txtCompany.Text) && string.IsNullOrEmpty(txtCompany2.Text);

            this.lblNecessaryPrivacySelection.Visible = !chkPrivacy.Checked;
            
            // An empty mail also fails the pattern, so it turns red and blocks Send in addition to
            // its star.
            if (isValidEmail(txtMail.Text))
                txtMail.ForeColor = txtCompany.ForeColor;
            else
            {
                txtMail.ForeColor = Color.Red;
                enableSend = false;
            }

            try
            {
                // Rebuilt on every call because the language may have changed; position 0 of the
                // language list is the first shortcut of the table's languages attribute. The link
                // range length is taken from the URL string, and the catch absorbs any exception
                // from Add.
                this.lnklblPrivacy.Links.Clear();
                if (cmbSelectLanguage.SelectedIndex == 0)
                    this.lnklblPrivacy.Links.Add(0, URL_TERMSOFPRIVACY_DE.Length, URL_TERMSOFPRIVACY_DE);
                else
                    this.lnklblPrivacy.Links.Add(0, URL_TERMSOFPRIVACY_EN.Length, URL_TERMSOFPRIVACY_EN);
            }
            catch { }

            // Also stays off after a successful upload, whatever the fields hold.
            this.btnSend.Enabled = enableSend && !m_sendedRegistrationData;
        }

        #endregion

        #region events

        //TEXTBOX TEXT CHANGED
        private void txt_TextChanged(object sender, System.EventArgs e)
        {
            // Wired to the TextChanged of mail, last name, first name, customer ID, both company
            // lines, street, city and ZIP.
            this.UpdateControls();

        }

        //PRIVACY CHECKED
        private void chkPrivacy_CheckStateChanged(object sender, System.EventArgs e)
        {
            this.UpdateControls();

        }

        //SKIP BUTTON
        private void btnSkip_Click(object sender, System.EventArgs e)
        {
            // Reports a skip with the error of any earlier failed attempt, so the host can still
            // see it.
            DoEventSendingRegistrationFinished(new SendingRegistrationFinishedEventArgs(null, false, true, m_sendingRegException));
        }

        //SEND BUTTON
        private void btnSend_Click(object sender, System.EventArgs e)
        {
            string strpathZIPFile = null;
            bool upload_ok = false;

            try
            {
                // Entries are written to the registry first, so they survive even when packaging
                // or upload later fails or the send is deferred.
                SetRegistrationData();

                // Passing IsBusy tells the host whether it must wait for the deferred finished
                // event.
                DoEventSendingRegistrationInitiated(backgroundWorkerLic.IsBusy);

                // Deferred path: unticking license sharing cancels the scan, and the finished
                // event comes only when backgroundWorkerLic_RunWorkerCompleted replays this click.
                // By then IsBusy is false, so the replay goes through; partial entries left by a
                // cancel are not used, because CreateRegistrationFile adds them only while the
                // checkbox is ticked.
                if (backgroundWorkerLic.IsBusy)
                {
                    if (!chkSendLicenseInfo.Checked)
                        backgroundWorkerLic.CancelAsync();
                    UserHasClickedSend = true;
                    return;
                }

                // Cleared here, after the deferral check, so a deferred click keeps the previous
                // error until the replay.
                m_sendingRegException = null;

                // Locks the same object the worker enters, so the dictionary is not changed while
                // it is copied into the file.
                lock (lic_infos)
                {
                    strpathZIPFile = CreateRegistrationFile(lic_infos);
                }

                // A null path means packaging failed and already recorded the error; the upload is
                // skipped and upload_ok stays false.
                if (!string.IsNullOrEmpty(strpathZIPFile))
                    upload_ok = SendRegistration(strpathZIPFile);

                // A successful upload marks the data as sent, which UpdateControls at the end
                // turns into a disabled Send button.
                m_sendedRegistrationData = upload_ok;

                try
                {
                    // The packaged file is removed whatever the upload result; File.Exists returns
                    // false for a null path, so a failed packaging step is harmless here.
                    if (System.IO.File.Exists(strpathZIPFile))
                        System.IO.File.Delete(strpathZIPFile);
                }
                catch { }
            }
            catch(Exception e1)
            {
                // Any exception in the steps above lands here and is logged; the finished event
                // below is still raised, with upload_ok false.
                m_sendingRegException = e1;
                LOG(e1, "btnSend");
            }

            // raise event
            DoEventSendingRegistrationFinished(new SendingRegistrationFinishedEventArgs(strpathZIPFile, upload_ok, false, m_sendingRegException));

            // update the controls
            this.UpdateControls();
        }

        #endregion

        #region upload

        /// <summary>
        /// Posts the file and returns true when the server answer is non-empty and contains a '|'.
        /// The loop retries only after a 407 proxy error, first with credentials stored in the
        /// fields and then, if those fail, with those typed into the dialog; every other outcome
        /// returns.
        /// </summary>
        private bool SendRegistration(string pathZIP)
        {
            // These locals shadow the fields of the same names: the locals hold the credentials of
            // the current try, the fields the stored ones.
            bool save_proxy_pwd = false;
            string proxy_user = null;
            string proxy_pwd = null;

            // The {0} placeholder of URL_UPLOAD receives the full local temp path as it is.
            string url = string.Format(URL_UPLOAD, pathZIP);
            
            // Null on the first try; set only after a 407 so later iterations authenticate at the
            // proxy.
            System.Net.NetworkCredential proxy_cred = null;

            while (true)
            {
                try
                {
                    // HttpUploadFile has already written the whole body when it returns, so each
                    // loop pass sends the file again.
                    System.Net.HttpWebRequest request = HttpUploadFile(url, pathZIP, "file", "application/octet-stream");
                    request.Proxy.Credentials = proxy_cred;
                    request.ProtocolVersion = System.Net.HttpVersion.Version10;

                    bool success = false;
                    string sresp = "";

                    // GetResponse throws a WebException for error status codes; the catch below
                    // inspects its message for the 407 proxy status.
                    System.Net.HttpWebResponse httpWebResp = (System.Net.HttpWebResponse)request.GetResponse();
                    if (httpWebResp != null)
                    {
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(httpWebResp.GetResponseStream(), System.Text.Encoding.Default))
                        {
                            sresp = sr.ReadToEnd();
                        }

                        // Example: a body of "OK|42" counts as success, while an empty body or
                        // "error" does not.
                        if (!string.IsNullOrEmpty(sresp) && sresp.Contains("|"))
                            success = true;
                    }

                    if(success)
                    {
                        // Credentials are saved only after they got an upload through; those
                        // loaded from the registry set save_proxy_pwd, so they are written back
                        // after a successful retry.
                        if (save_proxy_pwd && proxy_cred != null)
                        {
                            this.proxy_user = proxy_user;
                            this.proxy_pwd = proxy_pwd;
                            this.SaveCredentials();
                        }
                    }
                    return success;
                }
                catch (Exception err)
                {
                    // A 407 is recognised only by the status number appearing in the exception
                    // message.
                    if (err.Message != null && err.Message.Contains("407"))
                    {
                        try
                        {
                            ProxyCredentials pwd_dlg = new ProxyCredentials(this.ParentForm != null ? this.ParentForm.Icon : null);
                            // Stored credentials are tried once: the fields are cleared before the
                            // retry, so a second 407 leads to the dialog instead of a loop.
                            if (this.proxy_user != null && this.proxy_pwd != null)
                            {
                                proxy_cred = new System.Net.NetworkCredential(proxy_user = this.proxy_user, proxy_pwd = this.proxy_pwd);
                                this.proxy_user = null;
                                this.proxy_pwd = null;
                                save_proxy_pwd = true;
                                continue;
                            }
                            else
                            {
                                m_Translator.Translate(pwd_dlg);
                                System.Windows.Forms.DialogResult pdlg_res = pwd_dlg.ShowDialog();
                                // Cancelling the dialog falls through to recording the 407 error
                                // and returning false; exceptions from the dialog are swallowed
                                // and end the same way.
                                if (pdlg_res == System.Windows.Forms.DialogResult.OK)
                                {
                                    save_proxy_pwd = pwd_dlg.checkBoxSavePwd.Checked;
                                    proxy_cred = new System.Net.NetworkCredential(proxy_user = pwd_dlg.textBoxName.Text, proxy_pwd = pwd_dlg.textBoxPwd.Text);
                                    continue;
                                }
                            }
                        }
                        catch { }
                    }

                    // Recorded for the finished event; the return false below ends the loop.
                    m_sendingRegException = err;
                    LOG(err, "SendRegistration");
                }

                return false;
            }
        }

        /// <summary>
        /// Opens a POST request and writes a single multipart/form-data part holding the file; the
        /// caller sends it by calling GetResponse on the returned request.
        /// </summary>
        private static System.Net.HttpWebRequest HttpUploadFile(string url, string file, string paramName, string contentType)
        {
            // A boundary of dashes plus the current tick count in hex, for example
            // "-----...-8d9f3a1c2b4e5f6", kept unlikely to appear inside the compressed bytes.
            string boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");
            // The leading CRLF before the first boundary is allowed by multipart as preamble; the
            // same bytes are not reused for the closing line, which needs a trailing "--".
            byte[] boundarybytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");

            System.Net.HttpWebRequest wr = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
            wr.ContentType = "multipart/form-data; boundary=" + boundary;
            wr.Method = "POST";
            wr.KeepAlive = true;
            
            // Getting the request stream starts the connection, so headers and method must be set
            // before this line.
            System.IO.Stream rs = wr.GetRequestStream();

            rs.Write(boundarybytes, 0, boundarybytes.Length);

            string formitemPattern = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: {2}\r\n\r\n";
            // Only the file name, for example "reginfo.gz", is sent in the part header, not the
            // local folder.
            string formitem = string.Format(formitemPattern, paramName, System.IO.Path.GetFileName(file), contentType);
            byte[] formitembytes = System.Text.Encoding.UTF8.GetBytes(formitem);
            rs.Write(formitembytes, 0, formitembytes.Length);

            System.IO.FileStream fileStream = new System.IO.FileStream(file, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            // The file is copied in 4096-byte chunks until Read returns 0.
            byte[] buffer = new byte[4096];
            int bytesRead = 0;
            while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) != 0)
            {
                rs.Write(buffer, 0, bytesRead);
            }
            fileStream.Close();

            // The closing delimiter ends in "--", which tells the server no further part follows.
            byte[] trailer = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");
            rs.Write(trailer, 0, trailer.Length);
            rs.Close();
            return wr;
        }

        #endregion

        #region create

        // returns temppath+filename
        private string CreateRegistrationFile(System.Collections.Generic.Dictionary <string, string> lic_info)
        {
            // Builds a key/value dictionary from the form, adds license entries if allowed, and
            // writes it as gzip-compressed XML into the temp folder; returns the path, or null
            // after logging when any step fails.
            try
            {
                string tempFolder = System.IO.Path.GetTempPath();
                if (System.IO.Directory.Exists(tempFolder))
                {
                    System.Collections.Generic.Dictionary<string, string> registrationData = new System.Collections.Generic.Dictionary<string, string>();

                    // bool.ToString stores these flags as "True" or "False".
                    registrationData.Add(DATA_AGREENEWSLETTER, chkNewsletter.Checked.ToString());
                    registrationData.Add(DATA_AGREESENDLICENSES, chkSendLicenseInfo.Checked.ToString());
                    registrationData.Add(DATA_AGREETERMSOFPRIVACY, chkPrivacy.Checked.ToString());
                    registrationData.Add(DATA_GETDEMOCODE, chkBoxDemo.Checked.ToString());

                    registrationData.Add(DATA_CITY, this.txtCity.Text);
                    registrationData.Add(DATA_COMPANY, this.txtCompany.Text);
                    registrationData.Add(DATA_COMPANY2, this.txtCompany2.Text);
                    registrationData.Add(DATA_COUNTRY, this.cmbCountry.Text);
                    registrationData.Add(DATA_CUSTOMERID, this.txtCustomerID.Text);
                    registrationData.Add(DATA_DEPARTMENT, this.txtDepartment.Text);
                    registrationData.Add(DATA_FAX, this.txtFax.Text);
                    registrationData.Add(DATA_FORENAME, this.txtFirstName.Text);
                    // Takes the displayed language name in the current interface language, not its
                    // shortcut, because the list's DisplayMember is the name column.
                    registrationData.Add(DATA_LANGUAGE, this.cmbSelectLanguage.Text);
                    registrationData.Add(DATA_MAIL, this.txtMail.Text);
                    registrationData.Add(DATA_NAME, this.txtName.Text);
                    registrationData.Add(DATA_PHONE, this.txtPhone.Text);
                    registrationData.Add(DATA_SALUTATION, this.cmbSalutation.Text);
                    registrationData.Add(DATA_STREET, this.txtStreet.Text);
                    registrationData.Add(DATA_TITLE, this.cmbTitle.Text);
                    registrationData.Add(DATA_ZIP, this.txtZIP.Text);

                    // License entries go into the file only when sharing is ticked; their
                    // enum-name keys differ from the form keys, so Add does not collide.
                    if (chkSendLicenseInfo.Checked && (lic_info != null))
                        foreach (string k in lic_info.Keys)
                        {
                            registrationData.Add(k, lic_info[k]);
                        }

                    string strpathFilename = System.IO.Path.Combine(tempFolder, (demo_mode) ? FILENAME_DEMOREGFILE : FILENAME_REGFILE);

                    bool bSucceeded = false;
                    // The using blocks dispose the gzip stream before the file stream, which
                    // writes the gzip trailer before the file is closed.
                    using (System.IO.FileStream fStream = new System.IO.FileStream(strpathFilename, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.Write))
                    using (System.IO.Compression.GZipStream gzStream = new System.IO.Compression.GZipStream(fStream, System.IO.Compression.CompressionMode.Compress))
                    {
                        bSucceeded = SaveAsXML(registrationData, gzStream);
                    }

                    // A false from SaveAsXML falls through to return null, so no half-written file
                    // is uploaded.
                    if (bSucceeded)
                        return strpathFilename;
                }
            }
            catch (Exception e)
            {
                m_sendingRegException = e;
                LOG(e, "CreateRegistrationFile");
            }

            return null;
        }

        private bool SaveAsXML(System.Collections.Generic.Dictionary<string,string> hashRegData, System.IO.Stream outStream)
        {
            // Guards against a null or empty dictionary and a null stream, so no empty document is
            // produced.
            if (hashRegData == null || hashRegData.Count < 1 || outStream == null)
            {
                LOG(new Exception("RegistrationData or OutStream is not valid!"), "SaveAsXML");
                return (false);
            }

            try
            {
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                System.Xml.XmlAttribute xmlAttrib = null;

                System.Xml.XmlNode xmlBase = null;
                System.Xml.XmlNode xmlCurrent = null;
                System.Xml.XmlNode xmlChild = null;

                // xml-declaration
                xmlBase = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", "yes");
                xmlDoc.AppendChild(xmlBase);

                // root element:
                xmlCurrent = xmlDoc.CreateElement("RegistrationData");
                xmlAttrib = xmlDoc.CreateAttribute(DATA_CUSTOMERID);
                // "?" appears only when the key is missing or null; an empty customer ID text box
                // gives an empty attribute instead.
                string strCustomerID = "?";
                if (hashRegData.ContainsKey(DATA_CUSTOMERID) && hashRegData[DATA_CUSTOMERID] != null)
                    strCustomerID = hashRegData[DATA_CUSTOMERID];
                xmlAttrib.Value = strCustomerID;
                xmlCurrent.Attributes.Append(xmlAttrib);
                xmlDoc.AppendChild(xmlCurrent);

                // Keys become element names, so a key that is not a valid XML name makes
                // CreateElement throw and the whole save returns false.
                foreach (string key in hashRegData.Keys)
                {
                    if (key != null && key != DATA_CUSTOMERID)
                    {
                        xmlChild = xmlDoc.CreateElement(key);
                        xmlAttrib = xmlDoc.CreateAttribute("value");

                        string strVal = null;
                        if (hashRegData[key] != null)
                            strVal = hashRegData[key];
                        xmlAttrib.Value = strVal;
                        xmlChild.Attributes.Append(xmlAttrib);
                        xmlCurrent.AppendChild(xmlChild);
                    }

                    xmlCurrent.AppendChild(xmlChild);
                }

                // Saves into the gzip stream passed by the caller; that stream is closed by the
                // caller, not here.
                xmlDoc.Save(outStream);

                return (true);
            }
            catch (Exception e)
            {
                LOG(e, "SaveAsXML");
            }

            return (false);
        }

        #endregion

        #region Events

        private void DoEventSendingRegistrationInitiated(bool worker_is_busy)
        {
            // Raised only when the host subscribed.
            if (EventSendingInitiated != null)
                this.EventSendingInitiated(this, new SendingInitiatedEventArgs(worker_is_busy));
        }

        private void DoEventSendingRegistrationFinished(SendingRegistrationFinishedEventArgs srfEventArgs)
        {
            if (this.EventSendingFinished != null)
                this.EventSendingFinished(this, srfEventArgs);
        }

        #endregion

        #region get/setRegistrationData

        /// <summary>
        /// Reads the list text for the country, title or salutation box in the current language and
        /// splits it into items; returns null for other names, without a translator, or on error,
        /// which leaves that box with no data source.
        /// </summary>
        private string[] GetComboFill(string comboName)
        {
            try
            {
                if (this.m_Translator == null)
                    return (null);

                string s = null;
                switch (comboName)
                {
                    case "cmbCountry": s = this.m_Translator.GetMessageText("~countries"); break;
                    case "cmbTitle": s = this.m_Translator.GetMessageText("~titles"); break;
                    case "cmbSalutation": s = this.m_Translator.GetMessageText("~salutations"); break;
                }

                if (s != null)
                {
                    // The table's lists mostly begin with a comma, so ",Mr.,Ms." splits into "",
                    // "Mr." and "Ms." and the box starts with a blank entry; a list without the
                    // leading comma has no blank item.
                    string[] strItems = s.Split(new char[] { ',' });
                    if (strItems != null)
                        for (int i = 0; i < strItems.Length; i++)
                            if (strItems != null)
                                strItems[i] = strItems[i].Trim();

                    return (strItems);
                }
            }
            catch (Exception e)
            {
                LOG(e, "GetComboFill");
            }

            return (null);
        }

        /// <summary>
        /// Walks the control tree and restores each editable text box or combo box from the value
        /// named after the control, and each checkbox from a stored "True"/"False". Read-only text
        /// boxes such as the info text are skipped, and other controls are searched recursively.
        /// </summary>
        private void GetRegistrationData(System.Windows.Forms.Control Parent, Microsoft.Win32.RegistryKey RegKey)
        {
            if (RegKey == null)
                return;

            foreach (System.Windows.Forms.Control cControl in Parent.Controls)
                try
                {
                    // The per-control try means a value that cannot be read spoils only that
                    // control, for example a missing checkbox value parses "" and throws, leaving
                    // the designer default.
                    if (cControl is System.Windows.Forms.TextBox || cControl is System.Windows.Forms.ComboBox)
                    {
                        if (cControl is System.Windows.Forms.TextBox && ((System.Windows.Forms.TextBox)cControl).ReadOnly)
                            continue;

                        // A missing value yields "", so a field absent from the registry is
                        // cleared.
                        string s = (string)RegKey.GetValue(cControl.Name, "");
                        cControl.Text = s;
                    }
                    else if (cControl is System.Windows.Forms.CheckBox)
                        ((System.Windows.Forms.CheckBox)cControl).Checked = bool.Parse((string)RegKey.GetValue(cControl.Name, ""));
                    else
                        GetRegistrationData(cControl, RegKey);
                }
                catch { }
        }

        private void GetRegistrationData()
        {
            try
            {
                // Opened without write access; nothing is restored when the key does not exist
                // yet.
                Microsoft.Win32.RegistryKey RegKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Zallevia Didactic\Register");
                if (RegKey != null)
                {
                    this.GetRegistrationData(this, RegKey);

                    try
                    {
                        // The Proxy value is the RSA-encrypted "user<TAB>password" written by
                        // SaveCredentials; a missing value gives null and is skipped.
                        byte[] btarray = (byte[])RegKey.GetValue("Proxy");
                        if (btarray != null)
                        {
                            string decrypted = DecryptData(btarray);
                            string[] parts = decrypted.Split('\t');
                            // Exactly one tab is expected; a password that contains a tab splits
                            // into three parts and is ignored.
                            if (parts.Length == 2)
                            {
                                this.proxy_user = parts[0];
                                this.proxy_pwd = parts[1];
                            }
                        }
                    }
                    catch
                    {
                        // Any decryption or cast failure leaves no stored credentials, so a later
                        // 407 goes to the dialog.
                        this.proxy_user = null;
                        this.proxy_pwd = null;
                    }

                    RegKey.Close();
                }
            }
            catch { }
        }

        /// <summary>
        /// Counterpart of the reading walk: writes each editable text under the control's name and
        /// deletes the value for empty text, so a cleared field stays cleared on the next load.
        /// Checkboxes are written through SetValue with a bool, which stores the string "True" or
        /// "False" that bool.Parse reads back.
        /// </summary>
        private void SetRegistrationData(System.Windows.Forms.Control Parent, Microsoft.Win32.RegistryKey RegKey)
        {
            if (RegKey == null)
                return;

            foreach (System.Windows.Forms.Control cControl in Parent.Controls)
                try
                {
                    if (cControl is System.Windows.Forms.TextBox || cControl is System.Windows.Forms.ComboBox)
                    {
                        if (cControl is System.Windows.Forms.TextBox && ((System.Windows.Forms.TextBox)cControl).ReadOnly)
                            continue;

                        if (string.IsNullOrEmpty(cControl.Text))
                            RegKey.DeleteValue(cControl.Name, false);
                        else
                            RegKey.SetValue(cControl.Name, cControl.Text);
                    }
                    else if (cControl is System.Windows.Forms.CheckBox)
                        RegKey.SetValue(cControl.Name, ((System.Windows.Forms.CheckBox)cControl).Checked);
                    else
                        SetRegistrationData(cControl, RegKey);
                }
                catch { }
        }

        /// <summary>
        /// Encrypts with an RSA key pair kept in a named, persisted key container of the current
        /// user, so Decrypt can open the same pair later; the pair is created on first use. The
        /// UTF-16 bytes must fit into one RSA block with PKCS#1 v1.5 padding (key size in bytes
        /// minus 11), or Encrypt throws and SaveCredentials swallows the error.
        /// </summary>
        private byte[] Encrypt(string Data, string Password)
        {
            System.Security.Cryptography.CspParameters cspParams = new System.Security.Cryptography.CspParameters();
            cspParams.KeyContainerName = "FluidSIM";
            System.Security.Cryptography.RSACryptoServiceProvider rsaKey = new System.Security.Cryptography.RSACryptoServiceProvider(cspParams);
            rsaKey.PersistKeyInCsp = true;
            System.Security.Cryptography.RSAParameters rsaParameters = rsaKey.ExportParameters(true);

            string original = Data;
            byte[] buffer = System.Text.Encoding.Unicode.GetBytes(original);
            byte[] encrypted = rsaKey.Encrypt(buffer, false);
            return encrypted;
        }

        /// <summary>
        /// Opens the same named container as Encrypt, so only data encrypted for this user's key
        /// pair can be read; a wrong key or damaged bytes throw to the caller.
        /// </summary>
        private string Decrypt(byte[] EncryptedData)
        {
            System.Security.Cryptography.CspParameters cspParams = new System.Security.Cryptography.CspParameters();
            cspParams.KeyContainerName = "FluidSIM";
            System.Security.Cryptography.RSACryptoServiceProvider rsaKey = new System.Security.Cryptography.RSACryptoServiceProvider(cspParams);
            rsaKey.PersistKeyInCsp = true;
            System.Security.Cryptography.RSAParameters rsaParameters = rsaKey.ExportParameters(true);

            byte[] output = rsaKey.Decrypt(EncryptedData, false);
            return System.Text.Encoding.Unicode.GetString(output);
        }

        private byte[] EncryptData(string name, string pwd, string key)
        {
            // Joins with a tab, which GetRegistrationData splits on when reading back.
            return Encrypt(name + '\t' + pwd, key);
        }

        private string DecryptData(byte[] bytes)
        {
            return Decrypt(bytes);
        }

        /// <summary>
        /// Saves all form entries under the current user's key, creating the key first if it does
        /// not exist; all errors are swallowed so saving never blocks the send.
        /// </summary>
        private void SetRegistrationData()
        {
            try
            {
                string strRegPath = "Software\\Zallevia Didactic\\Register";
                Microsoft.Win32.RegistryKey RegKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(strRegPath, true);

                if (RegKey == null)
                {
                    Microsoft.Win32.Registry.CurrentUser.CreateSubKey(strRegPath);
                    RegKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(strRegPath, true);
                }

                if (RegKey != null)
                {
                    this.SetRegistrationData(this, RegKey);
                    RegKey.Close();
                }
            }
            catch { }
        }

        /// <summary>
        /// Stores the encrypted proxy pair as a binary value under the same key; any failure,
        /// including data too long to encrypt, is ignored and leaves the old value.
        /// </summary>
        private void SaveCredentials()
        {
            try
            {
                string strRegPath = "Software\\Zallevia Didactic\\Register";
                Microsoft.Win32.RegistryKey RegKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(strRegPath, true);

                if (RegKey == null)
                {
                    Microsoft.Win32.Registry.CurrentUser.CreateSubKey(strRegPath);
                    RegKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(strRegPath, true);
                }

                if (RegKey != null)
                {
                    RegKey.SetValue("Proxy", EncryptData(this.proxy_user, this.proxy_pwd, System.Environment.UserName));
                    RegKey.Close();
                }
            }
            catch { }
        }

        #endregion

        #region translation

        //LOAD
        private void RegistrateMeControl_Load(object sender, System.EventArgs e)
        {
            // The demo changes come before the first Translate because Translate copies a
            // control's Text into its empty Tag only once; a later text change would be
            // overwritten by the old key.
            try
            {
                if (demo_mode)
                {
                    this.textBoxInfo.Text = "~infoTextDemo";
                    this.btnSkip.Visible = false;
                    this.chkBoxDemo.Checked = true;
                    this.chkSendLicenseInfo.Visible = false;
                }
            }
            catch { }

            //TRANSLATE IT!
            this.Translate();

            //UPDATE CONTROL CONTENTS
            this.UpdateControls();

            // Selecting a value fires SelectedIndexChanged and translates again. Without a known
            // Language, position 1 is chosen, which is ENUS in the table's language order and
            // replaces the culture-based choice of the first Translate.
            if (Language != null && this.m_Translator.LanguageShortcuts.Contains(this.Language))
                this.cmbSelectLanguage.SelectedValue = Language;
            else
                this.cmbSelectLanguage.SelectedIndex = 1;

            //Get Data from Registry
            this.GetRegistrationData();

            // The scan starts only after the form is set up, and only outside demo mode; its
            // completion may replay a Send click.
            if(!demo_mode)
                this.backgroundWorkerLic.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a worker thread; GetLicInfo touches only the static dictionary and the native
        /// call, never controls.
        /// </summary>
        private void backgroundWorkerLic_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                GetLicInfo(this.backgroundWorkerLic);
                e.Result = true;
            }
            catch { e.Result = false; }
        }

        /// <summary>
        /// Raised on the thread that started the worker, so calling the click handler here may
        /// touch controls.
        /// </summary>
        private void backgroundWorkerLic_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if(UserHasClickedSend)
                    this.btnSend_Click(btnSend, new System.EventArgs());
            }
            catch { }
        }

        /// <summary>
        /// Queries every SoftwareLicense value in turn and stores a line per product that returns
        /// 0, for example total 5, mask 8, serial 123 becomes "5 : 8-123".
        /// </summary>
        private static void GetLicInfo(System.ComponentModel.BackgroundWorker bw)
        {
            int nTotalLicenses;
            int nUsedLicenses;

            uint nMask;
            uint nSerial;

            int ret;

            try
            {
                foreach (SoftwareLicense prod in Enum.GetValues(typeof(SoftwareLicense)))
                {
                    // Outputs are reset per product so a failed call leaves no value from the
                    // previous product.
                    nTotalLicenses = 0;
                    nUsedLicenses = 0;
                    nMask = 0;
                    nSerial = 0;
                    try
                    {
                        ret = GetLicenseInfo(((int)(prod)), null, out nTotalLicenses, out nUsedLicenses, out nMask, out nSerial);
                        if (ret == 0)
                        {
                            bool lockTaken = false;
                            try
                            {
                                // The ref overload sets lockTaken only when the lock is held, so
                                // the finally releases it only then.
                                System.Threading.Monitor.Enter(lic_infos, ref lockTaken);
                                lic_infos.Add(prod.ToString(), nTotalLicenses.ToString() + " : " + nMask.ToString() + "-" + nSerial.ToString());
                            }
                            finally
                            {
                                if (lockTaken) System.Threading.Monitor.Exit(lic_infos);
                            }
                        }

                        // Cancellation is checked after each product, so at most one more native
                        // call runs after CancelAsync.
                        if (bw != null)
                            if (bw.CancellationPending)
                                return;
                    }
                    catch { }
                }
            }
            catch { }
        }

        //LANGUAGE CHANGED BY USER
        private void cmbSelectLanguage_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Ignores the index changes Translate itself causes while rebinding the list.
            if (this.m_IgnoreCbBoxEvent)
                return;

            //TRANSLATE IT!
            this.Translate();

            //UPDATE CONTROL CONTENTS
            this.UpdateControls();
        }

        //OPEN DATA PRIVACY URL
        private void lnklblPrivacy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Process.Start on the URL stored as link data opens it with the system's default
                // handler; failures are logged only.
                if (e.Link != null)
                    System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
            }
            catch (Exception ex)
            {
                LOG(ex, "PrivacyClicked");
            }
        }

        //LOG
        public static void LOG(Exception ex, string functionName)
        {
            // Appends one line "function: message" to the log in the temp folder; a null exception
            // gives just "function: ", and failures while logging are ignored so LOG never throws.
            try
            {
                string tempFolder = System.IO.Path.GetTempPath();
                string logFile = System.IO.Path.Combine(tempFolder, FILENAME_LOG);
                using (System.IO.FileStream fStream = new System.IO.FileStream(logFile, System.IO.FileMode.Append, System.IO.FileAccess.Write))
                using (System.IO.StreamWriter sWriter = new System.IO.StreamWriter(fStream))
                    sWriter.WriteLine(functionName + ": " + (ex != null ? ex.Message : string.Empty));
            }
            catch { }
        }

        //Return culture
        public static string GetLocalLanguage()
        {
            // Only six cultures are mapped; any other, Polish included although the table has PL,
            // falls back to ENUS.
            string strCultureLanguage = "ENUS";

            try
            {
                string strCulture = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName.ToLower();
                switch (strCulture.ToLower())
                {
                    case "de": strCultureLanguage = "DE"; break;
                    case "en": strCultureLanguage = "ENUS"; break;
                    case "ro": strCultureLanguage = "RO"; break;
                    case "ru": strCultureLanguage = "RU"; break;
                    case "es": strCultureLanguage = "ES"; break;
                    case "fr": strCultureLanguage = "FR"; break;
                    default: strCultureLanguage = "ENUS"; break;
                }
            }
            catch { strCultureLanguage = "ENUS"; }

            return (strCultureLanguage);
        }

        /// <summary>
        /// Creates a translator for the selected language, or for the user's culture when nothing
        /// is selected yet, translates all controls, rebinds the three list boxes and rebuilds the
        /// language list in that language.
        /// </summary>
        public void Translate()
        {
            try
            {
                string language = "";
                if (string.IsNullOrEmpty(cmbSelectLanguage.Text))
                {
                    language = GetLocalLanguage();
                    this.m_Translator = new cTranslator(language, this.m_strTranslations);
                }
                else
                {
                    // The language list is bound to shortcuts, so SelectedValue yields a code such
                    // as "DE".
                    this.m_Translator = new cTranslator(this.cmbSelectLanguage.SelectedValue.ToString(), this.m_strTranslations);
                    language = this.cmbSelectLanguage.SelectedValue.ToString();
                }

                if (this.m_Translator != null)
                {
                    // Rewrites each control's text from its tilde key; the key stays in the Tag,
                    // so this can be repeated for every language switch.
                    this.m_Translator.Translate(this);

                    // Set before rebinding so the list changes below do not call back into
                    // Translate; the finally clears it even after an error.
                    this.m_IgnoreCbBoxEvent = true;
                    // Only the combo boxes directly in groupBox1 (country, title, salutation) get
                    // new lists; rebinding on a language switch replaces the list under any
                    // current selection.
                    foreach (object bboxItem in this.groupBox1.Controls)
                    if (bboxItem is System.Windows.Forms.ComboBox)
                    {
                        ComboBox bBox = (ComboBox)bboxItem;
                        bBox.DataSource = GetComboFill(bBox.Name);
                    }

                    // select the language
                    {
                        // The table has the display column "Language" and the value column
                        // "Shortcut", one row per shortcut in the order of the languages
                        // attribute, each named in the current language, for example DE shown as
                        // "Deutsch" when German is active.
                        System.Data.DataTable dt = null;
                        dt = new System.Data.DataTable();
                        dt.Columns.Add(DATA_LANGUAGE, typeof(string));
                        dt.Columns.Add("Shortcut", typeof(string));

                        foreach (string shortcut in this.m_Translator.LanguageShortcuts)
                        {
                            // A shortcut without a "~language_" entry shows the key itself.
                            string languageName = this.m_Translator.GetMessageText("~language_" + shortcut);
                            dt.Rows.Add(languageName, shortcut);
                        }

                        this.cmbSelectLanguage.DisplayMember = DATA_LANGUAGE;
                        this.cmbSelectLanguage.ValueMember = "Shortcut";
                        // Once ValueMember is set, cTranslator.Translate skips this bound list
                        // instead of walking its rows.
                        this.cmbSelectLanguage.DataSource = dt;

                        // Restores the chosen language after rebinding, which would otherwise
                        // select the first row.
                        this.cmbSelectLanguage.SelectedValue = language;
                        // GetMessageText returns the key itself when the table has no entry for
                        // it.
                        this.Text = m_Translator.GetMessageText("~AppName");
                    }
                }
            }
            catch (Exception e)
            {
                LOG(e, "Translate");
            }
            finally
            {
                this.m_IgnoreCbBoxEvent = false;
            }
            return;
        }

        #region class cTranslator

        /// <summary>
        /// Holds one language's texts from the embedded XML: ident to text in a hashtable, plus the
        /// list of language shortcuts from the root element. Translate(object) walks forms and
        /// controls and replaces their texts by ident.
        /// </summary>
        public class cTranslator
        {
            /// <summary>
            /// Set by the parser when it reaches an end tag, to the language actually used; null
            /// after a parse error.
            /// </summary>
            public string LanguageShortcutSelected { get; set; }

            private const string FILENAME_LANGUAGE = "language.xml";
            private System.Collections.Hashtable m_hashTranslations = new System.Collections.Hashtable();
            public System.Collections.Hashtable LanguageCodes = new System.Collections.Hashtable();

            #region file opening

            public cTranslator(string languageShortcut, string strTranslations)
            {
                this.LoadLanguage(languageShortcut, strTranslations);
            }

            /// <summary>
            /// Clears the texts before loading so another language's entries are not kept.
            /// </summary>
            public void ReloadWordbook(string languageShortcut, string strTranslations)
            {
                this.m_hashTranslations.Clear();
                this.LoadLanguage(languageShortcut, strTranslations);
            }

            public void LoadLanguage(string languageShortcut, string strTranslations)
            {
                try
                {
                    // Nothing is parsed for an empty shortcut or text, which leaves
                    // LanguageShortcuts null.
                    if (string.IsNullOrEmpty(languageShortcut) || string.IsNullOrEmpty(strTranslations))
                        return;

                    System.Text.StringBuilder sb = new System.Text.StringBuilder(strTranslations);
                    this.loadLanguage(sb.ToString(), languageShortcut);
                }
                catch (Exception e)
                {
                    RegisterControl.LOG(e, "LoadLanguage #2");
                }
            }

            /// <summary>
            /// Writes the string into a memory stream as UTF-8, rewinds it and parses it with an
            /// XmlReader, which matches the encoding named in the embedded declaration.
            /// </summary>
            private void loadLanguage(string strTranslations, string target)
            {
                System.Xml.XmlReader xr = null;
                using (System.IO.MemoryStream strW = new System.IO.MemoryStream())
                using (System.IO.StreamWriter fW = new System.IO.StreamWriter(strW, System.Text.Encoding.UTF8))
                {
                    fW.Write(strTranslations);
                    fW.Flush();

                    strW.Seek(0, System.IO.SeekOrigin.Begin);
                    xr = System.Xml.XmlReader.Create(strW);

                    // Created fresh on every load so shortcuts are not listed twice.
                    LanguageShortcuts = new System.Collections.Generic.List<string>();

                    this.GetXMLTranslations(xr, this.m_hashTranslations, target);
                }
            }

            /// <summary>
            /// Returns the text for a known ident, null when that entry has no attribute for the
            /// chosen language, and the ident itself when unknown; for example "~send" in DE gives
            /// "Registrieren", while "~unknown" gives "~unknown".
            /// </summary>
            public string GetMessageText(string tildeVariable)
            {
                if (this.m_hashTranslations.ContainsKey(tildeVariable))
                {
                    string strMessage = null;
                    if (this.m_hashTranslations[tildeVariable] != null)
                        strMessage = this.m_hashTranslations[tildeVariable].ToString();
                    return strMessage;
                }

                return tildeVariable;
            }

            #endregion

            public System.Collections.Generic.List<string> LanguageShortcuts { get; set; }

            public int Count
            {
                get { return this.m_hashTranslations.Count; }
            }

            /// <summary>
            /// Recursive descent over the reader. The top call skips the declaration and recurses
            /// at the translation element, which collects every text element until the closing
            /// translation tag returns; the top call then reads to the end. Self-closing text
            /// elements produce no end node, so they do not end a level.
            /// </summary>
            private bool GetXMLTranslations(System.Xml.XmlReader xr, System.Collections.Hashtable hashTranslations, string languageShortCut)
            {
                try
                {
                    if (xr.IsEmptyElement)
                        return (false);

                    // each call reads on from the element it was called at (reading it again would recurse forever)
                    while (xr.Read())
                    {
                        switch (xr.NodeType)
                        {
                            case System.Xml.XmlNodeType.Element:

                                if (hashTranslations != null)
                                {
                                    if (xr.Name == "text") //element
                                    {
                                        string val = xr.GetAttribute("ident");
                                        // GetAttribute returns null when an entry lacks the chosen
                                        // language, and that null is stored.
                                        string str_value = xr.GetAttribute(languageShortCut);

                                        // The first entry for an ident wins, so a repeated ident
                                        // keeps its earlier text.
                                        if (!hashTranslations.ContainsKey(val))
                                            hashTranslations.Add(val, str_value);
                                    }
                                    else if (xr.Name == "translation") //element
                                    {
                                        string languageShortcuts = xr.GetAttribute("languages");

                                        // A missing languages attribute gives null here and throws
                                        // on Split, which the catch logs as a parse failure.
                                        string[] dict_languages = languageShortcuts.Split(new char[] { ',' });

                                        if (dict_languages != null)
                                            this.LanguageShortcuts.AddRange(dict_languages);

                                        // Only used when no language was given: the first listed
                                        // shortcut is then chosen.
                                        if (string.IsNullOrEmpty(languageShortCut))
                                        {
                                            if (this.LanguageShortcuts.Count > 0)
                                                languageShortCut = this.LanguageShortcuts[0];
                                            else
                                                throw (new Exception("No wordbooks was defined in translation file."));
                                        }

                                        this.GetXMLTranslations(xr, hashTranslations, languageShortCut);
                                    }
                                    else
                                        this.GetXMLTranslations(xr, hashTranslations, languageShortCut);
                                }
                                break;

                            // Ends the current level at the first end tag it meets.
                            case System.Xml.XmlNodeType.EndElement:
                                this.LanguageShortcutSelected = languageShortCut;
                                return (true);
                        }
                    }

                    return (true);
                }
                catch (Exception e)
                {
                    RegisterControl.LOG(e, "GetXMLTranslations");
                    this.LanguageShortcutSelected = null;
                }

                return (false);
            }

            public void Translate(Object obj)
            {
                this.Translate(obj, (ToolTip)null, (ContextMenuStrip)null);
            }

            public void Translate(Object obj, ToolTip toolTip)
            {
                this.Translate(obj, toolTip, (ContextMenuStrip)null);
            }

            /// <summary>
            /// Dispatches on the object's type and translates its text and, for containers, its
            /// children. Each control's first visit copies its design-time text, such as "~send",
            /// into its empty Tag, and later visits translate from that Tag, so a text without a
            /// table entry just stays as written. Branch order matters: a LinkLabel is a Label and
            /// is handled there, and a RichTextBox is checked before TextBox.
            /// </summary>
            public void Translate(Object obj, ToolTip toolTip, ContextMenuStrip contextMenuStrip)
            {
                try
                {
                    #region Form
                    if (obj is System.Windows.Forms.Form)
                    {
                        Form objForm = (Form)obj;
                        objForm.Text = GetMessageText(objForm.Text);

                        foreach (Control cControls in objForm.Controls)
                            this.Translate(cControls, toolTip);

                        if (contextMenuStrip != null)
                        {
                            foreach (ToolStripItem tsItem in contextMenuStrip.Items)
                            {
                                //tag is always english pendant
                                if (this.TagIsEmpty(tsItem.Tag))
                                    tsItem.Tag = tsItem.Text;

                                // Only items whose key starts with a tilde are replaced; other
                                // menu texts stay as they are.
                                string s = tsItem.Tag.ToString();
                                if (!string.IsNullOrEmpty(s) && s.StartsWith("~"))
                                    tsItem.Text = GetMessageText(tsItem.Tag.ToString());
                            }
                        }
                    }
                    #endregion
                    #region Button
                    else if (obj is System.Windows.Forms.Button)
                    {
                        Button btnButton = (Button)obj;

                        //tag is always english pendant
                        if (this.TagIsEmpty(btnButton.Tag))
                            btnButton.Tag = btnButton.Text;
                        btnButton.Text = GetMessageText(btnButton.Tag.ToString());

                        if (toolTip != null)
                            toolTip.SetToolTip(btnButton, GetMessageText(btnButton.Tag.ToString()));
                    }
                    #endregion
                    #region Label
                    else if (obj is System.Windows.Forms.Label)
                    {
                        Label lblLabel = (Label)obj;

                        //tag is always english pendant
                        if (this.TagIsEmpty(lblLabel.Tag))
                            lblLabel.Tag = lblLabel.Text;
                        string strMessageText = GetMessageText(lblLabel.Tag.ToString());
                        // Replaces a literal backslash followed by n from the table with a real
                        // line break, so the DE company label shows "Firma," "Schule,"
                        // "Einrichtung" on three lines.
                        strMessageText = System.Text.RegularExpressions.Regex.Replace(strMessageText, @"\\n", System.Environment.NewLine);
                        lblLabel.Text = strMessageText;
                    }
                    #endregion
                    #region RichTextBox
                    else if (obj is System.Windows.Forms.RichTextBox)
                    {
                        RichTextBox richtboxLabel = (RichTextBox)obj;

                        //tag is always english pendant
                        if (this.TagIsEmpty(richtboxLabel.Tag))
                            richtboxLabel.Tag = richtboxLabel.Text;
                        richtboxLabel.Text = GetMessageText(richtboxLabel.Tag.ToString());
                    }
                    #endregion
                    #region textbox
                    else if (obj is System.Windows.Forms.TextBox)
                    {
                        TextBox tboxLabel = (TextBox)obj;

                        //tag is always english pendant
                        if (this.TagIsEmpty(tboxLabel.Tag))
                            tboxLabel.Tag = tboxLabel.Text;
                        string strMessageText = GetMessageText(tboxLabel.Tag.ToString());
                        strMessageText = System.Text.RegularExpressions.Regex.Replace(strMessageText, @"\\n", System.Environment.NewLine);
                        tboxLabel.Text = strMessageText;
                    }
                    #endregion
                    #region groupbox
                    else if (obj is System.Windows.Forms.GroupBox)
                    {
                        GroupBox gBox = (GroupBox)obj;

                        //tag is always english pendant
                        if (this.TagIsEmpty(gBox.Tag))
                            gBox.Tag = gBox.Text;
                        gBox.Text = GetMessageText(gBox.Tag.ToString());

                        foreach (Control cControls in gBox.Controls)
                            this.Translate(cControls, toolTip);
                    }
                    #endregion
                    #region panel
                    else if (obj is System.Windows.Forms.Panel)
                    {
                        Panel pPanel = (Panel)obj;

                        foreach (Control cControls in pPanel.Controls)
                            this.Translate(cControls, toolTip);
                    }
                    #endregion
                    #region ToolStrip
                    else if (obj is System.Windows.Forms.ToolStrip)
                    {
                        ToolStrip tsStrip = (ToolStrip)obj;

                        //tag is always english pendant
                        if (this.TagIsEmpty(tsStrip.Tag))
                            tsStrip.Tag = tsStrip.Text;
                        tsStrip.Text = GetMessageText(tsStrip.Tag.ToString());

                        foreach (ToolStripItem tstItem in tsStrip.Items)
                            if (!(tstItem is System.Windows.Forms.ToolStripSeparator))
                                this.Translate(tstItem, toolTip);
                    }
                    #endregion
                    #region ToolStripButton
                    else if (obj is System.Windows.Forms.ToolStripButton)
                    {
                        ToolStripButton tsButton = (ToolStripButton)obj;

                        //tag is always english pendant
                        if (this.TagIsEmpty(tsButton.Tag))
                            tsButton.Tag = tsButton.Text;
                        tsButton.Text = GetMessageText(tsButton.Tag.ToString());
                    }
                    #endregion
                    #region ToolStripLabel
                    else if (obj is System.Windows.Forms.ToolStripLabel)
                    {
                        ToolStripLabel tsLabel = (ToolStripLabel)obj;

                        //tag is always english pendant
                        if (this.TagIsEmpty(tsLabel.Tag))
                            tsLabel.Tag = tsLabel.Text;
                        tsLabel.Text = GetMessageText(tsLabel.Tag.ToString());
                    }
                    #endregion
                    #region Combobox
                    else if (obj is System.Windows.Forms.ComboBox)
                    {
                        ComboBox cboxLabel = (ComboBox)obj;

                        // A bound list, such as the language box, is left alone; its item names
                        // come from Translate in RegisterControl instead.
                        if (!string.IsNullOrEmpty(cboxLabel.ValueMember))
                            return;

                        // Unbound items are usually plain strings, which the last branch silently
                        // skips.
                        foreach (Object cBoxItem in cboxLabel.Items)
                            this.Translate(cBoxItem, toolTip);
                    }
                    #endregion
                    #region ToolStripDropDownButton
                    else if (obj is System.Windows.Forms.ToolStripDropDownButton)
                    {
                        ToolStripDropDownButton tsDropButton = (ToolStripDropDownButton)obj;

                        //tag is always english pendant
                        if (this.TagIsEmpty(tsDropButton.Tag))
                            tsDropButton.Tag = tsDropButton.Text;
                        tsDropButton.Text = GetMessageText(tsDropButton.Tag.ToString());

                        foreach (Object item in tsDropButton.DropDownItems)
                            if (!(item is System.Windows.Forms.ToolStripSeparator))
                                this.Translate(item, toolTip);
                    }
                    #endregion
                    #region ToolStripDropDownItem 
                    else if (obj is System.Windows.Forms.ToolStripDropDownItem)
                    {
                        ToolStripDropDownItem tsDropItem = (ToolStripDropDownItem)obj;

                        //tag is always english pendant
                        if (this.TagIsEmpty(tsDropItem.Tag))
                            tsDropItem.Tag = tsDropItem.Text;
                        tsDropItem.Text = GetMessageText(tsDropItem.Tag.ToString());
                    }
                    #endregion
                    #region ToolStripMenuItem
                    else if (obj is System.Windows.Forms.ToolStripMenuItem)
                    {
                        ToolStripMenuItem tsMItem = (ToolStripMenuItem)obj;

                        //tag is always english pendant
                        if (this.TagIsEmpty(tsMItem.Tag))
                            tsMItem.Tag = tsMItem.Text;
                        tsMItem.Text = GetMessageText(tsMItem.Tag.ToString());
                    }
                    #endregion
                    #region ContextMenuStrip 
                    else if (obj is System.Windows.Forms.ContextMenuStrip)
                    {
                        ContextMenuStrip cms = (ContextMenuStrip)obj;

                        //tag is always english pendant
                        if (this.TagIsEmpty(cms.Tag))
                            cms.Tag = cms.Text;
                        cms.Text = GetMessageText(cms.Tag.ToString());

                        foreach (ToolStripMenuItem cmsItem in cms.Items)
                            this.Translate(cmsItem, toolTip);
                    }
                    #endregion
                    #region NotifyIcon
                    else if (obj is System.Windows.Forms.NotifyIcon)
                    {
                        NotifyIcon NIcon = (NotifyIcon)obj;

                        //tag is always english pendant
                        if (this.TagIsEmpty(NIcon.Tag))
                            NIcon.Tag = NIcon.Text;
                        NIcon.Text = GetMessageText(NIcon.Tag.ToString());

                        if (NIcon.ContextMenuStrip != null)
                            foreach (Object item in NIcon.ContextMenuStrip.Items)
                            {
                                if (item is System.Windows.Forms.ToolStripMenuItem)
                                    this.Translate(item, toolTip);
                            }
                    }
                    #endregion
                    #region dataGridView
                    else if (obj is System.Windows.Forms.DataGridView)
                    {
                        DataGridView dgV = (DataGridView)obj;
                        foreach (DataGridViewColumn dgColumns in dgV.Columns)
                            this.Translate(dgColumns, toolTip);
                    }
                    #endregion
                    #region DataGridViewColumn
                    else if (obj is System.Windows.Forms.DataGridViewColumn)
                    {
                        DataGridViewColumn dgvColumn = (DataGridViewColumn)obj;

                        //tag is always english pendant
                        if (this.TagIsEmpty(dgvColumn.Tag))
                            dgvColumn.Tag = dgvColumn.HeaderText;
                        string strTranslatedHeader = GetMessageText(dgvColumn.Tag.ToString());
                        strTranslatedHeader = System.Text.RegularExpressions.Regex.Replace(strTranslatedHeader, @"\\n", System.Environment.NewLine);
                        dgvColumn.HeaderText = strTranslatedHeader;
                    }
                    #endregion
                    #region checkbox
                    else if (obj is System.Windows.Forms.CheckBox)
                    {
                        CheckBox cBox = (CheckBox)obj;

                        //tag is always english pendant
                        if (this.TagIsEmpty(cBox.Tag))
                            cBox.Tag = cBox.Text;
                        cBox.Text = GetMessageText(cBox.Tag.ToString());
                    }
                    #endregion
                    #region ListView
                    else if (obj is System.Windows.Forms.ListView)
                    {
                        ListView lview = (ListView)obj;

                        for (int i = 0; i < lview.Columns.Count; i++)
                        {
                            //tag is always english pendant
                            if (this.TagIsEmpty(lview.Columns[i].Tag))
                                lview.Columns[i].Tag = lview.Columns[i].Text;
                            string strMessageText = GetMessageText(lview.Columns[i].Tag.ToString());
                            strMessageText = System.Text.RegularExpressions.Regex.Replace(strMessageText, @"\\n", System.Environment.NewLine);
                            lview.Columns[i].Text = strMessageText;
                        }

                        if (lview.ContextMenuStrip != null)
                            this.Translate(lview.ContextMenuStrip, toolTip);
                    }
                    #endregion
                    #region TabControl
                    else if (obj is System.Windows.Forms.TabControl)
                    {
                        TabControl tabCt = (TabControl)obj;

                        foreach (TabPage tpage in tabCt.TabPages)
                        {
                            //tag is always english pendant
                            if (this.TagIsEmpty(tpage.Tag))
                                tpage.Tag = tpage.Text;
                            tpage.Text = GetMessageText(tpage.Tag.ToString());

                            foreach (object innerControl in tpage.Controls)
                                this.Translate(innerControl, toolTip);
                        }
                    }
                    #endregion
                    #region RadioButton
                    else if (obj is System.Windows.Forms.RadioButton)
                    {
                        RadioButton rBtn = (RadioButton)obj;

                        //tag is always english pendant
                        if (this.TagIsEmpty(rBtn.Tag))
                            rBtn.Tag = rBtn.Text;
                        rBtn.Text = GetMessageText(rBtn.Tag.ToString());
                    }
                    #endregion
                    #region inoperative
                    else if (obj is System.Windows.Forms.WebBrowser ||
                             obj is System.Windows.Forms.DateTimePicker ||
                             obj is System.Windows.Forms.ListBox ||
                             obj is System.Windows.Forms.CheckedListBox ||
                             obj is System.Windows.Forms.ToolStripSeparator ||
                             obj is System.Windows.Forms.ToolStripComboBox ||
                             obj is System.Data.DataRowView)
                    { }
                    #endregion
                    #region inoperative_2
                    else if (obj is System.Windows.Forms.TreeView ||
                             obj is System.Windows.Forms.ProgressBar ||
                             obj is System.Windows.Forms.PictureBox)
                    { }
                    #endregion
                    #region SplitContainer
                    else if (obj is System.Windows.Forms.SplitContainer)
                    {
                        SplitContainer sCont = (SplitContainer)obj;

                        foreach (Object item in sCont.Controls)
                            this.Translate(item, toolTip);
                    }
                    #endregion
                    #region RegistrateMeControl
                    else if (obj is RegisterControl)
                    {
                        RegisterControl rmc = (RegisterControl)obj;

                        foreach (Object item in rmc.Controls)
                            this.Translate(item, toolTip);
                    }
                    #endregion
                    #region string
                    else if (!(obj is string))
                    {
                        // Logs unhandled control types; strings fall through without a log entry.
                        RegisterControl.LOG(null, "Translator: No translation object type found:" + obj.ToString());
                    }
                    #endregion
                }
                catch { }
            }

            private bool TagIsEmpty(object tag)
            {
                try
                {
                    // Treats a null tag and a tag whose text is empty the same, so such a control
                    // gets its current text copied in as the key.
                    return (tag == null || string.IsNullOrEmpty(tag.ToString()));
                }
                catch { }

                return false;
            }
        }

        #endregion

        #endregion
    }
}

#pragma warning restore 1591
