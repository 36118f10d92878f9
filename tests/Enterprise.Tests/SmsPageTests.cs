/*
 * Drives the SMS record page and the sample-dividing window through their private controls and
 * handlers against a live database, creating and removing the rows each test needs. WithPage seeds
 * four SysSmsSend rows tagged 'smstest', builds a UCSms inside a shown host form and deletes the
 * tagged rows in a finally block. WithDivide clears the XsSamplePayGlMx details and resets
 * XsSamplePayGl before and after each test, and logs in before the window is created. Controls and
 * handlers are reached with Field and Call from StartTests. Modal dialogs are answered by Windows
 * Forms timers, which tick on the UI thread while a handler waits for its dialog to close. One
 * test calls GetTableBySqlcommand directly to check which payloads it runs.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Com.Belvolor.Database;
using Com.Belvolor.Tools;
using Com.Server.AppCode.DAO;
using Com.TELMEBEX;
using Com.TELMEBEX.Forms.Sms;
using Com.XmlBll;
using NPOI.HSSF.UserModel;
using Xunit;
using static Enterprise.Tests.StartTests;

namespace Enterprise.Tests
{
    public class SmsPageTests
    {

        /// <summary>
        /// Returns null when no open form has that Name, which the tests use to check that a form
        /// did not open.
        /// </summary>
        private static Form OpenForm(string name)
        {
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == name);
        }

        /// <summary>
        /// A page hosted in a shown form, with four records of its own in February 2001 (the
        /// 3rd outside the range the tests query, 1st to 3rd exclusive).
        /// </summary>
        private static void WithPage(Action<UCSms, DataOperator> test)
        {
            Program.SetCulture();
            var db = new DataOperator();
            // Clears tagged rows left by a run that never reached its finally block, so the page
            // sees exactly the four rows inserted next.
            db.ExecuteNonQuery("delete from SysSmsSend where FSmsContent = 'smstest'");
            // Each entry is "time|mobile", split into @p0 and @p1. With the 3rd as the exclusive
            // end, the 23:59 row on the 2nd counts and the 00:00 row on the 3rd does not.
            foreach (var row in new[] { "2001-02-01 08:00:00|13800138001", "2001-02-02 23:59:00|13900139002", "2001-02-02 12:00:00|13999999999", "2001-02-03 00:00:00|13700137003" })
                db.ExecuteNonQuery("insert into SysSmsSend (FSmsTime, FSmsMobile, FSmsContent) values (@p0, @p1, 'smstest')", row.Split('|'));
            using (var host = new Form())
            {
                var page = new UCSms();
                host.Controls.Add(page);
                // Showing the host creates the page's window handles before the test reads or
                // clicks its controls.
                host.Show();
                // The delete runs even when an assertion throws, so a failed test leaves no
                // 'smstest' rows behind.
                try { test(page, db); }
                finally { db.ExecuteNonQuery("delete from SysSmsSend where FSmsContent = 'smstest'"); }
            }
        }

        private static string[] Mobiles(DataGridView dgv)
        {
            return dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["FSmsMobile"].Value.ToString()).OrderBy(m => m).ToArray();
        }

        [Fact]
        public void CalendarPickQueriesExactlyTheRangeAndCanBeShownAgain()
        {
            WithPage((page, db) =>
            {
                var dgv = Field<DataGridView>(page, "dgvSms");
                Field<MonthCalendar>(page, "calendarBegin").SetDate(new DateTime(2001, 2, 1));
                Field<MonthCalendar>(page, "calendarEnd").SetDate(new DateTime(2001, 2, 2));
                // The handler is called by hand with null sender and arguments, as if the mouse
                // had been released on the end calendar.
                Call(page, "CalendarEndMouseUp", null, null);
                // The text box holds the day after the picked end, so the whole of the 2nd is
                // queried.
                Assert.Equal("2001-02-03", Field<TextBox>(page, "txtDateEnd").Text);
                Assert.Equal(new[] { "13800138001", "13900139002", "13999999999" }, Mobiles(dgv));
                // A repeated query must keep the nine-column layout and FSmsTime's localized
                // header.
                Call(page, "BtnFoundClick", null, null);
                Assert.Equal(9, dgv.Columns.Count);
                Assert.Equal("发送时间", dgv.Columns["FSmsTime"].HeaderText);

                var calendar = Field<MonthCalendar>(page, "calendarEnd");
                Assert.False(calendar.Visible);
                Call(page, "CalendarEndMouseDoubleClick", null, null);
                Assert.True(calendar.Visible);
            });
        }

        [Fact]
        public void ExportWritesTheHeadersAndTheRowsTheQueryShows()
        {
            WithPage((page, db) =>
            {
                string file = Path.Combine(Path.GetTempPath(), "smstest-export.xls");
                File.Delete(file);
                Field<TextBox>(page, "txtDateBegin").Text = "2001-02-01";
                Field<TextBox>(page, "txtDateEnd").Text = "2001-02-03";
                // BtnExportClick waits on a modal save dialog. The timer ticks inside the dialog's
                // message loop and stops itself so it acts once. It then types the path into the
                // combo box showing the default name and accepts.
                var timer = new Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    Form dialog = Application.OpenForms.Cast<Form>().Last();
                    dialog.Controls.OfType<ComboBox>().First(c => c.Text == "短信导出.xls").Text = file;
                    dialog.AcceptButton.PerformClick();
                };
                timer.Start();
                Call(page, "BtnExportClick", null, null);

                using (var stream = File.OpenRead(file))
                {
                    var sheet = new HSSFWorkbook(stream).GetSheet("短信导出");
                    Assert.Equal(new[] { "发送时间", "接收号码", "发送方式", "接收人", "内容", "发送账号", "用户名称" },
                        sheet.GetRow(0).Cells.Select(c => c.StringCellValue));
                    // LastRowNum is zero-based, so 3 means the header in row 0 plus one row per
                    // record in range; the mobile is in column 1.
                    Assert.Equal(3, sheet.LastRowNum);
                    Assert.Equal(new[] { "13800138001", "13900139002", "13999999999" },
                        Enumerable.Range(1, 3).Select(r => sheet.GetRow(r).GetCell(1).StringCellValue).OrderBy(m => m));
                }
                File.Delete(file);
            });
        }

        [Fact]
        public void TickedRecordsGoToTheWaybillWithTheirCustomers()
        {
            WithPage((page, db) =>
            {
                Field<TextBox>(page, "txtDateBegin").Text = "2001-02-01";
                Field<TextBox>(page, "txtDateEnd").Text = "2001-02-03";
                Call(page, "BtnFoundClick", null, null);
                Call(page, "BtnFilterClick", null, null);
                // Column-1 clicks tick rows 0 to 2, and the repeated click on row 2 unticks it,
                // leaving two ticked records for the download.
                for (int i = 0; i < 3; i++)
                    Call(page, "DgvSmsCellClick", null, new DataGridViewCellEventArgs(1, i));
                Call(page, "DgvSmsCellClick", null, new DataGridViewCellEventArgs(1, 2));
                Call(page, "BtnDownloadClick", null, null);
                // Disposing the FormKdmc that the download opened keeps the second round's
                // OpenForm from finding it.
                using (Form kdmc = OpenForm("FormKdmc"))
                {
                    // The placeholder new row is skipped; each receiver reads as name, mobile and
                    // address joined by spaces.
                    var receivers = Field<DataGridView>(kdmc, "dgvReceiver").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                        .Select(r => r.Cells[0].Value + " " + r.Cells[1].Value + " " + r.Cells[2].Value).OrderBy(r => r);
                    Assert.Equal(new[] { "张伟 13800138001 上海市浦东新区世纪大道100号", "李娜 13900139002 天津市河西区友谊路20号" }, receivers);
                    Assert.Equal(UserVar.UserName, Field<TextBox>(kdmc, "txtSender").Text);
                }

                // A second round: one 选择 column, whose boxes show the clicks.
                Call(page, "BtnFoundClick", null, null);
                Call(page, "BtnFilterClick", null, null);
                Call(page, "DgvSmsCellClick", null, new DataGridViewCellEventArgs(1, 1));
                var dgv = Field<DataGridView>(page, "dgvSms");
                // A second filter must not add another FSelect column, and the earlier ticks must
                // be gone: only row 1, just clicked, is true.
                Assert.Single(dgv.Columns.Cast<DataGridViewColumn>(), c => c.DataPropertyName == "FSelect");
                Assert.Equal(new object[] { false, true, false }, dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["FSelect"].Value));
                Call(page, "BtnDownloadClick", null, null);
                using (Form kdmc = OpenForm("FormKdmc"))
                    Assert.Equal(new object[] { "13900139002" }, Field<DataGridView>(kdmc, "dgvReceiver").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[1].Value));
            });
        }

        [Fact]
        public void LinksOpenTheCustomerFormsOfTheCategoryAndOfTheRecord()
        {
            WithPage((page, db) =>
            {
                var tree = Field<TreeView>(page, "tvMenu");
                Assert.Equal(new[] { "重要客户", "普通客户", "潜在客户" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Category is set in the initializer before Show, so the form loads that
                // category's customers.
                using (var cst = new FormSmsCst { Category = tree.Nodes[0].Text })
                {
                    cst.Show();
                    Assert.Equal(new[] { "13800138001", "13900139002" },
                        Field<DataGridView>(cst, "dgvCustomer").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Mobile"].Value.ToString()));
                }

                Field<TextBox>(page, "txtDateBegin").Text = "2001-02-02";
                Field<TextBox>(page, "txtDateEnd").Text = "2001-02-03";
                Call(page, "BtnFoundClick", null, null);
                var dgv = Field<DataGridView>(page, "dgvSms");
                foreach (int row in new[] { 0, 1 })
                {
                    // The link handler reads the grid's current cell, so setting it chooses the
                    // record whose customer form opens.
                    dgv.CurrentCell = dgv.Rows[row].Cells["FSmsMobile"];
                    Call(page, "LnkDatabaseLinkClicked", null, null);
                    using (Form info = OpenForm("sms.database"))
                        Assert.Equal(dgv.CurrentCell.Value.ToString() == "13900139002" ? "北方机械厂" : "", info.Controls["txtUnitName"].Text);
                }
            });
        }

        [Fact]
        public void QueryRoundTripRunsTheSelectAndRefusesWhatDoesNotDecrypt()
        {
            var manager = new DataManager().NewSysBllDataManager();
            var xmlParam = new XmlParam();
            xmlParam.getSelectSqlNode("select 40 + 2 as n");
            // The select travels as XmlParam XML encrypted with Tools.DESEncrypt, and the second
            // argument names the returned table. Getting 40 + 2 back as 42 shows the database ran
            // it; Convert.ToInt64 accepts whichever integer type the driver returns.
            DataTable dt = manager.GetTableBySqlcommand(Tools.DESEncrypt(xmlParam.xml), "SysSmsSend");
            Assert.Equal("SysSmsSend", dt.TableName);
            Assert.Equal(42L, Convert.ToInt64(dt.Rows[0]["n"]));

            // Each of these must give null rather than throw: plain XML, ciphertext missing its
            // first four characters, an encrypted non-XML string, and an encrypted XmlParam with
            // no select set.
            Assert.Null(manager.GetTableBySqlcommand(xmlParam.xml, "SysSmsSend"));
            Assert.Null(manager.GetTableBySqlcommand(Tools.DESEncrypt(xmlParam.xml).Substring(4), "SysSmsSend"));
            Assert.Null(manager.GetTableBySqlcommand(Tools.DESEncrypt("select 1"), "SysSmsSend"));
            Assert.Null(manager.GetTableBySqlcommand(Tools.DESEncrypt(new XmlParam().xml), "SysSmsSend"));
        }

        /// <summary>
        /// Runs the action while closing each message box it shows; gives how many it showed.
        /// </summary>
        private static int CloseMessages(Action action)
        {
            int shown = 0;
            // The timer ticks only while the action pumps messages, as a shown message box does.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // ToList copies the list first, because closing a form changes
                // Application.OpenForms during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    shown++;
                    box.Close();
                }
            };
            timer.Start();
            action();
            timer.Stop();
            return shown;
        }

        private static void WithDivide(Action<FormDivide, DataOperator> test)
        {
            var db = new DataOperator();
            // Removes every detail row and clears FCZJE and FCreateComputer on every XsSamplePayGl
            // row, both before and after each test.
            Action clean = () =>
            {
                db.ExecuteNonQuery("delete from XsSamplePayGlMx");
                db.ExecuteNonQuery("update XsSamplePayGl set FCZJE = 0, FCreateComputer = ''");
            };
            clean();
            Program.Login();
            try
            {
                using (var divide = new FormDivide())
                {
                    divide.Show();
                    test(divide, db);
                }
            }
            finally
            {
                // A save opens the XsSamplePayGl form, and disposing it keeps it out of later
                // tests. When no form opened, using on null does nothing.
                using (OpenForm("XsSamplePayGl")) { }
                clean();
            }
        }

        [Fact]
        public void DivideLoadsTheSamplesAndTheCustomers()
        {
            WithDivide((divide, db) =>
            {
                Assert.Equal(new[] { "1", "2", "3", "4", "5" },
                    Field<DataGridView>(divide, "dgvDivide").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["FSourceID"].Value.ToString()));
                var users = Field<DataGridView>(divide, "dgvUser");
                Assert.Equal("FCustomerId", users.Columns[0].Name);
                // The cast unboxes, so count(*) must come back as a long.
                Assert.Equal((long)db.ExecuteScalar("select count(*) from Customer"), users.Rows.Count);
            });
        }

        [Fact]
        public void SavingCountsForTwoCustomersStoresBothAndReopensWithThem()
        {
            WithDivide((divide, db) =>
            {
                var users = Field<DataGridView>(divide, "dgvUser");
                // Row 1 is selected without a click on its content.
                users.CurrentCell = users.Rows[0].Cells[1];
                // The content click on row 0 is called with the grid as sender. Rows 0 and 1 are
                // then both selected, which picks two customers.
                Call(divide, "DgvUserCellContentClick", users, new DataGridViewCellEventArgs(1, 0));
                users.Rows[0].Selected = users.Rows[1].Selected = true;
                Field<DiaoduScript>(divide, "diaodu").SampleDt.Columns.Add("21").Caption = "华东省区";
                Field<TextBox>(divide, "txtCount").Text = "3";
                Field<TextBox>(divide, "txtAmount").Text = "12.5";
                Assert.Equal(1, CloseMessages(() => Call(divide, "BtnSaveClick", null, null)));

                // Each detail row reads "FSourceID FCustomerId FCount"; both rows carry the count
                // 3 typed into txtCount.
                Assert.Equal(new[] { "1 1 3", "2 2 3" }, db.ExecuteDataTable("select concat(FSourceID, ' ', FCustomerId, ' ', FCount) r from XsSamplePayGlMx order by FSourceID")
                    .Rows.Cast<DataRow>().Select(r => r[0].ToString()));
                // The amount and this machine's name land on two XsSamplePayGl rows. The form the
                // save opened shows both, with FCZJE formatted to two decimals.
                Assert.Equal(2L, (long)db.ExecuteScalar("select count(*) from XsSamplePayGl where FCZJE = 12.5 and FCreateComputer = @p0", Environment.MachineName));
                Assert.Equal(2, OpenForm("XsSamplePayGl").Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>()
                    .Count(r => r.Cells["FCZJE"].Value.ToString() == "12.50"));
                // A fresh window reads the stored division back. Assert.Equal compares 3 as a
                // boxed Int32, so the cell must hold an int.
                using (var reopened = new FormDivide())
                {
                    reopened.Show();
                    DataTable dt = Field<DiaoduScript>(reopened, "diaodu").SampleDt;
                    Assert.Equal("北方机械厂", dt.Columns["2"].Caption);
                    Assert.Equal(3, dt.Select("FSourceID = '2'")[0]["2"]);
                }
            });
        }

        [Fact]
        public void SavingWithNoCustomerPickedShowsTheMessageAndStoresNothing()
        {
            WithDivide((divide, db) =>
            {
                // With no customer picked, the save shows one message, stores no details and opens
                // no XsSamplePayGl form.
                Assert.Equal(1, CloseMessages(() => Call(divide, "BtnSaveClick", null, null)));
                Assert.Equal(0L, (long)db.ExecuteScalar("select count(*) from XsSamplePayGlMx"));
                Assert.Null(OpenForm("XsSamplePayGl"));
            });
        }
    }
}
