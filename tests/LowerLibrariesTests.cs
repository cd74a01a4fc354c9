/*
 * Round-trips several lower libraries through files, local servers and shown controls. Image
 * writers take RGB scanlines that LibTiff, Pngcs and System.Drawing read back. The updater talks
 * to an in-process HTTP server whose served version and MD5 each test changes to steer the
 * outcome. The OPC browsers are driven as a user would: server list first, then the item tree. The
 * Flash control is fed SWF headers built bit by bit, and the steering-wheel form is checked
 * through its label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BitMiracle.LibTiff.Classic;
using f_in_box__lib;
using Hjg.Pngcs;
using ImageWriters;
using OPCDAItemSearchControl;
using SteeringWheelCtrl;
using TortaTro;
using Xunit;
using ServerControl = OPCDAServerSearchControl.OPCDAServerSearchControl;

public class LowerLibrariesTests
{
    private static string TempDir()
    {
        // A GUID name keeps folders apart across tests and runs; nothing here deletes them.
        string dir = Path.Combine(Path.GetTempPath(), "lowerlibs-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    // ---- ImageWriters

    // Three rows of four RGB pixels.
    private static readonly byte[][] Rows =
    {
        new byte[] { 255, 0, 0, 0, 255, 0, 0, 0, 255, 255, 255, 255 },
        new byte[] { 0, 0, 0, 10, 20, 30, 200, 100, 50, 128, 128, 128 },
        new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 250, 251, 252 },
    };

    [Fact]
    public void TiffAndPngWrittenFromScanlinesReadBackWithTheSamePixels()
    {
        string dir = TempDir();
        string tif = Path.Combine(dir, "a.tif"), png = Path.Combine(dir, "a.png");
        // Both writers get 4 x 3 pixels at 24 bits, so each row is 4 x 3 = 12 bytes, which is the
        // length of every entry in Rows.
        foreach (ImageWriter w in new ImageWriter[]
        {
            new TIFFWriter(4, 3, PixelSpec.Color24bpp, false, false, tif, true, 96, 96),
            new PNGWriter(4, 3, PixelSpec.Color24bpp, false, false, png, 96, 96, 1),
        })
        {
            // If the file did not open, ErrorMsg becomes the assertion's failure message.
            Assert.True(w.IsOpen, w.ErrorMsg);
            foreach (byte[] row in Rows) Assert.True(w.AppendScanline(row));
            // Each writer is closed before any reader opens its file.
            w.Close();
        }

        using (Tiff t = Tiff.Open(tif, "r"))
        {
            // GetField returns an array of values; element 0 holds the width.
            Assert.Equal(4, t.GetField(TiffTag.IMAGEWIDTH)[0].ToInt());
            // One line holds 4 pixels x 3 channels = 12 bytes.
            byte[] line = new byte[12];
            for (int y = 0; y < 3; y++)
            {
                Assert.True(t.ReadScanline(line, y));
                // Exact equality shows the pixels come back unchanged and in RGB order.
                Assert.Equal(Rows[y], line);
            }
        }
        PngReader r = FileHelper.CreatePngReader(png);
        for (int y = 0; y < 3; y++)
            Assert.Equal(Rows[y], r.ReadRowByte(y).ScanlineB);
        // End releases the reader's hold on the file.
        r.End();
    }

    [Fact]
    public void OneBitBmpTurnsDarkPixelsBlackAndLightOnesWhite()
    {
        string bmp = Path.Combine(TempDir(), "a.bmp");
        var w = new BMPWriter(4, 3, PixelSpec.Color1bpp, false, false, bmp, 96, 96);
        foreach (byte[] row in Rows) w.AppendScanline(row);
        w.Close();

        using (var b = new Bitmap(bmp))
        {
            // Pixel (3,0) is 255,255,255 and turns white; pixel (0,1) is 0,0,0 and turns black.
            Assert.Equal(Color.White.ToArgb(), b.GetPixel(3, 0).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), b.GetPixel(0, 1).ToArgb());
            // Green 0,255,0 and blue 0,0,255 both average 85 but land on opposite sides, so the
            // channels are weighted unequally.
            Assert.Equal(Color.White.ToArgb(), b.GetPixel(1, 0).ToArgb()); // pure green is light
            Assert.Equal(Color.Black.ToArgb(), b.GetPixel(2, 0).ToArgb()); // pure blue is dark
        }
    }

    [Fact]
    public void WriterThatCannotOpenItsFileStaysClosedAndRefusesScanlines()
    {
        // The directory does not exist, so opening fails inside the constructor; the test expects
        // no exception, only IsOpen false.
        var w = new TIFFWriter(4, 3, PixelSpec.Color24bpp, false, false, "/nonexistent-dir/a.tif", true, 96, 96);
        Assert.False(w.IsOpen);
        Assert.NotNull(w.ErrorMsg);
        Assert.False(w.AppendScanline(Rows[0]));
        // Close is still called on a writer that never opened, and must not throw.
        w.Close();
    }

    // ---- TortaTro

    /// <summary>
    /// A local update server: /check answers in the update template, echoing the caller's
    /// timestamp; /files/update.bin serves the update.
    /// </summary>
    private sealed class UpdateServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        public readonly string Root;
        public string Version = "99.0.0.0";
        public string Md5;
        public readonly byte[] File = Encoding.ASCII.GetBytes("the new installer");

        public UpdateServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Root = "http://127.0.0.1:" + port + "/";
            using (var md5 = MD5.Create())
                Md5 = BitConverter.ToString(md5.ComputeHash(File)).Replace("-", "").ToLower();
            listener.Prefixes.Add(Root);
            listener.Start();
            // A background thread does not keep the process alive while it is blocked in
            // GetContext.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext c;
                // GetContext throws once Dispose closes the listener, and that ends the loop.
                try { c = listener.GetContext(); } catch { return; }
                // Eight newline-separated fields fill ReturnTemplate's {0} to {7} in order:
                // Version is {2}, the file name {4}, the download URL {5} and the digest {6}. The
                // last field echoes the caller's timestamp query value.
                byte[] body = c.Request.Url.AbsolutePath == "/check"
                    ? Encoding.ASCII.GetBytes(string.Join("\n", "Product", "2026-12-01", Version, "notes", "update.bin",
                        Root + "files/update.bin", Md5, c.Request.QueryString["timestamp"]))
                    : File;
                c.Response.OutputStream.Write(body, 0, body.Length);
                c.Response.Close();
            }
        }

        /// <summary>
        /// {0} to {3} take the four version parts and {4} the timestamp that /check echoes back.
        /// </summary>
        public string UrlTemplate { get { return Root + "check?version={0}.{1}.{2}.{3}&timestamp={4}"; } }

        public void Dispose() { listener.Close(); }
    }

    private const string ReturnTemplate = "{0}\n{1}\n{2}\n{3}\n{4}\n{5}\n{6}\n{7}";

    /// <summary>
    /// Checks asynchronously with download and waits for the download to complete, pumping
    /// messages as the program's window thread does (the updater posts its results to it).
    /// </summary>
    private static AlroVor.AlroVoDownloadCompletedEventArgs CheckAndDownload(UpdateServer server, string dir)
    {
        var updater = new AlroVor(null, typeof(AlroVor).Assembly.Location) { DownloadDirectory = dir };
        AlroVor.AlroVoDownloadCompletedEventArgs result = null;
        updater.AlroVoDownloadCompleted += (s, e) => result = e;
        updater.CheckUpdateAsync(server.UrlTemplate, ReturnTemplate, true);
        // The completed event arrives through the message loop, so DoEvents runs on this thread
        // for up to 20 s.
        DateTime end = DateTime.Now.AddSeconds(20);
        while (result == null && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        Assert.NotNull(result);
        return result;
    }

    [Fact]
    public void UpdaterFindsANewerVersionAndDownloadsItWithItsMd5Checked()
    {
        using (var server = new UpdateServer())
        {
            string dir = TempDir();
            var e = CheckAndDownload(server, dir);
            Assert.False(e.Error);
            Assert.True(e.alroVo.Update.Downloaded);
            // The download lands in DownloadDirectory under the file name from the answer's fifth
            // line.
            Assert.Equal(Path.Combine(dir, "update.bin"), e.alroVo.Update.LocalFullPath);
            Assert.Equal(server.File, File.ReadAllBytes(e.alroVo.Update.LocalFullPath));
        }
    }

    [Fact]
    public void DownloadWhoseMd5DiffersIsReportedAsAnError()
    {
        using (var server = new UpdateServer())
        {
            // Thirty-two zeros form a well-formed digest that differs from the served file's.
            server.Md5 = new string('0', 32);
            var e = CheckAndDownload(server, TempDir());
            Assert.True(e.Error);
            Assert.False(e.alroVo.Update.Downloaded);
        }
    }

    [Fact]
    public void ServerVersionNotNewerThanTheLocalFileIsNoUpdate()
    {
        using (var server = new UpdateServer())
        {
            server.Version = "0.0.0.0";
            var updater = new AlroVor(null, typeof(AlroVor).Assembly.Location);
            bool failed;
            // The return value false means no update, and failed false means the check itself
            // worked.
            Assert.False(updater.CheckUpdateSync(server.UrlTemplate, ReturnTemplate, out failed));
            Assert.False(failed);
        }
    }

    // ---- OPC browsers

    private static IEnumerable<T> All<T>(Control c) where T : Control
    {
        // Walks the whole control tree depth first, yielding a match before descending into its
        // children.
        foreach (Control child in c.Controls)
        {
            if (child is T) yield return (T)child;
            foreach (T t in All<T>(child)) yield return t;
        }
    }

    /// <summary>Picks the stand-in's server in the server browser, then opens the item browser on it.</summary>
    private static string BrowseItem(bool writeable, string itemPath, out TreeView tree)
    {
        using (var servers = new ServerControl())
        {
            string url = null;
            servers.EventSelectedServer += (s, e) => url = e.DAServer.URL;
            // Refresh fills the list, and exactly one server is expected. Setting SelectedIndex
            // raises EventSelectedServer, which stores the server's URL.
            servers.RefreshServerList();
            var list = All<ListBox>(servers).Single();
            Assert.Equal(1, list.Items.Count);
            list.SelectedIndex = 0;
            Assert.NotNull(url);

            using (var form = new Form())
            {
                var items = new OPCDAItemSearchControl.OPCDAItemSearchControl { ServerURL = url, ShowWriteableItems = writeable };
                string selected = null;
                items.EventSelectedItem += (s, e) => selected = e.ItemName;
                form.Controls.Add(items);
                form.Show();
                // One pump lets the shown control build its tree before the path is selected.
                Application.DoEvents();
                // selected stays null when the path is not among the items shown.
                items.SetSelectedItemPath(itemPath);
                tree = All<TreeView>(items).Single();
                return selected;
            }
        }
    }

    [Fact]
    public void BrowsersListTheStandInServerAndItsItems()
    {
        TreeView tree;
        Assert.Equal("Plant.Speed", BrowseItem(false, "Plant.Speed", out tree));
        TreeNode root = tree.Nodes[0];
        // The root has one child, Plant, whose first child is Tank.
        Assert.Equal(new[] { "Plant" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
        Assert.Equal("Tank", root.Nodes[0].Nodes[0].Text);
    }

    [Fact]
    public void ItemBrowserForWritingOffersOnlyWriteableItems()
    {
        TreeView tree;
        Assert.Equal("Plant.Pump", BrowseItem(true, "Plant.Pump", out tree));
        // Counter is missing from the writable view, while Pump can be selected only there: the
        // non-writable browse returns null.
        Assert.DoesNotContain("Counter", tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
        Assert.Null(BrowseItem(false, "Plant.Pump", out tree));
    }

    // ---- f_in_box

    /// <summary>An SWF header of a 200 x 100 px movie at 12 fps with the given frame count.</summary>
    private static byte[] Swf(int frames, bool compressed)
    {
        // RECT: 5 bits nbits=13, then xmin=0, xmax=4000, ymin=0, ymax=2000 twips.
        var bits = new StringBuilder(Convert.ToString(13, 2).PadLeft(5, '0'));
        // Each value is padded to 13 bits; 4000 needs 12. The total is 5 + 4 x 13 = 57 bits.
        foreach (int v in new[] { 0, 4000, 0, 2000 }) bits.Append(Convert.ToString(v, 2).PadLeft(13, '0'));
        while (bits.Length % 8 != 0) bits.Append('0');
        var body = new List<byte>();
        // The 57 bits are padded to 64, giving 8 RECT bytes.
        for (int i = 0; i < bits.Length; i += 8) body.Add(Convert.ToByte(bits.ToString(i, 8), 2));
        // Frame rate 12.0 in 8.8 fixed point, low byte first (0, 12). Then comes the frame count
        // as a little-endian 16-bit value, e.g. 300 gives 44, 1. Two zero bytes form an End tag.
        body.AddRange(new byte[] { 0, 12, (byte)frames, (byte)(frames >> 8), 0, 0 });
        var swf = new MemoryStream();
        // Signature FWS, or CWS when compressed, followed by version 10.
        swf.Write(new byte[] { (byte)(compressed ? 'C' : 'F'), (byte)'W', (byte)'S', 10 }, 0, 4);
        // The length field counts the uncompressed file: 8 header bytes plus a 14-byte body gives
        // 22.
        swf.Write(BitConverter.GetBytes(8 + body.Count), 0, 4);
        if (compressed)
        {
            // These two bytes are a zlib header, written by hand because DeflateStream emits raw
            // deflate only.
            swf.Write(new byte[] { 0x78, 0x9C }, 0, 2);
            // leaveOpen keeps swf usable after the deflate stream is disposed, and the dispose
            // flushes the compressed data.
            using (var z = new DeflateStream(swf, CompressionMode.Compress, true)) z.Write(body.ToArray(), 0, body.Count);
        }
        else
            swf.Write(body.ToArray(), 0, body.Count);
        return swf.ToArray();
    }

    [Fact]
    public void FlashControlTakesAMovieStreamAndPaintsIt()
    {
        var code = new AxCode(new MemoryStream(new byte[] { 1, 2, 3 }));
        using (var control = new f_in_box__control(code) { Size = new Size(40, 20) })
        {
            control.PutMovieFromStream(new MemoryStream(Swf(25, false)));
            // Stopping right after loading keeps the frame number at 0 for the check.
            control.FlashMethod_StopPlay();
            Assert.Equal(25, control.FlashProperty_TotalFrames);
            Assert.Equal(0, control.FlashProperty_FrameNum);
            using (Bitmap bmp = control.GetBitmap())
            {
                Assert.Equal(new Size(40, 20), bmp.Size);
                // The bitmap takes the control's 40 x 20 size; the test expects white at the
                // centre and gray at the corner.
                Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(20, 10).ToArgb());
                Assert.Equal(Color.Gray.ToArgb(), bmp.GetPixel(0, 0).ToArgb());
            }
        }
    }

    [Fact]
    public void CompressedMovieIsReadAndAStreamThatIsNoMovieIsRefused()
    {
        using (var control = new f_in_box__control(null))
        {
            // A count of 300 needs both bytes (44 + 1 x 256), read here through the compressed
            // path.
            control.PutMovieFromStream(new MemoryStream(Swf(300, true)));
            Assert.Equal(300, control.FlashProperty_TotalFrames);
            // The frame number can be set directly; Rewind is expected to return it to 0.
            control.FlashProperty_FrameNum = 7;
            Assert.Equal(7, control.FlashProperty_FrameNum);
            control.FlashMethod_Rewind();
            Assert.Equal(0, control.FlashProperty_FrameNum);
            // A GIF signature is neither FWS nor CWS, so loading is expected to throw
            // InvalidDataException.
            Assert.Throws<InvalidDataException>(() => control.PutMovieFromStream(new MemoryStream(Encoding.ASCII.GetBytes("GIF89a..."))));
        }
    }

    // ---- SteeringWheel

    [Fact]
    public void SteeringWheelTestFormShowsTheWheelValue()
    {
        using (var form = new TestForm())
        {
            form.Show();
            Application.DoEvents();
            // Exactly one _c279_ is expected anywhere in the form's control tree.
            var wheel = All<_c279_>(form).Single();
            wheel.Value = 42;
            // The form's only label is expected to show the new value at once, with no message
            // pumping.
            Assert.Equal("42", All<Label>(form).Single().Text);
        }
    }
}
