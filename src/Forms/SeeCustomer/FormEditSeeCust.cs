using System;
using System.Windows.Forms;
using System.Data.SQLite;

using GemBox.ExcelLite;

using Com.KHERP.Class;
using Com.KHERP.Class.Java;
using Com.KHERP.Class.JIDU;
using Com.Mirolix.Class;
using Com.KHERP.TabControlEx;
using Com.Mirolix.SMS;
using Com.DataBase;
using Com.DataSearch.PL;
using Com.ReturnBill.PL;
using Com.CustomerInput.PL;
using Com.SaleRecord.PL;
using Com.DataSearch.BLL;
using Com.ReturnBill.BLL;
using Com.CustomerInput.BLL;
using Com.SaleRecord.BLL;
using Com.UsersManage.PL;
using Com.UsersManage.BLL;
using Com.TELMEBEX.Forms;
using Com.APP.EmpTask;

namespace Com.TELMEBEX.Forms.SeeCustomer
{
    /// <summary>
    /// Form for editing one visit record.
    /// </summary>
    public class FormEditSeeCust : Form
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Button button1;
        private Label label2;
        private TextBox textBox1;
        private GroupBox groupBox1;
        private Panel panel1;

        public FormEditSeeCust()
        {
            InitializeComponent();
        }
        //---------------------------------------------------------------
        void FormEditSeeCustLoad(object sender, EventArgs e)
        {
        }
        //---------------------------------------------------------------
        void Button1Click(object sender, EventArgs e)
        {
        }
        //---------------------------------------------------------------
        void TextBox1KeyDown(object sender, KeyEventArgs e)
        {
        }
        //---------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, never from the
            // finalizer.
            if (disposing)
            {
                // components stays null when nothing was ever added to it.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs in both paths so the form's window handle is always released.
            base.Dispose(disposing);
        }
        void InitializeComponent()
        {
        }
    }
}
