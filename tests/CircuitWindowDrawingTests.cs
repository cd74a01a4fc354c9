using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvviVan;
using GalriVia;
using Xunit;

// The circuit window (_c17_) as File > New opens it in the main window: its drawing area fills the
// window and takes shapes drawn with the mouse anywhere in it, and its paint handler draws the
// circuit's components.
public class CircuitWindowDrawingTests
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    static object Field(object owner, string name) => owner.GetType().GetField(name, Any).GetValue(owner);
    static void Call(object owner, string name, params object[] args) => owner.GetType().GetMethod(name, Any).Invoke(owner, args);

    // Draw > Rectangle, then a drag in the middle of the window: the rectangle spans the drag, also
    // when a move before the press reports the pointer's later place (as Mono may hand it on).
    [Fact]
    public void RectangleDrawnByMouseIsAddedWhereTheMouseWent()
    {
        using (var window = MainProgramWindowsTests.MainWindow())
        {
            // on screen, behind the licence check: without the Load handler that holds it
            window.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), window, "_f12c3_");
            window.Size = new Size(1000, 700);
            window.Show();
            FTCircuit circ = window._f13a7_(null);
            Application.DoEvents();
            _c17_ view = (_c17_)window._f10b2_[0];
            var panel = (Control)Field(view, "DrawPanel");
            Call(window, "MenuItemDrawRectangle_Click", null, EventArgs.Empty);

            Call(view, "_f403_", panel, new MouseEventArgs(MouseButtons.None, 0, 420, 280, 0));
            Call(view, "_f4db_", panel, new MouseEventArgs(MouseButtons.Left, 1, 300, 200, 0));
            Call(view, "_f403_", panel, new MouseEventArgs(MouseButtons.Left, 0, 420, 280, 0));
            Call(view, "_f4f3_", panel, new MouseEventArgs(MouseButtons.Left, 1, 420, 280, 0));

            FTComponent rect = Assert.Single(circ.Components.Cast<FTComponent>());
            RectangleD box = rect.GraphProps._f276a_(0, 0, 1.0);
            Assert.InRange(box.Left, 295, 305);
            Assert.InRange(box.Top, 195, 205);
            Assert.InRange(box.Right, 415, 425);
            Assert.InRange(box.Bottom, 275, 285);
        }
    }

    // A valve and a cylinder of the shipped library; a drag from the valve's port to the
    // cylinder's port joins the two with a connection line.
    [Fact]
    public void DragFromConnectorToConnectorConnectsThem()
    {
        using (var window = MainProgramWindowsTests.MainWindow())
        {
            window.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), window, "_f12c3_");
            window.Size = new Size(1000, 700);
            window.Show();
            FTCircuit circ = window._f13a7_(null);
            Application.DoEvents();
            _c17_ view = (_c17_)window._f10b2_[0];
            var panel = (Control)Field(view, "DrawPanel");
            FTProject lib = new _c1eb_(null)._f3879_(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fs5_lib", "pneumatics.lib"), null);
            FTComponent[] parts = lib._f32a9_.Cast<FTCircuit>().Select(c => c.Components.Cast<FTComponent>().First().Clone(true, true, true)).ToArray();
            for (int i = 0; i < 2; i++)
            {
                parts[i].GraphProps.origin = new PointD(100 + 200 * i, 100 + 100 * i);
                parts[i].GraphProps.layer = circ._f2097_;
                circ.Components.Add(parts[i]);
            }
            FTConnector from = parts[0]._f2af3_(), to = parts[1]._f2af3_();

            Call(view, "_f4db_", panel, new MouseEventArgs(MouseButtons.Left, 1, (int)from.Center.X, (int)from.Center.Y, 0));
            Call(view, "_f403_", panel, new MouseEventArgs(MouseButtons.Left, 0, (int)to.Center.X, (int)to.Center.Y, 0));
            Call(view, "_f4f3_", panel, new MouseEventArgs(MouseButtons.Left, 1, (int)to.Center.X, (int)to.Center.Y, 0));

            Assert.Same(to, from.connection);
            Assert.Same(from, to.connection);
            Assert.NotNull(from.line);
        }
    }

    // The grid of an empty page in each style of the options: Point draws black dots, Cross grey
    // crosses, Line grey lines across the page (rows of the bitmap mostly grey).
    [Theory]
    [InlineData(_c86_._f10f5_.Point, true, false)]
    [InlineData(_c86_._f10f5_.Cross, false, false)]
    [InlineData(_c86_._f10f5_.Line, false, true)]
    public void GridDrawsInTheStyleOfTheOptions(_c86_._f10f5_ style, bool black, bool lines)
    {
        using (var window = MainProgramWindowsTests.MainWindow())
        {
            window._f13a7_(null);
            _c17_ view = (_c17_)window._f10b2_[0];
            var panel = (Control)Field(view, "DrawPanel");
            window._f11e2_._f111a_ = style;
            view._f2dd_ = true;    // grid shown
            view._f2dc_ = false;   // no page border
            using (var bitmap = new Bitmap(panel.Width, panel.Height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    Call(view, "_f36a_", panel, new PaintEventArgs(g, new Rectangle(0, 0, bitmap.Width, bitmap.Height)));
                Func<int, int, bool> grey = (x, y) => { Color c = bitmap.GetPixel(x, y); return c.R == c.G && c.G == c.B && c.R < 240; };
                Assert.Equal(black, Enumerable.Range(0, bitmap.Width * bitmap.Height).Any(i => bitmap.GetPixel(i % bitmap.Width, i / bitmap.Width).GetBrightness() < 0.3f));
                Assert.Equal(lines, Enumerable.Range(0, bitmap.Height).Any(y => Enumerable.Range(0, bitmap.Width).Count(x => grey(x, y)) > bitmap.Width / 2));
            }
        }
    }

    // A circuit with a component, painted by the window's paint handler into a bitmap: the
    // component's lines are there as dark pixels, and nowhere far from it.
    [Fact]
    public void PaintingCircuitWithComponentDrawsItsPixels()
    {
        using (var window = MainProgramWindowsTests.MainWindow())
        {
            // the knowledge base, as Load reads it from the one shipped beside the program
            window._f809_ = new _c1eb_(null)._f3914_(Path.Combine(Path.GetDirectoryName(typeof(_c86_).Assembly.Location), "kb", "compat.kb"));
            FTCircuit circ = window._f13a7_(null);
            _c17_ view = (_c17_)window._f10b2_[0];
            var panel = (Control)Field(view, "DrawPanel");
            FTComponent plug = FTCircuit._f24ac_(1, FTConnector._f2b1c_._e18f_, FTObject._c297_.Pneumatic, 1.0, false);
            plug.GraphProps.origin = new PointD(200, 150);
            circ.Components.Add(plug);

            using (var bitmap = new Bitmap(panel.Width, panel.Height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    Call(view, "_f36a_", panel, new PaintEventArgs(g, new Rectangle(0, 0, bitmap.Width, bitmap.Height)));

                Func<int, int, int, int, int> dark = (x0, y0, x1, y1) =>
                {
                    int n = 0;
                    for (int x = x0; x < x1; x++)
                        for (int y = y0; y < y1; y++)
                            if (bitmap.GetPixel(x, y).GetBrightness() < 0.3f) n++;
                    return n;
                };
                Assert.True(dark(190, 140, 215, 165) > 3);
                Assert.Equal(0, dark(300, 250, 400, 350));
            }
        }
    }
}
