/*
 * Exercises three libraries end to end inside one process: a DDE service and client, an EasyPort
 * box opened through a driver library copied next to its assembly, and a registration control that
 * posts its form to a local HTTP listener. Each DDE test builds a service, registers items, calls
 * DDEConnection.Initialize and only then connects. The tests expect topic and item names to match
 * regardless of case. The EasyPort test that opens a box closes its port in finally. The
 * registration tests show the control on a real form and pump messages until its finished event
 * fires.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using DDEManager;
using EasyPort;
using RegCtrl;
using Xunit;

public class LowerLibrariesDdeEasyPortTests
{
    // Each run uses its own service names, so parallel runs on one machine do not meet.
    private static readonly string Service = "TESTSVC" + Process.GetCurrentProcess().Id;

    [Fact]
    public void DdeClientReadsPokesAndIsAdvisedOfAServiceItem()
    {
        using (var service = new DDEService(Service, null))
        {
            // The item's initial value "1" is what the client's first Read must return.
            Assert.True(service.RegisterItem("Plant", "Level", "1", 4, 4));
            DDEConnection.Initialize(null);
            using (var conn = new DDEConnection(Service, "plant", 4, false))
            {
                // The service registered "Plant"/"Level" and the client asks for "plant"/"level",
                // so a match shows that lookup ignores case.
                Assert.Equal("1", conn.Read("level", 5000));

                Assert.True(conn.Write("level", "7", 5000));
                // The poked value lands in the service's client-data queue, read back here under
                // upper-case names.
                Assert.Equal("7", service.GetNextClientData("PLANT", "LEVEL"));

                Assert.True(conn.Subscribe("level"));
                string advised = null;
                // Advise delivery is asynchronous, so the service keeps appending "2" while the
                // client polls. There are up to 100 rounds of 50 ms, about 5 s, and the loop stops
                // as soon as the value arrives.
                for (int i = 0; i < 100 && advised != "2"; i++)
                {
                    service.AppendServerData("Plant", "Level", "2");
                    Thread.Sleep(50);
                    advised = conn.GetNextData("level");
                }
                Assert.Equal("2", advised);
            }
        }
    }

    [Fact]
    public void DdeConnectionToATopicTheServiceDoesNotPublishFails()
    {
        using (var service = new DDEService(Service + "B", null))
        {
            Assert.True(service.RegisterItem("Plant", "Level", "1", 1, 1));
            // The test expects "System" to be refused as a topic for a registered item.
            Assert.False(service.RegisterItem("System", "Level", "1", 1, 1));
            DDEConnection.Initialize(null);
            // Only topic Plant is registered, so the constructor is expected to throw for Other.
            Assert.Throws<DDEConnectionException>(() => new DDEConnection(Service + "B", "Other", 1, false));
        }
    }

    // A client asking a published topic for a reserved system item is refused, and the service
    // goes on serving.
    [Fact]
    public void DdeServiceRefusesASystemItemOnAPublishedTopicAndGoesOn()
    {
        using (var service = new DDEService(Service + "C", null))
        {
            Assert.True(service.RegisterItem("Plant", "Level", "1", 4, 4));
            DDEConnection.Initialize(null);
            using (var conn = new DDEConnection(Service + "C", "plant", 4, false))
            {
                // The refusal shows as null rather than an exception.
                Assert.Null(conn.Read("SysItems", 5000));
                Assert.Equal("1", conn.Read("level", 5000));
            }
        }
    }

    /// <summary>
    /// Port mask handed to InitialiseEasyPort, naming the one digital input and one digital output
    /// the loopback test uses.
    /// </summary>
    private const EPInterface.EasyPortDevice.AttachedObjects InAndOut =
        EPInterface.EasyPortDevice.AttachedObjects.DigitalIn1 | EPInterface.EasyPortDevice.AttachedObjects.DigitalOut1;

    /// <summary>
    /// The USBXpress driver (native stand-in) goes beside EasyPort.dll, which xunit runs from a
    /// shadow copy; the driver folder is the install path.
    /// </summary>
    private static void InstallDriver()
    {
        string folder = Path.GetDirectoryName(typeof(EPInterface).Assembly.Location);
        string driver = Path.Combine(folder, "libSiUSBXp.so");
        // The copy is made only when the file is absent, so repeated calls in one run do not fail
        // on an existing file.
        if (!File.Exists(driver))
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "libSiUSBXp.so"), driver);
        // This must run before InitialiseEasyPort, which looks for the driver under this path.
        EPInterface._default_install_path = folder;
    }

    [Fact]
    public void EasyPortModuleWritesADigitalOutputAndReadsAnInput()
    {
        // The simulated box has one module, and its output port is wired to its input port.
        InstallDriver();
        var ep = EPInterface.InitialiseEasyPort(0, 0, true, new Dictionary<EPInterface.EasyPortDevice, bool>(), InAndOut, null);
        Assert.NotNull(ep);
        try
        {
            // Order matters: _Init, then queue the output commands and the data, then send. Until
            // the send, the written value only sits in module state.
            Assert.True(ep._Init());
            var module = ep._modules_used[1];
            module._digital_out1._output = 0x05;
            Assert.True(ep._queue_output_commands());
            Assert.True(ep._queue_data());
            ep._SendQueuedCommands();
            // The echo comes back asynchronously, so receive data is polled up to 100 times, 10 ms
            // apart. _Peek leaves the value in place, so the _Pop below can still check it.
            for (int i = 0; i < 100 && module._digital_in1._Peek() != 0x05; i++)
            {
                ep._PollReceiveData();
                Thread.Sleep(10);
            }
            Assert.Equal(0x05, module._digital_out1._current);
            Assert.Equal(0x05, module._digital_in1._Pop());
        }
        finally
        {
            // Closing in finally keeps a failed assertion from leaving the port open for the next
            // test.
            EPInterface.CloseEasyPort(ep._com_port);
        }
    }

    [Fact]
    public void EasyPortModuleTheBoxDoesNotHaveIsNotOpened()
    {
        InstallDriver();
        // This is the same call as the loopback test except for the second argument, 1 instead of
        // 0. The box lacks that module, so null is expected.
        Assert.Null(EPInterface.InitialiseEasyPort(0, 1, true, new Dictionary<EPInterface.EasyPortDevice, bool>(), InAndOut, null));
    }

    /// <summary>Shows the registration control on a form and raises its finished event into the result.</summary>
    private static RegisterControl.SendingRegistrationFinishedEventArgs ClickOnShownForm(string button, Action<RegisterControl> fill)
    {
        using (var form = new Form())
        {
            var reg = new RegisterControl();
            form.Controls.Add(reg);
            RegisterControl.SendingRegistrationFinishedEventArgs finished = null;
            reg.EventSendingFinished += (s, e) => finished = e;
            // The form is shown before filling, so the button is visible and PerformClick fires.
            form.Show();
            fill(reg);
            ((Button)reg.Controls.Find(button, true)[0]).PerformClick();
            // Sending may complete off this thread, so messages are pumped up to 1000 times, 10 ms
            // apart (about 10 s). The result stays null if the event never comes.
            for (int i = 0; i < 1000 && finished == null; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return finished;
        }
    }

    private static void Fill(RegisterControl reg, string name, string text)
    {
        // Searches nested children by control name; index 0 throws if no control has that name.
        reg.Controls.Find(name, true)[0].Text = text;
    }

    [Fact]
    public void RegistrationSendsTheFilledFormAsReginfoGzToTheUploadAddress()
    {
        // Binding port 0 makes the OS pick a free port; it is read and released, then handed to
        // HttpListener.
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        // URL_UPLOAD is static, so it stays set for later tests in this process. {0} receives the
        // file name.
        RegisterControl.URL_UPLOAD = "http://127.0.0.1:" + port + "/upload?file={0}";
        // Serves exactly one request and returns the raw posted body; the test expects the "OK|1"
        // reply to count as success.
        var upload = Task.Run(() =>
        {
            var context = listener.GetContext();
            var body = new MemoryStream();
            context.Request.InputStream.CopyTo(body);
            byte[] answer = Encoding.ASCII.GetBytes("OK|1");
            context.Response.ContentLength64 = answer.Length;
            context.Response.OutputStream.Write(answer, 0, answer.Length);
            context.Response.Close();
            return body.ToArray();
        });

        var finished = ClickOnShownForm("btnSend", reg =>
        {
            Fill(reg, "txtFirstName", "Erika");
            Fill(reg, "txtName", "Muster");
            Fill(reg, "txtMail", "erika@example.org");
            Fill(reg, "txtCompany", "Works");
            Fill(reg, "txtStreet", "Weg 1");
            Fill(reg, "txtZIP", "12345");
            Fill(reg, "txtCity", "Stadt");
            ((CheckBox)reg.Controls.Find("chkPrivacy", true)[0]).CheckState = CheckState.Checked;
        });
        Assert.True(upload.Wait(10000));
        listener.Stop();
        Assert.True(finished.Succesful);

        // multipart/form-data: the file part follows its headers and ends before the closing boundary
        byte[] posted = upload.Result;
        // Code page 28591 maps each byte to one char, so string indices equal byte offsets into
        // posted.
        string text = Encoding.GetEncoding(28591).GetString(posted);
        // The first blank line ends the headers before the file data. For example, if it sits at
        // index 120, the gzip data starts at 124.
        int start = text.IndexOf("\r\n\r\n") + 4;
        Assert.Contains("filename=\"reginfo.gz\"", text.Substring(0, start));
        // The file bytes run up to the last CRLF before a boundary line, which is the closing
        // boundary.
        var file = new MemoryStream(posted, start, text.LastIndexOf("\r\n--") - start);
        XElement data = XDocument.Load(new GZipStream(file, CompressionMode.Decompress)).Root;
        Assert.Equal("Muster", data.Element("Name").Attribute("value").Value);
        Assert.Equal("erika@example.org", data.Element("Mail").Attribute("value").Value);
        Assert.Equal("12345", data.Element("ZIP").Attribute("value").Value);
        Assert.Equal("True", data.Element("AgreeTermsOfPrivacy").Attribute("value").Value);
    }

    [Fact]
    public void RegistrationSkipEndsWithoutSending()
    {
        // Skip needs no filled fields and no listener, yet the finished event still fires.
        var finished = ClickOnShownForm("btnSkip", reg => { });
        Assert.True(finished.Skipped);
        Assert.False(finished.Succesful);
    }
}
