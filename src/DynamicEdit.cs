/*
 * Draws a geological cross-section of boreholes read from a space-separated text file next to the
 * executable, and lets the user pan, zoom and pick one soil layer of one hole for editing. Load
 * reads the file into dataList, then InitData turns ground elevations and layer thicknesses into
 * the boundary table m_elevs, finds the overall top and bottom, and lays the holes out across the
 * form width. Paint maps elevations to pixels through GetOffsetY and the X offsets, then applies
 * the shared pan offset m_imgX/m_imgY and zoom m_zoom, which the mouse handlers change. Mouse
 * moves and clicks convert screen points back to drawing coordinates to set the selected hole and
 * layer, which gate the context menu and feed the edit dialogs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace FenteRa
{
    public partial class DynamicEdit : FormBase
    {
        /// <summary>
        /// Indexed [hole, boundary]; column j+1 is column j minus the thickness of layer j, so
        /// values fall along each row.
        /// </summary>
        double[,] m_elevs;              //土层分界点高程2维数组,[0]为地面，[m_layerCount]为当前孔底
        double m_Top = 0, m_Bottom = 0;  //输出项目范围内的最高地面标高和最低孔底标高
        double holeWidth = 0;       //画孔的宽度
        double holeDistance = 0;    //各孔的间距
        int mouseRegionOfHole = -1; //记录鼠标当前位置划定的是第几个孔内区域
        int mouseRegionOfLayer = -1;//记录鼠标当前位置划定的是第几土层
        bool highLight = false;     //划定区域
        float m_zoom = 1F;           //图像缩放系数
        float m_imgX = 0.0F, m_imgY = 0.0F;//图片原点坐标
        PointF m_PtStart = new PointF(0.0F, 0.0F);//起始坐标
        /// <summary>
        /// Together with m_PtStart, a middle-button drag is measured against the press point and
        /// the offset held at the press, so the picture follows the cursor without drift.
        /// </summary>
        PointF m_mouseDown = new PointF(0.0F, 0.0F);//点下时鼠标所在坐标
        /// <summary>
        /// Set on middle press and cleared on middle release, so a repeated press during a drag
        /// does not move the anchor.
        /// </summary>
        bool m_mousepressed = false;
        private static int m_holeCount = 0;//钻孔个数
        private static int m_layerCount = 0;//土层个数
        [DllImport("user32.dll", EntryPoint = "GetWindowRect")]
        private static extern int GetWindowRect(IntPtr hwnd, ref Rectangle lpRect);
        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// One entry per file line, split on spaces; blank lines are kept as empty arrays, which is
        /// what makes each hole take exactly m_layerCount + 2 entries.
        /// </summary>
        List<string[]> dataList = new List<string[]>();

        /// <summary>
        /// Original location and size of every child control, recorded once at load and scaled from
        /// in OnResize.
        /// </summary>
        Dictionary<Control, Rectangle> m_dicSize = new Dictionary<Control, Rectangle>();
        RectangleF rc;
        Rectangle m_rect;

        Size m_szInit;

        public DynamicEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Redraws everything from scratch with the current zoom and pan; all pens, brushes and
        /// fonts are created here and disposed at the end.
        /// </summary>
        private void DynamicEdit_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            Pen p1 = new Pen(Color.Silver, 2.0F);
            Pen p2 = new Pen(Color.LightSlateGray, 1.0F);
            SolidBrush sb = new SolidBrush(Color.White);
            Font f = new Font("宋体", 8.0F, FontStyle.Regular);
            Font f2 = new Font("Times New Roman", 10.0F, FontStyle.Regular);
            this.DoubleBuffered = true;
            // Scaling is applied first and m_imgX/m_imgY are added to coordinates before it, so
            // the pan offset is in unzoomed units; the mouse handlers divide by m_zoom to match.
            g.ScaleTransform(m_zoom, m_zoom);

            //绘制钻孔
            double d1 = m_Top - m_Bottom;
            for (int i = 0; i < m_holeCount; i++)
            {
                float x1 = GetOffsetX1(i);
                float y1 = GetOffsetY(i, 0);
                float x2 = GetOffsetX2(i);
                // Full hole height in pixels on the same vertical scale as GetOffsetY, where 70%
                // of the client height spans m_Top to m_Bottom.
                double holeHi = (m_elevs[i, 0] - m_elevs[i, m_layerCount]) * 0.7 * this.ClientRectangle.Height / d1;

                for (int j = 0; j < m_layerCount + 1; j++)
                {
                    float y = GetOffsetY(i, j);
                    g.DrawLine(p1, x1 + m_imgX, y + m_imgY, x2 + m_imgX, y + m_imgY);
                }

                for (int j = 0; j < m_layerCount; j++)
                {
                    //定义连接当前钻孔i相邻土层之间的区域
                    HatchBrush hb1 = new HatchBrush(HatchStyle.DiagonalCross, GetSoilColor(j, m_layerCount), Color.Black);
                    HatchBrush hb2 = new HatchBrush(HatchStyle.LargeCheckerBoard, GetSoilColor(j, m_layerCount), Color.Black);
                    HatchBrush hb3 = new HatchBrush(HatchStyle.Divot, GetSoilColor(j, m_layerCount), Color.Black);
                    // Hatch style cycles with the layer index (j % 3) while colour comes from the
                    // layer's position in the stack, so neighbouring layers differ in both.
                    HatchBrush[] hb = new HatchBrush[3] { hb1, hb2, hb3 };

                    // The last hole has no right neighbour, so only gaps between holes get filled.
                    if (i != m_holeCount - 1)
                    {
                        // Quadrilateral joining the top and bottom of layer j on the right edge of
                        // hole i to the same boundaries on the left edge of hole i+1.
                        PointF[] point = new PointF[4];
                        //定义线条connector上的各点,所绘区域范围按照：点0-->点1--->点2--->点3
                        point[0].X = GetOffsetX2(i);
                        point[0].Y = GetOffsetY(i, j);
                        point[1].X = GetOffsetX1(i + 1);
                        point[1].Y = GetOffsetY(i + 1, j);
                        point[2].X = GetOffsetX1(i + 1);
                        point[2].Y = GetOffsetY(i + 1, j + 1);
                        point[3].X = GetOffsetX2(i);
                        point[3].Y = GetOffsetY(i, j + 1);
                        //平移所画区域
                        for (int k = 0; k < 4; k++)
                        {
                            point[k].X += m_imgX;
                            point[k].Y += m_imgY;
                        }

                        g.FillPolygon(hb[j % 3], point);
                    }
                    hb1.Dispose();
                    hb2.Dispose();
                    hb3.Dispose();
                }

                // Drawn after the fills so the hole outline sits on top of the hatching.
                g.DrawRectangle(p1, x1 + m_imgX, y1 + m_imgY, (float)holeWidth, (float)holeHi); //画孔-重绘边缘

                for (int j = 0; j < m_layerCount + 1; j++)
                {
                    //连线！！
                    if (i != m_holeCount - 1)
                        g.DrawLine(p2, GetOffsetX2(i) + m_imgX, GetOffsetY(i, j) + m_imgY,
                            GetOffsetX1(i + 1) + m_imgX, GetOffsetY(i + 1, j) + m_imgY);
                }
            }

            //绘制孔号与标高
            for (int i = 0; i < m_holeCount; i++)
            {
                // Hole label sits at 15% of the client height, above the 20% line where the
                // highest ground surface is mapped.
                PointF numberLocation = new PointF(
                    (GetOffsetX1(i) + GetOffsetX2(i)) / 2f - f.Size + 1.0f + m_imgX,
                    this.ClientRectangle.Height * 0.15f + m_imgY);
                g.DrawString("#" + i, f, sb, numberLocation.X, numberLocation.Y, StringFormat.GenericTypographic);
                g.DrawLine(p1,
                    numberLocation.X - 0.5f * f.Size, numberLocation.Y + f.GetHeight(),
                    numberLocation.X + 2.5f * f.Size, numberLocation.Y + f.GetHeight());
                // Ground elevation of the hole is written under the short underline, to two
                // decimals.
                g.DrawString(m_elevs[i, 0].ToString("#0.00"), f, sb,
                    numberLocation.X - 0.5f * f.Size, numberLocation.Y + f.GetHeight(), StringFormat.GenericTypographic);

                //土层编号：孔间区域平均高度大于20才绘制
                for (int j = 0; j < m_layerCount; j++)
                {
                    if (i != m_holeCount - 1)
                    {
                        PointF[] point = new PointF[4];
                        //定义线条connector上的各点,所绘区域范围按照：点0-->点1--->点2--->点3
                        point[0].X = GetOffsetX2(i);
                        point[0].Y = GetOffsetY(i, j);
                        point[1].X = GetOffsetX1(i + 1);
                        point[1].Y = GetOffsetY(i + 1, j);
                        point[2].X = GetOffsetX1(i + 1);
                        point[2].Y = GetOffsetY(i + 1, j + 1);
                        point[3].X = GetOffsetX2(i);
                        point[3].Y = GetOffsetY(i, j + 1);

                        // Average of the left and right heights of the quadrilateral; for example
                        // heights of 30 and 14 pixels give 22, which passes.
                        if ((point[3].Y - point[0].Y + (point[2].Y - point[1].Y)) / 2f > 20f)
                        {
                            // Middle of the quadrilateral, shifted by half a font size so the
                            // number text sits near the centre.
                            PointF numLocation = new PointF(
                                (point[0].X + point[1].X) / 2f - f.Size / 2f + m_imgX,
                                (point[0].Y + point[1].Y + point[2].Y + point[3].Y) / 4f - f.Size / 2f + m_imgY);
                            g.DrawString((j + 1).ToString(), f, sb, numLocation.X, numLocation.Y, StringFormat.GenericTypographic);

                            // A two-digit number is wider, so its circle starts further right (0.2
                            // instead of 0.6 font sizes left of the text); numbers of 100 and
                            // above get no circle.
                            if ((j + 1) < 10)
                            {
                                RectangleF numberCircle = new RectangleF(
                                    numLocation.X - 0.6f * f.Size, numLocation.Y - 0.25f * f.Size,
                                    f.Size * 1.8f, f.Size * 1.8f);
                                g.DrawEllipse(Pens.Silver, numberCircle);
                            }
                            else if ((j + 1) >= 10 && (j + 1) < 100)
                            {
                                RectangleF numberCircle = new RectangleF(
                                    numLocation.X - 0.2f * f.Size, numLocation.Y - 0.25f * f.Size,
                                    f.Size * 1.8f, f.Size * 1.8f);
                                g.DrawEllipse(Pens.Silver, numberCircle);
                            }
                        }
                    }
                }
            }

            //绘制竖向标尺
            List<double> rodY = GetRodY();
            // The loop stops at Count - 1, so the last entry of rodY is never used as the top of a
            // segment; it only marks the end of one. Together with the check for Count - 2 below,
            // this gives one label per tick.
            for (int i = 0; i < rodY.Count - 1; i++)
            {
                // Odd segments get the hatched fill, so the ruler alternates filled and empty
                // bands every 2 elevation units.
                HatchBrush rodBrush = new HatchBrush(HatchStyle.Trellis, Color.Gray, Color.Black);
                if (i % 2 != 0)
                {
                    g.FillRectangle(rodBrush, (float)(0.1 * this.Width) + m_imgX, (float)rodY[i] + m_imgY,
                        (float)(0.5 * holeWidth), (float)(rodY[i + 1] - rodY[i]));
                }
                g.DrawRectangle(p2, (float)(0.1 * this.Width) + m_imgX, (float)rodY[i] + m_imgY,
                    (float)(0.5 * holeWidth), (float)(rodY[i + 1] - rodY[i]));
                // Label for the top of segment i is the rounded top minus 2 per step; with m_Top
                // 10.3 the labels read 10.0, 8.0, 6.0 and so on.
                g.DrawString(((-i * 2 + Math.Round(m_Top, 0)).ToString("F1")), f2, sb,
                    (float)(0.1 * this.Width) + 1.0f * f.Size + m_imgX, (float)rodY[i] - f.Size / 2f + m_imgY, StringFormat.GenericTypographic);
                if (i == rodY.Count - 2)
                    g.DrawString(((-(i + 1) * 2 + Math.Round(m_Top, 0)).ToString("F1")), f2, sb,
                        (float)(0.1 * this.Width) + 1.0f * f.Size + m_imgX, (float)rodY[i + 1] - f.Size / 2f + m_imgY, StringFormat.GenericTypographic);
                rodBrush.Dispose();
            }

            //绘制孔间距线条
            for (int i = 0; i < m_holeCount - 1; i++)
            {
                // Dimension line at 95% of client height with short end ticks from 94% to 96% at
                // the facing edges of neighbouring holes, labelled with the plan distance between
                // them.
                g.DrawLine(p2, GetOffsetX2(i) + m_imgX, this.ClientRectangle.Height * 0.95f + m_imgY,
                    GetOffsetX1(i + 1) + m_imgX, this.ClientRectangle.Height * 0.95f + m_imgY);
                g.DrawLine(p2, GetOffsetX2(i) + m_imgX, this.ClientRectangle.Height * 0.94f + m_imgY,
                    GetOffsetX2(i) + m_imgX, this.ClientRectangle.Height * 0.96f + m_imgY);
                g.DrawLine(p2, GetOffsetX1(i + 1) + m_imgX, this.ClientRectangle.Height * 0.94f + m_imgY,
                    GetOffsetX1(i + 1) + m_imgX, this.ClientRectangle.Height * 0.96f + m_imgY);

                g.DrawString(GetHoleDistance(i).ToString("F2"), f, sb,
                    (GetOffsetX2(i) + GetOffsetX1(i + 1)) / 2f + m_imgX - f.Size * 2f, this.ClientRectangle.Height * 0.93f + m_imgY);
            }

            //划定区域功能
            if (mouseRegionOfHole > -1 && mouseRegionOfLayer > -1)
            {
                Pen p = new Pen(Color.Yellow, 2.0F);
                double highLightHi = (m_elevs[mouseRegionOfHole, mouseRegionOfLayer] - m_elevs[mouseRegionOfHole, mouseRegionOfLayer + 1]) * 0.7 * this.ClientRectangle.Height / d1;
                rc = new RectangleF(GetOffsetX1(mouseRegionOfHole) + m_imgX, GetOffsetY(mouseRegionOfHole, mouseRegionOfLayer) + m_imgY,
                    (float)holeWidth, (float)highLightHi);
                g.DrawRectangle(p, GetOffsetX1(mouseRegionOfHole) + m_imgX, GetOffsetY(mouseRegionOfHole, mouseRegionOfLayer) + m_imgY,
                    (float)holeWidth, (float)highLightHi);
                p.Dispose();
            }
            p1.Dispose();
            p2.Dispose();
            sb.Dispose();
            f.Dispose();
            f2.Dispose();
        }

        /// <summary>
        /// Expects drawing coordinates, i.e. screen coordinates already divided by zoom and with
        /// the pan offset removed. The first hole and layer whose band strictly contains the point
        /// win; points on an edge or outside every band clear the selection to -1, -1.
        /// </summary>
        public void SetMouseRegion(int x, int y)
        {
            for (int ii = 0; ii < m_holeCount; ii++)
            {
                for (int jj = 0; jj < m_layerCount; jj++)
                {
                    if (x > GetOffsetX1(ii) && x < GetOffsetX2(ii) &&
                         y > GetOffsetY(ii, jj) && y < GetOffsetY(ii, jj + 1))
                    {
                        mouseRegionOfHole = ii;
                        mouseRegionOfLayer = jj;
                        return;
                    }
                }
            }
            mouseRegionOfHole = -1;
            mouseRegionOfLayer = -1;
        }

        /// <summary>
        /// Returns pixel Y positions of ruler ticks every 2 elevation units, starting at m_Top
        /// rounded to a whole number. Ticks are added until one reaches the position of the rounded
        /// bottom minus 2, so the ruler reaches at least one step below the deepest hole. For
        /// example m_Top 10.3 and m_Bottom -3.6 give ticks at elevations 10, 8, and so on down to
        /// about -6.
        /// </summary>
        public List<double> GetRodY()
        {
            double TopInt = Math.Round(m_Top, 0);
            double BottomInt = Math.Round(m_Bottom, 0);
            double d1 = m_Top - m_Bottom;
            double num = 2; List<double> result = new List<double> { };

            // Position of elevation TopInt, which lies slightly below or above the 20% line
            // depending on whether m_Top was rounded down or up.
            result.Add(this.ClientRectangle.Height * 0.2 + (m_Top - TopInt) * 0.7 * this.ClientRectangle.Height / d1);

            double limit = this.ClientRectangle.Height * 0.2 + (m_Top - BottomInt + num) * 0.7 * this.ClientRectangle.Height / d1;
            while (result.Last() < limit)
            {
                result.Add(this.ClientRectangle.Height * 0.2 + (m_Top - TopInt + num) * 0.7 * this.ClientRectangle.Height / d1);
                num += 2;
            }

            return result;
        }

        /// <summary>
        /// Appends every line of the stream to dataList and takes the hole count and layer count
        /// from the first two fields of the first line.
        /// </summary>
        public void InitHoles(FileStream fs)
        {
            StreamReader sr = new StreamReader(fs, Encoding.Default);
            string str;
            while ((str = sr.ReadLine()) != null)
            {
                dataList.Add(str.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            }

            // Throws if the first line has fewer than two fields or they are not integers.
            m_holeCount = int.Parse(dataList[0][0]);
            m_layerCount = int.Parse(dataList[0][1]);

            sr.Close();
            sr.Dispose();
        }

        /// <summary>
        /// Finds the highest ground elevation (column 0) and the lowest hole bottom (column
        /// m_layerCount) across all holes; these fix the vertical scale for every drawing method.
        /// </summary>
        public void SetTopAndBottom(double[,] elevs)
        {
            m_Top = elevs[0, 0];
            m_Bottom = elevs[0, m_layerCount];

            for (int i = 0; i < m_holeCount; i++)
            {
                if (m_Top < elevs[i, 0])
                {
                    m_Top = elevs[i, 0];
                }
                if (m_Bottom > elevs[i, m_layerCount])
                {
                    m_Bottom = elevs[i, m_layerCount];
                }
            }
        }

        /// <summary>
        /// Holes are 1% of the form width wide and spread so the first starts at 20% and the last
        /// ends at 90% of the width. For width 1000 and 5 holes, holeWidth is 10 and holeDistance
        /// is (700 - 50) / 4 = 162.5, so hole 4 spans 890 to 900.
        /// </summary>
        public void SetWidthAndDistance()
        {
            holeWidth = this.Width * 0.01;
            // With one hole the gap formula would divide by zero, so holeDistance keeps its
            // previous value; only index 0 is then placed, where the gap has no effect.
            if (m_holeCount != 1)
            {
                holeDistance = ((this.Width * 0.7 - holeWidth * m_holeCount) / (m_holeCount - 1));
            }
        }

        public float GetOffsetX1(int holeIndex)
        {
            return (float)(this.Width * 0.2 + holeIndex * (holeDistance + holeWidth));
        }

        public float GetOffsetX2(int holeIndex)
        {
            return (float)(GetOffsetX1(holeIndex) + holeWidth);
        }

        /// <summary>
        /// Maps an elevation linearly so m_Top lands at 20% and m_Bottom at 90% of the client
        /// height. For height 500, m_Top 10 and m_Bottom -10, elevation 0 maps to 100 + 10 * 350 /
        /// 20 = 275.
        /// </summary>
        public float GetOffsetY(int holeIndex, int layerIndex)
        {
            double num = m_Top - m_Bottom;
            double h = this.ClientRectangle.Height;
            return (float)(h * 0.2 +
                (m_Top - m_elevs[holeIndex, layerIndex]) * 0.7 * h / num);
        }

        /// <summary>
        /// Spreads layers along a blue, cyan, green, yellow, red ramp by stepping a value from 1022
        /// down to about 0. With 5 layers the step is 255.475: layer 0 gives 1022 (r 0, g 1, b
        /// 255), layer 2 gives 512 (pure green) and layer 4 gives 1 (r 255, g 1, b 0). Alpha 83
        /// makes the colour partly transparent.
        /// </summary>
        public Color GetSoilColor(int iLayer, int nLayer)
        {
            int r = 0, g = 0, b = 0;
            if (nLayer == 1)
            {
                r = 0; g = 0; b = 255;
            }
            else
            {
                float phase_step = 1021.9f / (nLayer - 1);
                int color_value = 1022 - (int)(iLayer * phase_step);

                if (color_value < 256 && color_value >= 0)
                {
                    r = 255; g = color_value; b = 0;
                }
                else if (color_value < 512 && color_value >= 256)
                {
                    r = 255 - (color_value - 256); g = 255; b = 0;
                }
                else if (color_value < 768 && color_value >= 512)
                {
                    r = 0; g = 255; b = color_value - 512;
                }
                else if (color_value < 1024 && color_value >= 768)
                {
                    r = 0; g = 255 - (color_value - 768); b = 255;
                }
            }

            return Color.FromArgb(83, r, g, b);
        }

        /// <summary>
        /// Sizes are recorded before base.OnLoad raises the Load event, which reads the data file.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            m_szInit = this.Size;
            //获取窗体上所有控件的初始大小
            GetInitSize(this);
            base.OnLoad(e);
        }

        //获取控件初始大小
        void GetInitSize(Control ctrl)
        {
            foreach (Control ctl in ctrl.Controls)
            {
                m_dicSize.Add(ctl, new Rectangle(ctl.Location, ctl.Size));
                GetInitSize(ctl);
            }
        }

        /// <summary>
        /// Each child control is scaled from its recorded rectangle by the ratio of the current to
        /// the initial form size, so repeated resizes do not accumulate rounding. Hole layout is
        /// recomputed because it depends on Width.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            float wScale = (float)Width / m_szInit.Width;
            float hScale = (float)Height / m_szInit.Height;
            //调整后控件的坐标和大小
            foreach (KeyValuePair<Control, Rectangle> ctl in m_dicSize)
            {
                ctl.Key.Left = (int)((double)ctl.Value.Left * wScale);
                ctl.Key.Top = (int)((double)ctl.Value.Top * hScale);
                ctl.Key.Width = (int)((double)ctl.Value.Width * wScale);
                ctl.Key.Height = (int)((double)ctl.Value.Height * hScale);
            }
            SetWidthAndDistance();
            this.Invalidate();
            base.OnResize(e);
        }

        private void DynamicEdit_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle)
            {
                if (!m_mousepressed)
                {
                    m_mousepressed = true;
                    m_mouseDown.X = e.X;
                    m_mouseDown.Y = e.Y;
                    m_PtStart.X = m_imgX;
                    m_PtStart.Y = m_imgY;
                }
            }
        }

        private void DynamicEdit_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle)
            {
                float x = e.X - m_mouseDown.X;
                float y = e.Y - m_mouseDown.Y;
                // Dividing the mouse travel by m_zoom converts it to unzoomed units, since the pan
                // offset is applied before scaling.
                m_imgX = m_PtStart.X + x / m_zoom;
                m_imgY = m_PtStart.Y + y / m_zoom;
                this.Invalidate();
            }
            // Hover tracking only runs while no selection is fixed by a click; the highlight then
            // follows the cursor.
            if (e.Button == MouseButtons.None)
            {
                if (!highLight)
                {
                    // Inverse of the paint transform: screen = (x + m_imgX) * m_zoom, so x =
                    // screen / m_zoom - m_imgX.
                    SetMouseRegion((int)(e.X / m_zoom - m_imgX), (int)(e.Y / m_zoom - m_imgY));
                    this.Invalidate();
                }
            }
        }

        private void DynamicEdit_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle)
            {
                m_mousepressed = false;
            }
        }

        /// <summary>
        /// Zooms by 1.2 or 0.8 per wheel notch and shifts the pan offset so the drawing point under
        /// the cursor stays put. From zoom 1 at screen X 120 with m_imgX 0, zoom becomes 1.2 and
        /// m_imgX becomes 100 - 120 = -20; that point then draws at (120 - 20) * 1.2 = 120.
        /// </summary>
        private void DynamicEdit_MouseWheel(object sender, MouseEventArgs e)
        {
            float oldZoom = m_zoom;
            Rectangle rect = default(Rectangle);
            // Only deltas of exactly one notch change the zoom; any other delta leaves m_zoom and
            // hence the offsets unchanged.
            if (e.Delta == 120)
                m_zoom *= 1.2f;

            if (e.Delta == -120)
                m_zoom *= 0.8f;

            m_rect = this.ClientRectangle;
            GetWindowRect(FindWindow(null, "Form1"), ref rect);

            int oldx, oldy;
            float oldcx, oldcy;
            float newcx, newcy;

            oldx = e.X - m_rect.Left;
            oldy = e.Y - m_rect.Top;
            oldcx = oldx / oldZoom;
            oldcy = oldy / oldZoom;
            newcx = oldx / m_zoom;
            newcy = oldy / m_zoom;//计算新位置下以老大小为尺度的坐标

            m_imgX = newcx - oldcx + m_imgX;
            m_imgY = newcy - oldcy + m_imgY;
            //使坐标位置相同

            this.Invalidate();
        }

        /// <summary>
        /// A left click on a layer fixes the selection and stops hover updates; a click outside all
        /// layers releases it so hovering resumes.
        /// </summary>
        private void DynamicEdit_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                SetMouseRegion((int)(e.X / m_zoom - m_imgX), (int)(e.Y / m_zoom - m_imgY));
                if (mouseRegionOfHole != -1)
                {
                    highLight = true;
                }
                else
                {
                    highLight = false;
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// The menu only opens while a hole and layer are selected, which the two edit handlers
        /// rely on for their dataList indexes.
        /// </summary>
        void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            if (mouseRegionOfHole == -1 && mouseRegionOfLayer == -1)
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
                this.contextMenuStrip1.Enabled = true;
            }
        }

        private void 修改土层ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayerEditDlg dlg = new LayerEditDlg();
            dlg.Owner = this;
            dlg.InitList(dlg.dataGridView1);
            dlg.dataGridView1.Rows[0].Cells[1].Value = 
                dataList[mouseRegionOfHole * (m_layerCount + 2) + 2 + mouseRegionOfLayer][0];
            for (int i = 1; i < 9; i++)
            {
                dlg.dataGridView1.Rows[i].Cells[1].Value = string.Format("{0:F2}",
                    Convert.ToDouble(dataList[mouseRegionOfHole * (m_layerCount + 2) + 2 + mouseRegionOfLayer][i]));
            }
            dlg.ShowDialog();
            dlg.Dispose();
        }

        /// <summary>
        /// Fills the dialog from the first four fields of the selected hole's header line, line
        /// hole * (m_layerCount + 2) + 1, formatted to two decimals.
        /// </summary>
        private void 孔点信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HoleEditDlg dlg = new HoleEditDlg();
            dlg.Owner = this;
            dlg.holeElev.Text = string.Format("{0:F2}", 
                Convert.ToDouble(dataList[mouseRegionOfHole * (m_layerCount + 2) + 1][0]));
            dlg.waterElev.Text = string.Format("{0:F2}", 
                Convert.ToDouble(dataList[mouseRegionOfHole * (m_layerCount + 2) + 1][1]));
            dlg.hole_X.Text = string.Format("{0:F2}", 
                Convert.ToDouble(dataList[mouseRegionOfHole * (m_layerCount + 2) + 1][2]));
            dlg.hole_Y.Text = string.Format("{0:F2}",
                Convert.ToDouble(dataList[mouseRegionOfHole * (m_layerCount + 2) + 1][3]));
            dlg.ShowDialog();
            dlg.Dispose();
        }

        /// <summary>
        /// Rebuilds the boundary table from dataList, then the vertical range and horizontal layout
        /// that depend on it; must run before the first paint, since Paint indexes m_elevs.
        /// </summary>
        private void InitData()
        {
            m_elevs = new double[m_holeCount, m_layerCount + 1];
            for (int i = 0; i < m_holeCount; i++)
            {
                m_elevs[i, 0] = double.Parse(dataList[i * (m_layerCount + 2) + 1][0]);
                for (int j = 0; j < m_layerCount; j++)
                {
                    // Field 1 of each layer line is subtracted as a thickness: ground 12.5 with
                    // thicknesses 2.0 and 3.5 gives boundaries 12.5, 10.5 and 7.0.
                    m_elevs[i, j + 1] = m_elevs[i, j] - double.Parse(dataList[i * (m_layerCount + 2) + 2 + j][1]);
                }
            }
            SetTopAndBottom(m_elevs);
            SetWidthAndDistance();
        }

        /// <summary>
        /// Writes dataList back in the layout InitHoles and the index arithmetic expect: the counts
        /// line, then per hole the header line, the first 9 fields of each layer line, and a blank
        /// line. Fields are joined with single spaces on the first line and double spaces
        /// elsewhere; both read back to the same fields since empty entries are dropped on load.
        /// </summary>
        public void SaveData2File()
        {
            string path = AppDomain.CurrentDomain.BaseDirectory + "DynamicEditData.DE";
            StringWriter sw = new StringWriter();
            string str = "";
            for (int i = 0; i < dataList[0].Length; i++)
            {
                str = str + dataList[0][i] + " ";
            }
            sw.WriteLine(str);

            for (int i = 0; i < m_holeCount; i++)
            {
                str = "";
                for (int j = 0; j < dataList[i * (m_layerCount + 2) + 1].Length; j++)
                {
                    str = str + dataList[i * (m_layerCount + 2) + 1][j] + "  ";
                }
                sw.WriteLine(str);

                for (int j = 0; j < m_layerCount; j++)
                {
                    str = "";
                    for (int k = 0; k < 9; k++)
                    {
                        str = str + dataList[i * (m_layerCount + 2) + 2 + j][k] + "  ";
                    }
                    sw.WriteLine(str);
                }
                sw.WriteLine();
            }
            File.WriteAllText(path, sw.ToString(), Encoding.Default);
            sw.Dispose();
        }

        /// <summary>
        /// The using block closes the file before InitData parses the lines already held in
        /// dataList.
        /// </summary>
        private void DynamicEdit_Load(object sender, EventArgs e)
        {
            string path = AppDomain.CurrentDomain.BaseDirectory + "DynamicEditData.DE";
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None))
                InitHoles(fs);
            InitData();
        }

        /// <summary>
        /// Straight-line plan distance between the X and Y fields (2 and 3) of two neighbouring
        /// hole headers; holes at (0, 0) and (3, 4) are 5.00 apart.
        /// </summary>
        private double GetHoleDistance(int i)
        {
            double x1 = double.Parse(dataList[i * (m_layerCount + 2) + 1][2]);
            double y1 = double.Parse(dataList[i * (m_layerCount + 2) + 1][3]);
            double x2 = double.Parse(dataList[(i + 1) * (m_layerCount + 2) + 1][2]);
            double y2 = double.Parse(dataList[(i + 1) * (m_layerCount + 2) + 1][3]);
            double a = x1 - x2;
            double b = y1 - y2;
            return Math.Sqrt(a * a + b * b);     //钻孔与钻孔之间的水平距离
        }

        /// <summary>
        /// Returns the list itself rather than a copy, so edits through it are what RefreshData
        /// re-parses and SaveData2File writes.
        /// </summary>
        public List<string[]> GetList()
        {
            return dataList;
        }

        /// <summary>
        /// X is the hole index and Y the layer index, both -1 when nothing is selected.
        /// </summary>
        public Point GetSelectedLayer()
        {
            return new Point(mouseRegionOfHole, mouseRegionOfLayer);
        }

        public int GetHoleCount()
        {
            return m_holeCount;
        }

        public int GetLayerCount()
        {
            return m_layerCount;
        }

        /// <summary>
        /// Re-parses elevations after dataList changes; ReDrawData below only repaints without
        /// re-parsing.
        /// </summary>
        public void RefreshData()
        {
            InitData();
        }

        public void ReDrawData()
        {
            this.Invalidate();
        }
    }
}
