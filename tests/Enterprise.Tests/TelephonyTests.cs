/*
 * Tests drive MainForm end to end against the real database, seeding CustomerPhone rows whose
 * numbers share the prefix 010000004 and deleting them by that prefix in finally blocks. The first
 * test rings the configured listen port through a stub and pumps the UI loop until a form opens.
 * The second test checks the date-range call list. The third test calls through a stub gateway,
 * then stops it and renames thecall.txt to reach the failure messages. Message boxes are read and
 * closed by a timer.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Com.Server.AppCode.DAO;
using Com.TELMEBEX;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.Forms;
using Com.TELMEBEX.Forms.Customer;
using Xunit;
using static Enterprise.Tests.StartTests;

namespace Enterprise.Tests
{
    public class TelephonyTests
    {
        private readonly DataOperator db = new DataOperator();

        /// <summary>
        /// xUnit builds a new instance for each test, so the culture and user name are set again
        /// before every test.
        /// </summary>
        public TelephonyTests()
        {
            Program.SetCulture();
            PubShare.UserName = "admin";
        }

        private void Insert(string phone, object contactId, int customerId, string date)
        {
            db.ExecuteNonQuery("insert into CustomerPhone (Telephone, ContactId, CustomerId, CustomerDate) values (@p0, @p1, @p2, @p3)", phone, contactId, customerId, date);
        }

        [Fact]
        public void IncomingNumberOpensTheContactOrTheCustomerPhoneForm()
        {
            Insert("01000000401", 2, 2, "2001-01-01");
            try
            {
                using (var main = new MainForm())
                {
                    main.Show();
                    Stubs.Program.Ring("01000000401", int.Parse(ConfigurationManager.AppSettings["CallListenPort"]));
                    // The ring arrives asynchronously and the form opens only when the message
                    // loop runs, so this pumps at most 100 times 50 ms, about five seconds.
                    for (int i = 0; i < 100 && main.OwnedForms.Length == 0; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(50);
                    }
                    var contact = Assert.IsType<FormContactsOri>(Assert.Single(main.OwnedForms));
                    Assert.Equal("李娜", Field<TextBox>(contact, "txtName").Text);
                    // The row was seeded with 2001-01-01, so a date of today shows that answering
                    // the call updated it.
                    Assert.Equal(DateTime.Today, Convert.ToDateTime(db.ExecuteScalar("select CustomerDate from CustomerPhone where Telephone = '01000000401'")));
                    // This number is not seeded here, so it must already exist with customer 3.
                    // OwnedForms indexes follow the order in which forms opened.
                    main.ShowFormShow("02087654321");
                    var known = Assert.IsType<FormCustomerPhoneOri>(main.OwnedForms[1]);
                    Assert.Equal(3, Field<ComboBox>(known, "cmbCustomer").SelectedValue);
                    main.ShowFormShow("01000000402");
                    var phone = Assert.IsType<FormCustomerPhoneOri>(main.OwnedForms[2]);
                    Assert.Equal("01000000402", Field<TextBox>(phone, "txtTelephone").Text);
                    // A number with no row opens the form with the number filled in and no
                    // customer chosen. Choosing customer 2 and saving must insert the row.
                    Assert.Equal(-1, Field<ComboBox>(phone, "cmbCustomer").SelectedIndex);
                    Field<ComboBox>(phone, "cmbCustomer").SelectedValue = 2;
                    Call(phone, "BtnSaveClick");
                    Assert.Equal(2, db.ExecuteScalar("select CustomerId from CustomerPhone where Telephone = '01000000402'"));
                    main.Close();
                }
            }
            finally
            {
                db.ExecuteNonQuery("delete from CustomerPhone where Telephone like '010000004%'");
            }
        }

        [Fact]
        public void CallListHoldsExactlyTheRowsOfTheChosenDates()
        {
            // The rows fall on both ends of the chosen February range and on the day after it, so
            // the list must hold exactly 411 then 412.
            Insert("01000000411", null, 1, "2001-02-01");
            Insert("01000000412", 1, 1, "2001-02-28");
            Insert("01000000413", null, 3, "2001-03-01");
            try
            {
                using (var main = new MainForm())
                {
                    main.Show();
                    Field<DateTimePicker>(main, "DateBegin").Value = new DateTime(2001, 2, 1);
                    Field<DateTimePicker>(main, "DateEnd").Value = new DateTime(2001, 2, 28);
                    Field<Button>(main, "SelectDate").PerformClick();
                    var list = Assert.IsType<FormCustomerPhoneList>(Assert.Single(main.OwnedForms));
                    var rows = Field<DataGridView>(list, "dgvPhone").Rows.Cast<DataGridViewRow>();
                    Assert.Equal(new[] { "01000000411", "01000000412" }, rows.Select(r => r.Cells["电话"].Value.ToString()));
                    main.Close();
                }
            }
            finally
            {
                db.ExecuteNonQuery("delete from CustomerPhone where Telephone like '010000004%'");
            }
        }

        /// <summary>
        /// Runs act, closing the message box it shows from a timer; returns the box's text.
        /// </summary>
        private static string MessageOf(Action act)
        {
            string text = null;
            // A WinForms timer ticks on the UI thread, so it still fires while the modal box runs
            // its own loop inside act.
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList takes a copy before Close changes OpenForms. The text comes from the
                    // private field msgbox_text; if several boxes are open the last one's text
                    // wins, and null is returned if none appeared.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                        box.Close();
                    }
                };
                timer.Start();
                act();
            }
            return text;
        }

        [Fact]
        public void CallReachesTheGatewayElseShowsTheCodesMessage()
        {
            var log = new StringWriter();
            // The stub gateway is stopped in finally, so the later calls find no gateway.
            var gateway = Stubs.Program.Serve(9300, log);
            using (var main = new MainForm())
            {
                main.ClickCallPhone = "13800138001";
                try
                {
                    main.Call("8001");
                }
                finally
                {
                    gateway.Stop();
                }
                Assert.Contains(" client " + Com.NetTools.ClientId + " user 8001 calls 13800138001: accepted", log.ToString());
                Assert.Equal("请连接语音网关!", MessageOf(() => main.Call("8001")));
                // Renaming the config file makes its lookup fail; the finally block restores it
                // even if the assertion throws.
                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "thecall.txt");
                File.Move(file, file + ".bak");
                try
                {
                    Assert.StartsWith("未找到软交换服务器配置", MessageOf(() => main.Call("8001")));
                }
                finally
                {
                    File.Move(file + ".bak", file);
                }
            }
        }
    }
}
