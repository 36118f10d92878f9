/*
 * Exercises FormSms's sending, number import, settings and customer tree against the database;
 * good sends are expected in an outbox text file beside the test binaries. WithForm sets the
 * culture and user, removes the outbox and deletes the 'smssend%' rows afterwards. Meanwhile a 100
 * ms timer records the text of every message box and answers it Yes. Send fills in the numbers and
 * content and calls the submit handler. Rows reads the stored results back as "mobile status user"
 * strings sorted by mobile.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Com.Belvolor.Tools;
using Com.Server.AppCode.DAO;
using Com.TELMEBEX;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.Forms.Sms;
using Com.TELMEBEX.Forms.SysParam;
using NPOI.HSSF.UserModel;
using Xunit;
using static Enterprise.Tests.StartTests;

namespace Enterprise.Tests
{
    public class SmsSendTests
    {
        static readonly string Outbox = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sms_outbox.txt");
        readonly DataOperator db = new DataOperator();


        // A shown FormSms whose message boxes are answered Yes (their texts kept); its test rows go.
        void WithForm(Action<FormSms, List<string>> test)
        {
            Program.SetCulture();
            PubShare.UserName = "admin";
            // Deleted first so that the existence and line count checked later come from this
            // test's sends only.
            File.Delete(Outbox);
            var shown = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    shown.Add(Field<string>(f, "msgbox_text"));
                    // Setting DialogResult closes a modal form and makes it return that result, so
                    // every prompt is answered Yes.
                    f.DialogResult = DialogResult.Yes;
                }
            };
            timer.Start();
            try
            {
                using (var form = new FormSms())
                {
                    form.Show();
                    test(form, shown);
                }
            }
            finally
            {
                // Disposing stops the timer, so it does not keep answering boxes during later
                // tests.
                timer.Dispose();
                db.ExecuteNonQuery("delete from SysSmsSend where FSmsContent like 'smssend%'");
            }
        }

        void Send(FormSms form, string numbers)
        {
            Field<TextBox>(form, "TxtReceiveMobileMulti").Text = numbers;
            Field<TextBox>(form, "txtSmsContent").Text = "smssend";
            Call(form, "BtnMultiSubmitClick");
        }

        /// <summary>
        /// A null FSmsUser becomes an empty string in the concatenation, so a failed number reads
        /// "1234 失败 " with a trailing space.
        /// </summary>
        string[] Rows() => db.ExecuteDataTable("select FSmsMobile, FStatus, FSmsUser from SysSmsSend where FSmsContent = 'smssend' order by FSmsMobile")
            .Rows.Cast<System.Data.DataRow>().Select(r => r[0] + " " + r[1] + " " + r[2]).ToArray();

        [Fact]
        public void SendRecordsEachNumberAndWritesTheGoodOnesToTheOutbox()
        {
            WithForm((form, shown) =>
            {
                // The numbers are split on a full-width comma and a line break. The short 1234 is
                // stored as failed with no user, and the other two are stored as sent with their
                // customer. Only those two reach the outbox, with the enterprise name appended to
                // the content.
                Send(form, "13800138001，13900139002\r\n1234");
                Assert.Equal(new[] { "1234 失败 ", "13800138001 成功 张伟", "13900139002 成功 李娜" }, Rows());
                string[] outbox = File.ReadAllLines(Outbox);
                Assert.Equal(2, outbox.Length);
                Assert.EndsWith("13900139002\tsmssend【示例企业】", outbox[1]);
                Assert.Equal("短信发送完成：成功2条，失败1条", Field<Label>(form, "lblMsg").Text);
            });
        }

        [Fact]
        public void BlacklistedOrUnsubscribedNumbersAndACheckErrorSendNothing()
        {
            WithForm((form, shown) =>
            {
                Send(form, "13800138001\n13300133006");
                Send(form, "13800138001;13100131007");
                // Only the texts starting with a line break are filter notices; each batch gives
                // one, naming the blocked number.
                Assert.Equal(new[] { "\n客户[13300133006]黑名单过滤!", "\n客户[13100131007]退订信息过滤!" }, shown.Where(m => m.StartsWith("\n")));
                // Renaming the blacklist table makes the check fail, and the finally block renames
                // it back so later tests find it.
                db.ExecuteNonQuery("rename table SmsBlackList to SmsBlackListOff");
                try { Send(form, "13800138001"); }
                finally { db.ExecuteNonQuery("rename table SmsBlackListOff to SmsBlackList"); }
                Assert.StartsWith("短信发送错误：", Field<Label>(form, "lblMsg").Text);
                Assert.True(Field<Button>(form, "BtnMultiSubmit").Enabled);
                // After all three sends no row is stored and no outbox exists. A batch with one
                // blocked number sends nothing, not even its good number.
                Assert.Empty(Rows());
                Assert.False(File.Exists(Outbox));
            });
        }

        [Fact]
        public void ImportReadsTxtCsvAndXlsAndFillsTheNumbersEachTime()
        {
            string dir = Path.Combine(Path.GetTempPath(), "smsimport");
            Directory.CreateDirectory(dir);
            // The txt file has a non-number line and a number padded with spaces. The csv has a
            // header row and a name column, and the xls has a header, a numeric cell and a text
            // cell.
            File.WriteAllLines(Path.Combine(dir, "a.txt"), new[] { "13800138001", "abc", " 13900139002 " });
            File.WriteAllLines(Path.Combine(dir, "a.csv"), new[] { "手机,姓名", "13800138001,张伟", "13900139002,李娜" });
            var book = new HSSFWorkbook();
            var sheet = book.CreateSheet("s");
            sheet.CreateRow(0).CreateCell(0).SetCellValue("手机");
            // Stored as a double, so the import must turn a numeric cell back into the plain
            // eleven digits.
            sheet.CreateRow(1).CreateCell(0).SetCellValue(13800138001d);
            sheet.CreateRow(2).CreateCell(0).SetCellValue("13900139002");
            using (var stream = File.Create(Path.Combine(dir, "a.xls")))
                book.Write(stream);

            WithForm((form, shown) =>
            {
                var numbers = Field<TextBox>(form, "TxtReceiveMobileMulti");
                foreach (string ext in new[] { "txt", "csv", "xls" })
                {
                    // Reset before each round; the imported numbers are expected after the
                    // existing one, comma-separated and without the bad line.
                    numbers.Text = "13700137003";
                    Call(form, "BtnMobileFileClick");
                    Form file = Application.OpenForms.Cast<Form>().Single(f => f.Name == "sms.file");
                    Call(file, "LoadMobileFile", Path.Combine(dir, "a." + ext));
                    Call(file, "BtnImportClick");
                    // The import button is expected to close and dispose the file form.
                    Assert.True(file.IsDisposed);
                    Assert.Equal("13700137003,13800138001,13900139002", numbers.Text);
                }
            });
            Directory.Delete(dir, true);
        }

        [Fact]
        public void SavedSettingsAreReadBackAndSignTheNextSend()
        {
            // The current values are kept so the finally block can write them back to SysParam.
            string[] old = { UserVar.GetSmsParam("FEnterpriseName"), UserVar.GetSmsParam("SmsNumberLimit") };
            try
            {
                using (var set = new FormSmsSet())
                {
                    set.Controls["txtFEnterpriseName"].Text = "测试企业";
                    set.Controls["txtSmsNumberLimit"].Text = "2";
                    Call(set, "BtnSaveClick");
                }
                // After saving, the limit and the enterprise name used in the message text are
                // read back from the stored settings.
                Assert.Equal(2, UserVar.SmsNumberLimit);
                Assert.Equal("x【测试企业】", Tools.GetSmsContent("x"));
            }
            finally
            {
                db.ExecuteNonQuery("update SysParam set PARAMVALUE = @p0 where PARAMGROUP = 'sms' and PARAMNAME = 'FEnterpriseName'", old[0]);
                db.ExecuteNonQuery("update SysParam set PARAMVALUE = @p0 where PARAMGROUP = 'sms' and PARAMNAME = 'SmsNumberLimit'", old[1]);
            }
        }

        [Fact]
        public void TickedCustomersFillTheNumbersAndAPickedOneIsTheCurrentWork()
        {
            WithForm((form, shown) =>
            {
                var tree = Field<TreeView>(form, "tvCustomer");
                // Three levels below the root is the first category. The test ticks its second
                // customer and the first customer of the next category.
                TreeNode important = tree.Nodes[0].Nodes[0].Nodes[0];
                Assert.Equal(new[] { "华东贸易有限公司", "北方机械厂" }, important.Nodes.Cast<TreeNode>().Select(n => n.Text));
                tree.Nodes[0].Nodes[0].Nodes[1].Nodes[0].Checked = true;
                important.Nodes[1].Checked = true;
                Assert.Equal("13700137003,13900139002", Field<TextBox>(form, "TxtReceiveMobileMulti").Text);
                important.Nodes[1].Checked = false;
                Assert.Equal("13700137003", Field<TextBox>(form, "TxtReceiveMobileMulti").Text);

                // Selecting a customer node sets the current work to its id and to the name of its
                // category.
                tree.SelectedNode = important.Nodes[1];
                Assert.Equal("2", UserVar.CurrentWorkId);
                Assert.Equal("重要客户", UserVar.CurrentWorkName);
            });
        }

        [Fact]
        public void OwnLogShowsTheSendersRowsAndOpensTheCustomerOfOne()
        {
            WithForm((form, shown) =>
            {
                foreach (string sender in new[] { "smslog", "other" })
                    db.ExecuteNonQuery("insert into SysSmsSend (FSmsTime, FSmsMobile, FSmsContent, FSmsName) values (now(), '13900139002', 'smssend log', @p0)", sender);
                Field<TextBox>(form, "TboxSmsName").Text = "smslog";
                Call(form, "LblSearchClick");
                var dgv = Field<DataGridView>(form, "dgvMyCustomer");
                Assert.Equal(new[] { "smslog" }, dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["FSmsName"].Value.ToString()));
                dgv.CurrentCell = dgv.Rows[0].Cells["FSmsMobile"];
                Call(form, "BtnSelect2LinkClicked", Field<LinkLabel>(form, "BtnSelect2"), null);
                using (Form info = Application.OpenForms.Cast<Form>().Single(f => f.Name == "sms.database"))
                    Assert.Equal("北方机械厂", info.Controls["txtUnitName"].Text);
            });
        }
    }
}
