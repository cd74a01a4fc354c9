/*
 * Persists library tab state and the document window layout under HKEY_CURRENT_USER, keeps a
 * resettable circuit context, and exchanges licence requests with a separate client through string
 * values in one registry key. Both save routines first delete their whole subtree and then rebuild
 * it, so after a save the registry holds only what that save wrote. The licence class encodes its
 * request by XOR-ing with a key table from an offset given by a character hash. It waits through a
 * callback that runs a polling delegate once a second, then decodes the reply into a number and a
 * text. The other nested types are plain records, enums, delegates and comparers used for sorting
 * and part lists.
 */
using System;
using System.Collections;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Media;
using Microsoft.Win32;
using BitMiracle.LibTiff.Classic;

using GalriVia;

namespace EvviVan
{
    public partial class _c86_ : System.Windows.Forms.Form
    {
        public partial class _c89_
        {
            /// <summary>
            /// Per-tab record read by SaveOptions: the library file name, which may be null, and
            /// the keys of its expanded folders in the order they are written.
            /// </summary>
            public class _c8a_
            {
                public string file_name;
                public List<string> _f6e0_ = new List<string>();
            }

            /// <summary>
            /// Rebuilds the option tree from _f11e4_: one numbered subkey per tab with the file
            /// name and an expanded-folders child, then the selected tab index and the
            /// show-all-symbols flag on the root key. Returns false if any call in the second block
            /// throws, and the tree may then be only partly written.
            /// </summary>
            public bool SaveOptions(string reg_path, GalriVia.FTProject sel_lib, bool show_all_symbols) // 
            {
                // save options 
                try
                {
					// Removing the old tree drops tabs that no longer exist; if the key is absent
					// this throws, and that is ignored.
					Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(reg_path);
                }
                catch {}

                try
                {
                    // index advances for every tab, including tabs without a file, so subkey
                    // numbers match positions in _f11e4_. current_index stays 0 when sel_lib is
                    // null or matches no tab.
                    int index = 0;
                    int current_index = 0;

                    foreach (_c8a_ tbi in _f11e4_)
                    {
                        if (tbi.file_name != null)
                        {
                            // The nested checks keep a null sel_lib or a null file name from being
                            // dereferenced.
                            if (sel_lib != null)
                            if (sel_lib.file_name != null)
                            if (tbi.file_name == sel_lib.file_name) current_index = index;

                            // save library file name
                            Microsoft.Win32.RegistryKey psk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(reg_path + Path.DirectorySeparatorChar + SubKeyTab + 
                                    index.ToString());
                            if (psk != null)
                            {
                                psk.SetValue(_f44f8_, tbi.file_name);
                                psk.Close();
                            }
                        }
                        // The expanded-folders subkey is created even for a tab without a file
                        // name, so its folder list is still stored under that tab's number.
                        RegistryKey sk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(reg_path + Path.DirectorySeparatorChar + SubKeyTab + 
                                    index.ToString() + Path.DirectorySeparatorChar + SubKeyExpanded);
                        if (sk != null)
                        {
                            // save expanded folders for this library
                            int i = 1;
                            // Folder values are numbered from 1: three folders become
                            // RegStringFolder + "1", "2" and "3".
                            foreach (string key in tbi._f6e0_)
                            {
                                sk.SetValue(RegStringFolder + i.ToString(), key);
                                i++;
                            }
                            sk.Close();
                        }
                        index++;
                    }

                    // save selected library tab
                    RegistryKey k = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(reg_path);

                    // If CreateSubKey returned null, this line throws and the catch reports false.
                    k.SetValue(RegStringSelectedTab, current_index);

                    // save show all symbols flag
                    k.SetValue(RegStringShowAllSymbols, show_all_symbols);

                    k.Close();
                }
                catch
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// The constructor loads the window list and the project spec, and Save writes them back.
        /// Both use one flat key whose value names are RegStringWindow, a 1-based number and a
        /// suffix.
        /// </summary>
        public class WindowLayout
        {
            /// <summary>
            /// Saved state of one document window: file, position and size, maximized and minimized
            /// flags, zoom, two scroll offsets and one further index.
            /// </summary>
            public struct _s7_
            {
                public string file;
                public int _f11ec_;
                public Point position;
                public Size size;
                public bool _ff87_;
                public bool _f11ed_;
                public int zoom;
                public int _f11ee_;
                public int _f11ef_;
            }
            /// <summary>
            /// One entry per stored window, in the order the numbers were read.
            /// </summary>
            public List<_s7_> _f11f0_ = new List<_s7_>();
            /// <summary>
            /// Parts of the project spec; they are joined with tabs on save, so a part containing a
            /// tab comes back as two parts.
            /// </summary>
            public List<string> _f11f1_ = new List<string>();

            public WindowLayout(string reg_path)
            {
                // If the key cannot be opened, both lists stay empty.
                RegistryKey psk = GalriVia._c1af_.OpenSubKey(reg_path);
                if (psk != null)
                {
                    // load the project spec
                    string project_line = (string)psk.GetValue(RegStringProject, null);
                    if (!string.IsNullOrEmpty(project_line)) _f11f1_ = new List<string>(project_line.Split(new char[] { '\t' }));

                    // Reads window 1, 2, and so on, stopping at the first missing number or after
                    // 999. Save numbers entries without gaps, so this scan reaches every saved
                    // one.
                    for (int i = 1; i < 1000; i++)
                    {
                        string file = (string)psk.GetValue(RegStringWindow + i.ToString(), null);
                        if (file == null)
                        {
                            break;
                        }
                        // A value of an unexpected type throws inside this block, and only that
                        // window is skipped.
                        try
                        {
                            _s7_ item = new _s7_();
                            item.file = file;

                            // Minimized windows are saved without X, Y, Width and Height, so they
                            // reload with -0xffff in all four fields.
                            int x = (int)psk.GetValue(RegStringWindow + i.ToString() + "X", -0xffff);
                            int y = (int)psk.GetValue(RegStringWindow + i.ToString() + "Y", -0xffff);
                            int width = (int)psk.GetValue(RegStringWindow + i.ToString() + "Width", -0xffff);
                            int height = (int)psk.GetValue(RegStringWindow + i.ToString() + "Height", -0xffff);

                            // SetValue stores a bool as the string "True" or "False", hence the
                            // string cast and Parse. If the value is absent, the boxed default
                            // false cannot be cast to string, and the catch drops the whole entry.
                            bool _ff87_ = bool.Parse((string)psk.GetValue(RegStringWindow + i.ToString() + "Maximized", false));
                            bool _f11ed_ = bool.Parse((string)psk.GetValue(RegStringWindow + i.ToString() + "Minimized", false));

                            int _f11ec_ = (int)psk.GetValue(RegStringWindow + i.ToString() + "ShwIndex", 0);

                            // A missing zoom reads as 100 and missing scroll offsets as 0.
                            int zoom = (int)psk.GetValue(RegStringWindow + i.ToString() + "Zoom", 100);
                            int _f11ee_ = (int)psk.GetValue(RegStringWindow + i.ToString() + "ScrollX", 0);
                            int _f11ef_ = (int)psk.GetValue(RegStringWindow + i.ToString() + "ScrollY", 0);

                            item.position = new Point(x, y);
                            item.size = new Size(width, height);
                            item._ff87_ = _ff87_;
                            item._f11ed_ = _f11ed_;
                            item._f11ec_ = _f11ec_;
                            item.zoom = zoom;
                            item._f11ee_ = _f11ee_;
                            item._f11ef_ = _f11ef_;

                            _f11f0_.Add(item);
                        }
                        catch {}
                    }
                    psk.Close();
                }
            }

            /// <summary>
            /// Rewrites the key from the current lists and returns true only when the key could be
            /// created. A null key or any exception gives false.
            /// </summary>
            public bool Save(string reg_path)
            {
                try
                {
					Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(reg_path);
                }
                catch {}
                try
                {
                    RegistryKey psk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(reg_path);
                    if (psk != null)
                    {
                        // save the project spec
                        if (_f11f1_ != null && _f11f1_.Count > 0) psk.SetValue(RegStringProject, string.Join("\t", _f11f1_.ToArray()));

                        int count = 1;

                        // Windows with a null or empty file are skipped, and count grows only for
                        // written entries, which keeps the numbering contiguous for the loader.
                        foreach (_s7_ item in _f11f0_)
                            if (item.file != null && item.file.Length > 0)
                        {
                            // save file path
                            psk.SetValue(RegStringWindow + count.ToString(), item.file);
                            psk.SetValue(RegStringWindow + count.ToString() + "Maximized", item._ff87_);
                            psk.SetValue(RegStringWindow + count.ToString() + "Minimized", item._f11ed_);

                            // save the position and size
                            if (!item._f11ed_)
                            {
                                // Reached only for windows that are not minimized, so a minimized
                                // window keeps no bounds in the registry.
                                psk.SetValue(RegStringWindow + count.ToString() + "X", item.position.X);
                                psk.SetValue(RegStringWindow + count.ToString() + "Y", item.position.Y);
                                psk.SetValue(RegStringWindow + count.ToString() + "Width", item.size.Width);
                                psk.SetValue(RegStringWindow + count.ToString() + "Height", item.size.Height);
                            }

                            psk.SetValue(RegStringWindow + count.ToString() + "Zoom", item.zoom);
                            psk.SetValue(RegStringWindow + count.ToString() + "ScrollX", item._f11ee_);
                            psk.SetValue(RegStringWindow + count.ToString() + "ScrollY", item._f11ef_);

                            // ShwIndex is written only when positive; the loader falls back to 0,
                            // so zero and absent read the same.
                            if (item._f11ec_ > 0) psk.SetValue(RegStringWindow + count.ToString() + "ShwIndex", item._f11ec_);

                            count++;
                        }
                        psk.Close();

                        return true;
                    }
                }
				catch {}
                return false;
            }
        }

        /// <summary>
        /// Holds references, flags and values describing one circuit's state; Clear returns every
        /// field to its empty value so the same object can be reused.
        /// </summary>
        public class CircuitContext
        {
            public _c17_ window;
            public FTCircuit ref_circ;
            public FTProject project;
            public FTCircuit._cee_<FTComponent> components;

            public bool flag_a;
            public bool flag_b;

            public int value_a;
            public int value_b;
            public FTCircuit._c101_ view;
            public string text_a;
            public string text_b;
            public FTCircuit._s11_ settings;
            public FTCircuit._cf0_[] Layers;

            public bool flag_c;
            public bool flag_d;
            public bool flag_e;
            public bool flag_f;
            public bool flag_g;
            public bool flag_h;
            /// <summary>
            /// Backed by the private field modified; the setter stores exactly the value given.
            /// </summary>
            public bool Modified
            {
                get
                {
                    return modified;
                }
                set
                {
                    if (value) modified = true;
                    else modified = false;
                }
            }
            public bool flag_i;
            public bool flag_j;
            public bool flag_k;
            public double[] values;
            private bool modified;
            public bool flag_l;
            public List<long> ids;

            /// <summary>
            /// Resets every field. settings gets a new default struct rather than staying stale, so
            /// code that reads it after Clear sees default values.
            /// </summary>
            public void Clear()
            {
                window = null;
                ref_circ = null;
                project = null;
                components = null;

                flag_a = false;
                flag_b = false;

                value_a = 0;
                value_b = 0;
                view = null;
                text_a = null;
                text_b = null;
                settings = new FTCircuit._s11_();
                Layers = null;

                flag_d = false;
                flag_e = false;
                flag_f = false;
                flag_g = false;
                flag_h = false;
                Modified = false;
                flag_i = false;
                flag_c = false;
                flag_j = false;
                flag_k = false;
                flag_l = false;
                ids = null;
            }
        }

        /// <summary>
        /// Client side of a licence exchange carried out through registry values under the key
        /// given to the constructor. CheckRLAinfo writes an encoded request into UPDATE, and the
        /// other side answers through LicCount, MESSAGE or CANCEL. Recieve turns an answer into an
        /// index and a text. Waiting goes through app_callback, which receives a polling delegate
        /// and shows a cancel button.
        /// </summary>
        public class RENVEVIA
        {
            public DateTime _f128b_ = DateTime.Now.Subtract(new TimeSpan(0, 1, 0)); // set back 1 minute

            /// <summary>
            /// Starts at 456. CheckRLAinfo resets it to 0 when it is above 456, and replaces it
            /// with a random value below 456 when not_first_attempt is false.
            /// </summary>
            public int current_lic_index = 0x1c8;
            private string key;
            private static byte[] key_table =
            {
                0x00 // KEY_TABLE_PLACEHOLDER
            };

            /// <summary>
            /// Its characters are hashed into the starting table offset for every encode and
            /// decode, so both sides must use the same string.
            /// </summary>
            public static string key_for_hash_calc = "";

            public delegate string WaitForRENVEVIAInfoDelegate(BackgroundWorker worker);
            public delegate object CallProgressProcedureDelegate(object[] Args, bool cancel_button, string message);

            public static long CurrentOptions = 0;

            /// <summary>
            /// Set after a request is written; a failed request clears it, and so does every call
            /// to Recieve.
            /// </summary>
            public bool req_pending;

            public bool not_first_attempt = true;

            // Set while this technology holds its network licence; Logout gives it back.
            public bool __connected = true;
            // Set while the licence server waits for this login to confirm; a reply clears it.
            public bool logout_requested;

            /// <summary>
            /// Gives the network licence back: the empty "Run" value tells the RENVEVIA client that
            /// the technology is no longer used.
            /// </summary>
            public void Logout()
            {
                // The flag is cleared before the registry write, so it reads disconnected even if
                // the write fails.
                __connected = false;
                try
                {
                    RegistryKey psk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(key, true);
                    if (psk != null)
                    {
                        psk.SetValue("Run", "");
                        psk.Close();
                    }
                }
                catch { }
            }

            public ToolStripMenuItem _f128f_;
            public ToolStripMenuItem _f1290_;

            private CallProgressProcedureDelegate app_callback;
            private Random random;

            public RENVEVIA(string rk, CallProgressProcedureDelegate callback)
            {
                key = rk;
                app_callback = callback;
                // Math.Max keeps the modulo from dividing by zero when the millisecond count is 0.
                // A negative seed from a negative hash is accepted by Random.
                random = new Random(rk.GetHashCode() % Math.Max(1, DateTime.Now.Millisecond));
            }

            #region CalcString

            /// <summary>
            /// XORs all character codes together; for example, "AB" gives 0x41 ^ 0x42 = 0x03. A
            /// null string throws inside the try and yields 0.
            /// </summary>
            public static int CalcHashFromString(string text)
            {
                int rc = 0;

                try
                {
                    foreach (char c in text)
                    {
                        rc = rc ^ c;
                    }
                }
                catch { }

                return rc;
            }

            /// <summary>
            /// XORs each character with the key table, starting at the hash of strForHashCalc and
            /// wrapping to index 0 at the end, and writes each result as two uppercase hex digits.
            /// Null or empty input, or any exception, returns txt unchanged.
            /// </summary>
            public static string SimpleStringEncoding(string txt, string strForHashCalc)
            {
                string result = txt;

                try
                {
                    if (!string.IsNullOrEmpty(result))
                    {
                        int hash = CalcHashFromString(strForHashCalc);
                        StringBuilder sb = new StringBuilder();

                        int hash_index = hash;
                        foreach (char c in txt)
                        {
                            // The first index is the raw hash, so it must already lie within the
                            // table.
                            int i = (RENVEVIA.key_table[hash_index++] ^ c);

                            sb.Append(string.Format("{0:X2}", i));

                            if (hash_index >= RENVEVIA.key_table.Length) hash_index = 0;
                        }

                        result = sb.ToString();
                    }
                }
                catch { }
                return result;
            }

            /// <summary>
            /// Reverses SimpleStringEncoding by reading two hex digits at a time and XOR-ing them
            /// with the same table sequence. Empty input gives null, and an exception, such as one
            /// from an odd-length string, returns txt as given.
            /// </summary>
            public static string SimpleStringDecoding(string txt, string strForHashCalc)
            {
                string result = txt;

                try
                {
                    if (string.IsNullOrEmpty(txt)) return null;

                    int hash = CalcHashFromString(strForHashCalc);
                    StringBuilder sb = new StringBuilder();
                    int hash_index = hash;

                    for (int i = 0; i < txt.Length; i+=2)
                    {
                        int c = RENVEVIA.key_table[hash_index++] ^ short.Parse(txt.Substring(i, 2), NumberStyles.AllowHexSpecifier);

                        sb.Append((char)c);

                        if (hash_index >= RENVEVIA.key_table.Length) hash_index = 0;
                    }

                    result = sb.ToString();
                }
                catch { }
                return result;
            }
            #endregion

            /// <summary>
            /// Builds a request from the slot index and the process id from SharedResources. It
            /// clears MESSAGE and CANCEL so old answers are not taken as replies, then writes the
            /// encoded request into UPDATE.
            /// </summary>
            public void CheckRLAinfo()
            {
                try
                {
                    int pid = SharedResources._f257b_;

                    RegistryKey psk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(key, true);
                    if (psk != null)
                    {
                        if (!not_first_attempt)
                        {
                            current_lic_index = random.Next(456);
                        }

                        if (current_lic_index > 456) current_lic_index = 0;
                        // With the default of 456, the base is 2000 - 456 = 1544 before the XOR
                        // with the table byte chosen by pid. Recieve reverses the subtraction from
                        // 2000 when it reads the reply.
                        int index = ((2000 - current_lic_index) ^ key_table[pid % key_table.Length]);

                        int len = index * pid;

                        // The product is formatted as uppercase hex before it is encoded.
                        string txt = len.ToString("X");

                        // reset to empty value
                        psk.SetValue("MESSAGE", "");
                        psk.SetValue("CANCEL", "");

                        // set last update flag
                        psk.SetValue("UPDATE", "");

                        psk.SetValue("UPDATE", SimpleStringEncoding(txt, key_for_hash_calc));

                        psk.Close();

                        // Set only after every write has succeeded. An exception clears it
                        // instead, and a missing key leaves it unchanged.
                        req_pending = true;
                    }
                }
                catch 
                {
                    req_pending = false;
                }
            }

            // returns either a string with the license count or null (-> cancelled 
            //								 or set server_not_available to true -> server  not avaliable
            public string _f1293_(ref bool server_not_available)
            {
                try
                {
                    RENVEVIA.WaitForRENVEVIAInfoDelegate wait_proc = new WaitForRENVEVIAInfoDelegate(WaitForLicenseCountAnswer);
                    
                    object[] args = { wait_proc };

                    // Blocks until the callback returns. Cancelling and a failed wait both return
                    // null, so both set server_not_available; an exception returns null without
                    // setting it.
                    string result = app_callback(args, true, "~TitleWaitWhileSearchingLicenseServers") as string;
                    if (result == null) server_not_available = true;
                    return result;
                }
                catch
                {
                }
                return null;
            }

            /// <summary>
            /// Polls the key once a second until a LicCount value appears or CANCEL holds this
            /// process's id. A missing key or a read error just waits for the next round.
            /// </summary>
            private string WaitForLicenseCountAnswer(BackgroundWorker worker)
            {
                string rc = null;
                int pid = SharedResources._f257b_;

                while (true)
                {
                    if (worker.CancellationPending) return null;

                    try
                    {
                        RegistryKey psk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(key, true);
                        if (psk != null)
                        {
                            try
                            {  // check CANCEL operation
                                string cancelStr = (string)psk.GetValue("CANCEL", "");
                                if (!string.IsNullOrEmpty(cancelStr))
                                {
                                    // A CANCEL value carrying another process id is ignored, so
                                    // several instances can share the key.
                                    if (cancelStr == pid.ToString())
                                    {
                                        rc = null;
                                        break;
                                    }
                                }

                                string lic_count = (string)psk.GetValue("LicCount", "");
                                if (!string.IsNullOrEmpty(lic_count))
                                {
                                    rc = lic_count;
                                    // Clearing LicCount stops a later wait from reading the same
                                    // answer again.
                                    psk.SetValue("LicCount", ""); // remove lic count value
                                    break;
                                }
                            }
                            catch { }
                            psk.Close();
                        }
                    }
                    catch { }

                    Thread.Sleep(1000);
                }

                return rc;
            }

            // returns either a string with the information  or null (-> cancelled 
            //								 or set server_not_available to true -> server  not avaliable
            private string WaitForMessage(ref bool server_not_available)
            {
                try
                {
                    RENVEVIA.WaitForRENVEVIAInfoDelegate wait_proc = new WaitForRENVEVIAInfoDelegate(WaitForNextMessage);

                    object[] args = { wait_proc };

                    string result = app_callback(args, true, "~TitleWaitWhileSearchingLicenseServers") as string;
                    // Null here covers both cancellation and a failed wait.
                    if (result == null) server_not_available = true;
                    return result;
                }
                catch
                {
                }
                return null;
            }

            /// <summary>
            /// Uses the same once-a-second polling as WaitForLicenseCountAnswer, but through
            /// CheckNextMessage, and returns the first non-null string.
            /// </summary>
            private string WaitForNextMessage(BackgroundWorker worker)
            {
                while (true)
                {
                    if (worker.CancellationPending) return null;  // cancelled

                    string message = CheckNextMessage();
                    if (message != null)
                    {
                        return message;
                    }
                    Thread.Sleep(1000);
                }
            }

            /// <summary>
            /// Returns a non-empty CANCEL value as it is, otherwise a non-empty MESSAGE, otherwise
            /// null. CANCEL wins and is left in place, so later calls return it again until
            /// CheckRLAinfo clears it. MESSAGE is cleared once it is read.
            /// </summary>
            public string CheckNextMessage()
            {
                string rc = null;

                try
                {
                    RegistryKey psk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(key, true);
                    if (psk != null)
                    {
                        try
                        {  // check CANCEL operation
                            string str = (string)psk.GetValue("CANCEL", "");
                            if (!string.IsNullOrEmpty(str))
                            {
                                rc = str;
                            }
                            else
                            {
                                // check MESSAGE
                                string lic_message = (string)psk.GetValue("MESSAGE", "");
                                if (!string.IsNullOrEmpty(lic_message))
                                {
                                    rc = lic_message;
                                    psk.SetValue("MESSAGE", ""); // remove message value
                                }
                            }
                        }
                        catch { }
                        psk.Close();
                    }
                }
                catch
                {
                }

                return rc;
            }
            /// <summary>
            /// Drops the first four characters, turns the rest from hex into bytes and XORs them
            /// with the table from the hash offset used for encoding. Bytes 0 to 3 are digit
            /// characters forming a number that is subtracted from 2000 and returned. The bytes
            /// after them, without the last one, become the text stored for current_lic_index.
            /// Returns -1 if anything throws, and req_pending is cleared on both paths.
            /// </summary>
            public int Recieve(string answer)
            {
                try
                {
                    string hex_part = answer.Substring(4);

                    SimpleStringDecoding(answer, key_for_hash_calc);

                    // Holds at most 512 bytes, so a hex part longer than 1024 characters throws
                    // and yields -1.
                    byte[] buffer = new byte[0x200];

                    for (int i = 0; i < hex_part.Length / 2; i++)
                    {
                        // Only digits and uppercase A to F convert correctly.
                        int a = (hex_part[2 * i] <= '9') ? (hex_part[2 * i] - '0') : (hex_part[2 * i] - 'A' + 10);
                        int b = (hex_part[2 * i + 1] <= '9') ? (hex_part[2 * i + 1] - '0') : (hex_part[2 * i + 1] - 'A' + 10);
                        buffer[i] = (byte)((a << 4) + b);
                    }

                    // calc hash
                    int hash = 0;
                    for (int i = 0; i < key_for_hash_calc.Length; i++) hash ^= key_for_hash_calc[i];

                    // apply hash to buffer
                    for (int i = 0; i < hex_part.Length / 2; i++)
                    {
                        buffer[i] = (byte)((RENVEVIA.key_table[hash++] ^ buffer[i]));
                        if (hash >= RENVEVIA.key_table.Length) hash = 0;
                    }

                    // For a 20-character hex part, 10 bytes are decoded and the text covers bytes
                    // 4 through 8, leaving out the last byte.
                    string details = System.Text.Encoding.Default.GetString(buffer, 4, hex_part.Length / 2 - 4 - 1);

                    _c1eb_._f3511_[current_lic_index] = details;

                    // The first, second and fourth digit bytes are weighted 1000, 100 and 1; the
                    // third is multiplied by MaxLRUItems.
                    int index = (((buffer[0] - '0') * 1000) + ((buffer[1] - '0') * 100) + ((buffer[2] - '0') * MaxLRUItems) + (buffer[3] - '0'));
                    index = 2000 - index;
                    return index;
                }
                catch
                {
                }
                finally
                {
                    req_pending = false;
                }
                return -1;
            }
        }

        private delegate bool AddProjectDelegate(string[] files, FTProject Project, FTTreeNode node, int insert_before, bool select);

        public delegate bool CheckForUpdateDelegate(bool auto_download, bool async, out bool failed);

        private delegate string RetypePasswordDlgCallback(_c1eb_ xml, string file_name);

        public delegate void SetProgressBarValueDelegate(int val);
        /// <summary>
        /// part_list is an out parameter, so every method bound to this delegate must assign it.
        /// </summary>
        private delegate FTCircuit LoadFileDelegate(ref string file_name, out List<_s8_> part_list);

        private delegate int[] WaitForGetLicenseInfoDelegate(_c1e6_._f34de_ lic, BackgroundWorker worker);
        private delegate string WaitForWibuDelegate(int timeout_seconds, string server, BackgroundWorker worker);

        /// <summary>
        /// The nine int fields start at 0 and the four bool fields start as true.
        /// </summary>
        public class _c8d_
        {
            public int _f12b4_;
            public int _f12b5_;
            public int _f12b6_;
            public int _f12b7_;
            public int _f12b8_;
            public int _f12b9_;
            public int _f12ba_;
            public int _f12bb_;
            public int _f12bc_;

            public bool _f12b0_ = true;
            public bool _f12b1_ = true;
            public bool _f12b2_	= true;
            public bool _f12b3_= true;
        }

        /// <summary>
        /// _f82f_ starts at -1, while the other numeric fields start at 0.
        /// </summary>
        public class _c8e_
        {
            public string domain;
            public _c1e6_._f34de_ lic;
            public int total;
            public int used;
            public int _f82f_ = -1;
            public int _f12be_;
            public uint _f12bf_;
        }

        public enum MarkerStyle
        {
            Point,
            Cross,
            Line
        }

        enum UndoRedo
        {
            Undo = 0,
            Redo
        }

        enum ExportFormat
        {
            /// <summary>
            /// CIRC is pinned to 0, and the following members take 1 to 5 in declaration order.
            /// </summary>
            CIRC = 0,
            DXF,
            Format2,
            Format3,
            BITMAP,
            CT
        }

        /// <summary>
        /// Text fields start as empty strings rather than null, and number starts at -1.0.
        /// </summary>
        private class PartListItem
        {
            public string item_id = "";
            public string type = "";
            public string value1 = "";
            public string value2 = "";
            public double number = -1.0;
            public string value3 = "";
            public string vendor = "";
            public string order_nr = "";
            public string value4 = "";
            public string designation = "";
            public string sym_name = "";
            public string description = "";
            public string attributes = "";

            public PartListItem Clone()
            {
                // MemberwiseClone copies every field. Since all fields are strings or a double,
                // reassigning a field on the copy leaves the original unchanged.
                return (PartListItem)this.MemberwiseClone();
            }
        }

        private class ComponentOriginComparer : IComparer<FTComponent>
        {
            /// <summary>
            /// Orders components by origin X alone. The difference is cast to int, so with
            /// fractional coordinates a gap below one unit counts as equal; for example, 0.6
            /// becomes 0.
            /// </summary>
            public int Compare(FTComponent a, FTComponent b)
            {
                return (int)(a.GraphProps.origin.X - b.GraphProps.origin.X);
            }
        }

        /// <summary>
        /// A form whose only setup is to become an MDI container.
        /// </summary>
        public class MdiContainerForm : Form
        {
            public MdiContainerForm()
            {
                InitializeComponent();
            }
            private void InitializeComponent()
            {
                IsMdiContainer = true;
            }
        }

        public class ToolStripLocationComparer : IComparer
        {
            int IComparer.Compare(object x, object y)
            {
                ToolStrip tsa = (ToolStrip)x;
                ToolStrip tsb = (ToolStrip)y;
                // Sorts by row, then by column, using Y times 1000 plus X. For example, X 50 and Y
                // 25 give 25050, while X 900 and Y 0 give 900, so the second strip comes first.
                // This order holds only while X stays below 1000.
                return (tsa.Location.Y * 1000 + tsa.Location.X) - (tsb.Location.Y * 1000 + tsb.Location.X);
            }
        }

        /// <summary>
        /// This is a value type holding references, so a copied entry still shares its attribs,
        /// extra_attribs and children lists with the original.
        /// </summary>
        public struct PartListEntry
        {
            public string part_nr;
            public string sym_name;
            public string vendor;
            public string order_nr;
            public uint count;
            public bool is_group;
            public string designation;
            public string description;
            public List<FTComponent.ComponentAttribute> attribs;
            public List<FTComponent.ComponentAttribute> extra_attribs;
            public string category;
            public List<PartListEntry> children;
        }

        public struct HistoryEntry
        {
            public string key;
            public string sort_key;
            public string descr;
            public List<_c1eb_._c1f1_> lines;

            /// <summary>
            /// List controls that display entries show descr.
            /// </summary>
            public override string ToString()
            {
                return descr;
            }
        }

        public class HistoryEntryComparer : IComparer
        {
            int IComparer.Compare(object x, object y)
            {
                // The arguments are swapped, so sorting puts the greatest sort_key first.
                return string.Compare(((HistoryEntry)y).sort_key, ((HistoryEntry)x).sort_key);
            }
        }
    }
}
