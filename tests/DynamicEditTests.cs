using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace FenteRa.Tests
{
    // Each test shows the form as Program does, so its Load event reads DynamicEditData.DE
    // beside the exe; a test that changes the file gets it back in Dispose.
    public class DynamicEditTests : IDisposable
    {
        static readonly string DataPath;

        // Under Mono, xunit's AppDomain has its base directory without the trailing separator that
        // a started exe has, and DynamicEdit_Load appends the file name to it as it is.
        static DynamicEditTests()
        {
            if (!AppDomain.CurrentDomain.BaseDirectory.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                var setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.Instance | BindingFlags.NonPublic)
                    .GetValue(AppDomain.CurrentDomain);
                setup.ApplicationBase += Path.DirectorySeparatorChar;
            }
            DataPath = AppDomain.CurrentDomain.BaseDirectory + "DynamicEditData.DE";
        }

        readonly byte[] data = File.ReadAllBytes(DataPath);
        readonly DynamicEdit form = new DynamicEdit();

        public DynamicEditTests()
        {
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
            File.WriteAllBytes(DataPath, data);
        }

        void Mouse(string on, MouseButtons button, PointF p, int delta = 0)
        {
            typeof(Control).GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { new MouseEventArgs(button, 1, (int)p.X, (int)p.Y, delta) });
        }

        Point Hover(PointF p)
        {
            Mouse("OnMouseMove", MouseButtons.None, p);
            return form.GetSelectedLayer();
        }

        PointF Middle(int hole, int layer)
        {
            return new PointF((form.GetOffsetX1(hole) + form.GetOffsetX2(hole)) / 2f,
                (form.GetOffsetY(hole, layer) + form.GetOffsetY(hole, layer + 1)) / 2f);
        }

        static readonly Point None = new Point(-1, -1);
        static readonly PointF OffHoles = new PointF(5, 5);

        // Runs act from a timer on the first visible form that which picks, so that a modal
        // dialog or message box is driven while ShowDialog waits; the form is closed after act,
        // and a failure in act is thrown again by ClickMenu.
        Exception failure;
        void WhenShown(Func<Form, bool> which, Action<Form> act)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form shown = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && which(f));
                if (shown == null)
                    return;
                timer.Dispose();
                try
                {
                    act(shown);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                if (shown.Visible)
                    shown.Close();
            };
            timer.Start();
        }

        // Presses 确定 with text that is not a number in place: a message box must show, the
        // dialog must stay open and the file must stay as it was.
        void RefusedOnOk(Form dlg)
        {
            bool box = false;
            WhenShown(f => !(f is FormBase), f => box = true);
            dlg.AcceptButton.PerformClick();
            Assert.True(box);
            Assert.True(dlg.Visible);
            Assert.Equal(data, File.ReadAllBytes(DataPath));
        }

        void ClickMenu(string item)
        {
            form.ContextMenuStrip.Items[item].PerformClick();
            if (failure != null)
                throw failure;
        }

        [Fact]
        public void Start_LoadsTheSectionAndPaints()
        {
            Assert.Equal(4, form.GetHoleCount());
            Assert.Equal(4, form.GetLayerCount());
            var lines = File.ReadAllLines(DataPath).Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)).ToList();
            var elevs = new double[4, 5];
            for (int i = 0; i < 4; i++)
            {
                elevs[i, 0] = double.Parse(lines[i * 6 + 1][0]);
                for (int j = 0; j < 4; j++)
                    elevs[i, j + 1] = elevs[i, j] - double.Parse(lines[i * 6 + 2 + j][1]);
            }
            double top = Enumerable.Range(0, 4).Max(i => elevs[i, 0]);
            double bottom = Enumerable.Range(0, 4).Min(i => elevs[i, 4]);
            double h = form.ClientRectangle.Height;
            for (int i = 0; i < 4; i++)
                for (int j = 0; j <= 4; j++)
                    Assert.Equal(h * 0.2 + (top - elevs[i, j]) * 0.7 * h / (top - bottom), form.GetOffsetY(i, j), 0.01);
            using (Bitmap bmp = new Bitmap(form.Width, form.Height))
                form.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
        }

        [Fact]
        public void Hover_SelectsTheLayerUnderTheMouse()
        {
            Assert.Equal(new Point(2, 3), Hover(Middle(2, 3)));
            Assert.Equal(None, Hover(OffHoles));
        }

        [Fact]
        public void LeftClick_FixesTheSelectionUntilAClickOffTheHoles()
        {
            Mouse("OnMouseClick", MouseButtons.Left, Middle(1, 1));
            Assert.Equal(new Point(1, 1), Hover(Middle(2, 2)));
            Mouse("OnMouseClick", MouseButtons.Left, OffHoles);
            Assert.Equal(None, form.GetSelectedLayer());
            Assert.Equal(new Point(2, 2), Hover(Middle(2, 2)));
        }

        [Fact]
        public void MiddleDrag_PansTheDrawing()
        {
            PointF from = Middle(0, 1), to = new PointF(from.X + 37, from.Y + 45);
            Mouse("OnMouseDown", MouseButtons.Middle, from);
            Mouse("OnMouseMove", MouseButtons.Middle, to);
            Mouse("OnMouseUp", MouseButtons.Middle, to);
            Assert.Equal(new Point(0, 1), Hover(to));
            Assert.Equal(None, Hover(from));
        }

        [Fact]
        public void Wheel_ZoomsAroundTheCursor()
        {
            // p2 lies below layer 1 at zoom 1 and inside it once the layer is 1.2 times taller.
            PointF p = Middle(1, 1);
            PointF p2 = new PointF(p.X, p.Y + 1.1f * (form.GetOffsetY(1, 2) - form.GetOffsetY(1, 1)) / 2f);
            Assert.Equal(new Point(1, 2), Hover(p2));
            Mouse("OnMouseWheel", MouseButtons.None, p, 120);
            Assert.Equal(new Point(1, 1), Hover(p));
            Assert.Equal(new Point(1, 1), Hover(p2));
        }

        [Fact]
        public void ContextMenu_OpensOnlyOverASelection()
        {
            ContextMenuStrip menu = form.ContextMenuStrip;
            Hover(OffHoles);
            menu.Show(form, Point.Empty);
            Assert.False(menu.Visible);
            Mouse("OnMouseClick", MouseButtons.Left, Middle(1, 1));
            menu.Show(form, Point.Empty);
            Assert.True(menu.Visible);
            menu.Close();
        }

        [Fact]
        public void LayerDialog_SavesANewThicknessAndRefusesText()
        {
            // 3.00 -> 3.10 leaves hole 1 above the lowest bottom, so the scale stays the same.
            Mouse("OnMouseClick", MouseButtons.Left, Middle(1, 1));
            float[] before = Enumerable.Range(0, 5).Select(j => form.GetOffsetY(1, j)).ToArray();
            string[] shown = null;
            WhenShown(f => f is LayerEditDlg, f =>
            {
                var cells = ((LayerEditDlg)f).dataGridView1.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1]).ToList();
                shown = cells.Select(c => (string)c.Value).ToArray();
                cells[0].Value = "Silty Clay";
                RefusedOnOk(f);
                cells[0].Value = "SiltyClay";
                cells[1].Value = "3,1x";
                RefusedOnOk(f);
                cells[1].Value = "3.10";
                f.AcceptButton.PerformClick();
            });
            ClickMenu("修改土层ToolStripMenuItem");
            Assert.Equal(new[] { "SiltyClay", "3.00", "19.20", "25.00", "15.00", "6.50", "160.00", "200.00", "0.32" }, shown);
            Assert.Equal("3.10", File.ReadAllLines(DataPath)[9].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]);
            float step = 0.1f * 0.7f * form.ClientRectangle.Height / 8.8f;
            for (int j = 0; j < 5; j++)
                Assert.Equal(before[j] + (j < 2 ? 0 : step), form.GetOffsetY(1, j), 0.01);
        }

        [Fact]
        public void HoleDialog_SavesANewGroundElevationAndRefusesText()
        {
            Mouse("OnMouseClick", MouseButtons.Left, Middle(2, 0));
            float top = form.GetOffsetY(2, 0);
            string[] shown = null;
            WhenShown(f => f is HoleEditDlg, f =>
            {
                var dlg = (HoleEditDlg)f;
                shown = new[] { dlg.holeElev.Text, dlg.waterElev.Text, dlg.hole_X.Text, dlg.hole_Y.Text };
                dlg.hole_Y.Text = "north";
                RefusedOnOk(dlg);
                dlg.hole_Y.Text = "5";
                dlg.holeElev.Text = "12.3";
                dlg.AcceptButton.PerformClick();
            });
            ClickMenu("孔点信息ToolStripMenuItem");
            Assert.Equal(new[] { "11.80", "10.30", "52.00", "5.00" }, shown);
            Assert.Equal("12.3", File.ReadAllLines(DataPath)[13].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[0]);
            Assert.True(form.GetOffsetY(2, 0) < top);
        }

        [Fact]
        public void Ruler_ReachesTheLastTickBelowTheLowestBottom()
        {
            // The shipped data's lowest bottom, 3.6, rounds up to 4, so the last tick is 2.
            var rodY = form.GetRodY();
            int y = (int)((rodY[rodY.Count - 2] + rodY[rodY.Count - 1]) / 2);
            int x = (int)(0.1 * form.Width);
            Color ruler = Color.LightSlateGray;
            using (Bitmap bmp = new Bitmap(form.Width, Math.Max(form.Height, y + 10)))
            {
                form.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                Assert.Contains(Enumerable.Range(x - 3, 7), i => bmp.GetPixel(i, y).ToArgb() == ruler.ToArgb());
            }
        }
    }
}
