/*
 * Drives the add-patch list, the patch window, the field editor and the spreadsheet import by
 * calling their private handlers, then checks the results against AddPatch and SysParam rows read
 * through DataOperator. Watch<T> starts a 100 ms Windows Forms timer that keeps ticking while a
 * handler is blocked in a modal loop. On each tick it closes message boxes, recording their text
 * in shown, and passes each newly visible form of type T to a callback. Callers dispose the timer
 * with using once the blocking call returns. Rows a test writes carry marker values ('1998',
 * '1999', Dealer 'importtest') and are deleted in finally blocks, and the SysParam switch is
 * reset, so the seeded rows other assertions count stay as they were.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Com.Server.AppCode.DAO;
using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.AppCode.Utils;
using Com.TELMEBEX.Forms.NewSys;
using NPOI.HSSF.UserModel;
using Xunit;
using static Enterprise.Tests.StartTests;

namespace Enterprise.Tests
{
    public class AddPatchTests
    {
        /// <summary>
        /// Used both for the expected counts and for setting up and removing test rows.
        /// </summary>
        readonly DataOperator db = new DataOperator();
        /// <summary>
        /// Message-box texts in the order they were closed; xUnit builds a new instance per test,
        /// so Empty, Single and Last see only the current test's boxes.
        /// </summary>
        readonly List<string> shown = new List<string>();


        // While the test waits in a modal loop: closes each message box, keeping its text, and hands each new T to act.
        Timer Watch<T>(Action<T> act = null) where T : Form
        {
            // Forms already handed to act: HashSet.Add returns false for a repeat, so a form that
            // stays open over several ticks is acted on once.
            var done = new HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread whenever a message loop runs, including
            // the loop of a modal dialog or message box, which is how the callback reaches a form
            // opened by a call that has not returned.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot, because closing a form inside the loop changes
                // Application.OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Message boxes are matched by type name and checked first, so with T = Form
                    // they are never passed to act; the text is read from the private msgbox_text
                    // before closing.
                    if (f.GetType().Name == "MessageBoxForm") { shown.Add(Field<string>(f, "msgbox_text")); f.Close(); }
                    else if (act != null && f is T t && f.Visible && done.Add(f)) act(t);
                }
            };
            timer.Start();
            // Returned still running; the caller's using block stops it.
            return timer;
        }

        /// <summary>
        /// Searches nested controls by Name; if nothing matches, [0] throws
        /// IndexOutOfRangeException.
        /// </summary>
        static Control Input(Form f, string name) => f.Controls.Find(name, true)[0];

        [Fact]
        public void ListShowsTheRowsAndPatchWindowShowsItsColumnsAndRefreshesTheList()
        {
            using (var list = new FormAddPatches())
            {
                list.Show();
                var rows = Field<DataGridView>(list, "dgvList").Rows;
                // The grid must list every AddPatch row, one grid row each.
                Assert.Equal((long)db.ExecuteScalar("select count(*) from AddPatch"), rows.Count);
                Assert.Equal("1001", rows[0].Cells["TelInformationId"].Value);

                // Show(list) makes the list window the owner; closing the patch window is then
                // expected to reload the owner's grid.
                var patch = new FormAddPatch();
                patch.Show(list);
                var grid = Field<DataGridView>(patch, "DgvNew");
                Assert.Equal(new[] { 2, 3, 4, 7, 9, 10 }, grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Index));
                Assert.Equal(new[] { 3, 4, 7, 10 }, grid.Columns.Cast<DataGridViewColumn>().Where(c => c.ReadOnly).Select(c => c.Index));
                // Painting to a bitmap makes the grid run its cell formatting, which sets the
                // executestateDT colours checked next.
                grid.DrawToBitmap(new Bitmap(grid.Width, grid.Height), new Rectangle(0, 0, grid.Width, grid.Height));
                Assert.Equal(Color.YellowGreen, grid.Rows[0].Cells["executestateDT"].Style.BackColor);
                Assert.Equal(Color.White, grid.Rows[1].Cells["executestateDT"].Style.BackColor);

                // Inserted after the patch window opened, so '1998' can reach the list grid only
                // if closing that window reloads it.
                db.ExecuteNonQuery("insert into AddPatch (TelInformationId) values ('1998')");
                try
                {
                    patch.Close();
                    Assert.Equal("1998", rows[rows.Count - 1].Cells["TelInformationId"].Value);
                }
                finally { db.ExecuteNonQuery("delete from AddPatch where TelInformationId = '1998'"); }
            }
        }

        [Fact]
        public void EditorAddsARowWithTheIniDefaultAndEditsIt()
        {
            // The try/finally is the body of the using, so the '1999' row is deleted before the
            // list window is disposed.
            using (var list = new FormAddPatches())
            try
            {
                list.Show();
                string provider = null, id = null;
                // The callback reads the prefilled provider before typing the id and submitting;
                // it runs on a tick while BtnAddClick is still inside the editor's modal loop.
                using (Watch<FormEditNew>(f => { provider = Input(f, "ProviderName").Text; Input(f, "TelInformationId").Text = "1999"; Call(f, "BtnSubmitClick"); }))
                    Call(list, "BtnAddClick");
                Assert.Equal("中国电信", provider);
                // AccountType is never typed by the callback, so this value comes from what the
                // editor prefilled.
                Assert.Equal("后付费", db.ExecuteScalar("select AccountType from AddPatch where TelInformationId = '1999'"));

                var grid = Field<DataGridView>(list, "dgvList");
                // Selecting a cell in the '1999' row makes BtnEditClick edit that row; Single
                // throws if the id is missing or repeated.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["TelInformationId"].Value == "1999").Cells[2];
                using (Watch<FormEditNew>(f => { id = Input(f, "TelInformationId").Text; Input(f, "AgenPay").Text = "9"; Call(f, "BtnSubmitClick"); }))
                    Call(list, "BtnEditClick");
                Assert.Equal("1999", id);
                Assert.Equal("9", db.ExecuteScalar("select AgenPay from AddPatch where TelInformationId = '1999'"));
                // Neither adding nor editing may show any message box.
                Assert.Empty(shown);
            }
            finally { db.ExecuteNonQuery("delete from AddPatch where TelInformationId = '1999'"); }
        }

        [Fact]
        public void EditorTakesALastPairedFieldRefusesAFailedSaveAndFiltersKeys()
        {
            // A static field, set before the form is built, so the editor opens in add mode; it
            // stays set for any later test.
            FormEditNew.act = "add";
            var fields = new List<ColumnEntity> { new ColumnEntity { ColumnName = "日期", ColumnComName = "要求返回日期", ColumnComValue = "0", Datatable = "AddPatch" } };
            // The field list is given in the initializer, before Show builds one input per entry,
            // named by ColumnComName as the lookup below shows.
            using (var form = new FormEditNew { listCFInitial = fields })
            using (Watch<Form>())
            {
                form.Show();
                // Text that is not a date makes the save fail.
                Input(form, "要求返回日期").Text = "不是日期";
                Call(form, "BtnSubmitClick");
                Assert.True(form.Visible);
                Assert.NotEqual(DialogResult.OK, form.DialogResult);

                var box = Field<TextBox>(form, "tb_newValue");
                // Sets the text with the caret at the end and calls the key handler directly;
                // Handled true means the key was refused.
                KeyPressEventArgs Press(string text, char key)
                {
                    box.Text = text;
                    box.SelectionStart = text.Length;
                    var e = new KeyPressEventArgs(key);
                    Call(form, "TbNewValueKeyPress", box, e);
                    return e;
                }
                // A third decimal digit is refused with a message box.
                Assert.True(Press("1.25", '3').Handled);
                // A letter is refused without a message, since only two texts end up in shown.
                Assert.True(Press("1", 'a').Handled);
                Assert.False(Press("1.2", '5').Handled);
                box.MaxLength = 4;
                // Backspace is still let through when the box is already at MaxLength.
                Assert.False(Press("1234", '\b').Handled);
                Assert.Equal(new[] { "保存失败！", "小数点后不超过2位！" }, shown);
            }
        }

        [Fact]
        public void ImportAddsAllowedRowsAndNamesTheRefusedOne()
        {
            string path = Path.Combine(Path.GetTempPath(), "addpatch-import.xls");
            var head = new[] { "TelInformationId", "IncomShare", "AgenPay", "Dealer" };
            // Writes the header and rows as string cells of an .xls sheet, runs DataTableToDB
            // while message boxes are closed, and returns its success flag; head is captured, so
            // changing it alters the next file's header.
            bool Import(params string[][] rows)
            {
                var book = new HSSFWorkbook();
                var sheet = book.CreateSheet("Sheet1");
                var all = new[] { head }.Concat(rows).ToArray();
                for (int r = 0; r < all.Length; r++)
                {
                    var row = sheet.CreateRow(r);
                    for (int c = 0; c < 4; c++)
                        row.CreateCell(c).SetCellValue(all[r][c]);
                }
                // File.Create truncates the earlier file, and the stream closes before the import
                // reads it.
                using (var file = File.Create(path)) book.Write(file);
                using (Watch<Form>())
                    return new FormExplorer().DataTableToDB(path);
            }
            long Imported() => (long)db.ExecuteScalar("select count(*) from AddPatch where Dealer = 'importtest'");
            try
            {
                // One bad AgenPay value ("7%") fails the whole import, and the count below shows
                // the valid 1002 row was not saved either.
                Assert.False(Import(new[] { "1002", "30", "3", "importtest" }, new[] { "1003", "30", "7%", "importtest" }));
                Assert.Equal(0, Imported());
                // The message names the refused row's id and the column's label.
                Assert.Equal("很抱歉,此行 [1003] 未按要求录入　- 代理付费 ～！", shown.Single());
                // With an unknown fourth header the first row fails with the save-failed message.
                head[3] = "经销商";
                Assert.False(Import(new[] { "1002", "30", "3", "importtest" }));
                Assert.Equal("很抱歉,此行 [1002] 保存失败 ～！", shown.Last());
                head[3] = "Dealer";

                Assert.False(Import(new[] { "9999", "30", "3", "importtest" }));
                Assert.Contains("9999 号机不存在", shown.Last());

                // 补录管理 → 导入 follows the stored switch, with 补录 never opened.
                db.ExecuteNonQuery("update SysParam set PARAMVALUE = 'True' where PARAMGROUP = 'addpatch' and PARAMNAME = 'agentrebatepower'");
                // Setting the stored switch alone leaves the next import refused on the outbound
                // number column.
                Assert.False(Import(new[] { "1004", "30", "3", "importtest" }));
                Assert.EndsWith("- 外拨号码 ～！", shown.Last());
                // The list window is never shown; Watch closes the FormExplorer that
                // BtnImportClick opens so the click returns, and after it the same row imports.
                using (var owner = new FormAddPatches())
                using (Watch<FormExplorer>(f => f.Close()))
                    Call(owner, "BtnImportClick");
                Assert.True(Import(new[] { "1004", "30", "3", "importtest" }));
                Assert.Equal(1, Imported());
            }
            finally
            {
                db.ExecuteNonQuery("update SysParam set PARAMVALUE = 'False' where PARAMGROUP = 'addpatch'");
                // The static copy is cleared as well, since resetting the stored switch alone does
                // not change it.
                clsSetAddpatch.agentrebatepower = false;
                db.ExecuteNonQuery("delete from AddPatch where Dealer = 'importtest'");
                File.Delete(path);
            }
        }
    }
}
