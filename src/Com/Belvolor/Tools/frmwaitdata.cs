using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Com.Server.AppCode.DAO;

namespace Com.Belvolor.Tools
{
    /// <summary>
    /// The data window: the rows of the table that an XmlParam's Attribute node names.
    /// </summary>
    public static class frmwaitdata
    {
        /// <summary>
        /// Opens a window named formName with the rows of the Attribute's tabname (ordered by its
        /// ids field, narrowed by its wheresql when given). Mode 3 shows them read-only.
        /// </summary>
        public static void show(string xmlParam, int mode, string caption, string formName)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlParam);
            XmlElement attr = (XmlElement)doc.SelectSingleNode("Param/Attribute");
            string sql = "select * from " + attr.GetAttribute("tabname");
            if (attr.GetAttribute("wheresql") != "")
                sql += " where " + attr.GetAttribute("wheresql");
            if (attr.GetAttribute("ids") != "")
                sql += " order by " + attr.GetAttribute("ids");

            DataGridView dgv = new DataGridView();
            dgv.Dock = DockStyle.Fill;
            dgv.AllowUserToAddRows = false;
            dgv.ReadOnly = mode == 3;
            dgv.DataSource = new DataOperator().ExecuteDataTable(sql);
            Form form = new Form();
            form.Name = formName;
            form.Text = caption == "" ? attr.GetAttribute("form") : caption;
            form.ClientSize = new Size(700, 400);
            form.Controls.Add(dgv);
            form.Show();
        }
    }
}
