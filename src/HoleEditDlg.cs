using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenteRa
{
    public partial class HoleEditDlg : FormBase
    {
        public HoleEditDlg()
        {
            InitializeComponent();
        }

        private void 确定Button_Click(object sender, EventArgs e)
        {
            // Fields 0-3 of a hole's info line, in file order, each with its label.
            TextBox[] boxes = { holeElev, waterElev, hole_X, hole_Y };
            Label[] labels = { label1, label2, label3, label4 };
            double[] values = new double[boxes.Length];
            for (int i = 0; i < boxes.Length; i++)
            {
                try
                {
                    GetControlTextToDouble(boxes[i].Name, ref values[i]);
                }
                catch (FormatException)
                {
                    MessageBox.Show(labels[i].Text + "必须为数字", "孔点信息");
                    return;
                }
            }

            // The selected hole's info line, indexed as 孔点信息ToolStripMenuItem_Click reads it.
            DynamicEdit owner = (DynamicEdit)this.Owner;
            Point selected = owner.GetSelectedLayer();
            string[] line = owner.GetList()[selected.X * (owner.GetLayerCount() + 2) + 1];
            for (int i = 0; i < boxes.Length; i++)
            {
                line[i] = values[i].ToString();
            }
            owner.SaveData2File();
            owner.RefreshData();
            owner.ReDrawData();
            this.Close();
        }
    }
}
