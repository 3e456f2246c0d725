using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenteRa
{
    public partial class LayerEditDlg : FormBase
    {
        public LayerEditDlg()
        {
            InitializeComponent();
        }

        public void InitList(DataGridView dgv)
        {
            // One row per field of a layer line, in file order; field 1 is the thickness that
            // InitData reads.
            string[] names = { "土层名称", "层厚(m)", "重度(kN/m³)", "黏聚力(kPa)", "内摩擦角(°)",
                "压缩模量(MPa)", "承载力特征值(kPa)", "剪切波速(m/s)", "泊松比" };
            dgv.Columns.Add("name", "项目");
            dgv.Columns.Add("value", "数值");
            dgv.Columns[0].ReadOnly = true;
            dgv.Columns[0].Width = 140;
            dgv.Columns[1].Width = 140;
            foreach (string name in names)
            {
                dgv.Rows.Add(name, "");
            }
        }

        private void 确定Button_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            string[] values = new string[9];
            for (int i = 0; i < values.Length; i++)
            {
                object cell = dataGridView1.Rows[i].Cells[1].Value;
                values[i] = cell == null ? "" : cell.ToString().Trim();
                double d;
                // The file separates fields by spaces, so a name that holds one would shift the
                // fields of its line when the file is read again.
                if (values[i] == "" || (i == 0 && values[i].Contains(" ")) || (i > 0 && !double.TryParse(values[i], out d)))
                {
                    MessageBox.Show(dataGridView1.Rows[i].Cells[0].Value + (i == 0 ? "不能为空或含空格" : "必须为数字"), "修改土层");
                    return;
                }
            }

            // The selected layer's line, indexed as 修改土层ToolStripMenuItem_Click reads it.
            DynamicEdit owner = (DynamicEdit)this.Owner;
            Point selected = owner.GetSelectedLayer();
            string[] line = owner.GetList()[selected.X * (owner.GetLayerCount() + 2) + 2 + selected.Y];
            for (int i = 0; i < values.Length; i++)
            {
                line[i] = values[i];
            }
            owner.SaveData2File();
            owner.RefreshData();
            owner.ReDrawData();
            this.Close();
        }
    }
}
