/*
 * Tests the customer-visit tab UCSeeCustomer and its dialogs FormSeeCustomer and FormEditSeeCust
 * against the SeeCustomer table, through one shared DataOperator. Count gets the expected numbers
 * by running the same conditions in SQL, and the grid is compared with them. The code under test
 * opens dialogs modally, and WhenShown timers answer them; each timer must be set up before the
 * handler that opens its dialog. A callback may set up a further WhenShown for a message box
 * raised by its own call. Rows a test adds are removed by name, ID or code in a finally block.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Com.Server.AppCode.DAO;
using Com.TELMEBEX;
using Com.TELMEBEX.Forms.SeeCustomer;
using Xunit;
using static Enterprise.Tests.StartTests;

namespace Enterprise.Tests
{
    public class SeeCustomerTests
    {
        static readonly DataOperator db = new DataOperator();

        static long Count(string where, params object[] args)
        {
            // where is joined into the SQL as it is, and args are passed along with it; Count("1")
            // counts every row.
            return Convert.ToInt64(db.ExecuteScalar("select count(*) from SeeCustomer where " + where, args));
        }


        /// <summary>Runs act on the first open form that matches, once the code under test shows it.</summary>
        static void WhenShown(Func<Form, bool> match, Action<Form> act)
        {
            // Polls every 200 ms, and the tick fires inside the modal loop of the window being
            // waited for.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(match);
                if (form == null) return;
                // The timer is disposed before act, so act runs once even when it opens another
                // modal window whose loop would keep ticking this timer.
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        /// <summary>
        /// Message boxes are recognised by the name of their runtime type.
        /// </summary>
        static bool IsMessageBox(Form form) { return form.GetType().Name == "MessageBoxForm"; }

        /// <summary>The visits tab in a shown window, so its Load lists the first page.</summary>
        static UCSeeCustomer ShowTab(Form host)
        {
            Program.SetCulture();
            var tab = new UCSeeCustomer { Dock = DockStyle.Fill };
            host.Controls.Add(tab);
            host.Show();
            return tab;
        }

        /// <summary>
        /// Throws if the cell's Value is null.
        /// </summary>
        static string Cell(DataGridView grid, int row, string column) { return grid.Rows[row].Cells[column].Value.ToString(); }

        [Fact]
        public void TabListsAPageAtATimeAndFiltersByCategoryDateAndText()
        {
            using (var host = new Form())
            {
                var tab = ShowTab(host);
                var grid = Field<DataGridView>(tab, "dataGridView1");
                long all = Count("1");
                // The first page holds up to 18 rows, and the page count is all / 18 rounded up.
                // With 40 rows that gives 18 rows, 3 pages, and again 18 rows on page two.
                Assert.Equal(Math.Min(18, all), grid.Rows.Count);
                Assert.Equal(Math.Ceiling(all / 18.0), UCSeeCustomer.allPages);
                Call(tab, "LinkLabel3LinkClicked", null, null);
                Assert.Equal(Math.Min(18, all - 18), grid.Rows.Count);

                Field<ComboBox>(tab, "comboBox1").SelectedItem = "重要客户";
                Assert.Equal(Count("分类 = '重要客户'"), grid.Rows.Count);
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("重要客户", r.Cells["分类"].Value));
                // Resets the category to the first entry before the next filter.
                Field<ComboBox>(tab, "comboBox1").SelectedIndex = 0;

                Field<TextBox>(tab, "textBox1").Text = "2026-11-21";
                Field<TextBox>(tab, "textBox2").Text = "2026-11-23";
                Field<CheckBox>(tab, "checkBox1").Checked = true;
                // The rows dated in that range must be IDs 3, 2 and 1, in that order.
                Assert.Equal(new[] { "3", "2", "1" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ID"].Value.ToString()));
                Field<CheckBox>(tab, "checkBox1").Checked = false;

                Field<TextBox>(tab, "textBox3").Text = "茶叶";
                // The text search runs on Button6Click and must match the customer name or the
                // content, with at least one hit.
                Call(tab, "Button6Click", null, EventArgs.Empty);
                Assert.Equal(Count("客户名称 like '%茶叶%' or 内容 like '%茶叶%'"), grid.Rows.Count);
                Assert.NotEqual(0, grid.Rows.Count);
            }
        }

        [Fact]
        public void AddFromTheTabSavesTheVisitWithTheClickedRowsInputsButNotWithAnEmptyField()
        {
            const string name = "拜访测试客户";
            try
            {
                using (var host = new Form())
                {
                    var tab = ShowTab(host);
                    var grid = Field<DataGridView>(tab, "dataGridView1");
                    // Clicking row 2 chooses the visit whose ID, 级别 and 类型 the new visit is
                    // expected to take over.
                    grid.CurrentCell = grid.Rows[2].Cells[1];
                    Call(tab, "DataGridView1CellClick", grid, new DataGridViewCellEventArgs(1, 2));
                    string parent = Cell(grid, 2, "ID"), level = Cell(grid, 2, "级别"), type = Cell(grid, 2, "类型");
                    // Starts at -1, so the assertion below fails if the dialog callback never ran.
                    long savedWithEmptyContent = -1;
                    WhenShown(f => f is FormSeeCustomer, form =>
                    {
                        Field<ComboBox>(form, "comboBox2").Text = name;
                        WhenShown(IsMessageBox, box => box.Close());
                        // With 内容 still empty, the submit must save nothing and show a message
                        // box, which the inner WhenShown closes.
                        Call(form, "BtnSubmitClick", null, EventArgs.Empty);
                        savedWithEmptyContent = Count("客户名称 = @p0", name);
                        Field<TextBox>(form, "textBox2").Text = "了解新品需求";
                        Call(form, "BtnSubmitClick", null, EventArgs.Empty);
                    });
                    // Opens FormSeeCustomer modally; the callback above fills and submits it from
                    // inside that dialog's loop.
                    Call(tab, "Button2Click", null, EventArgs.Empty);
                    Assert.Equal(0, savedWithEmptyContent);
                    int row = grid.Rows.Cast<DataGridViewRow>().Single(r => name.Equals(r.Cells["客户名称"].Value)).Index;
                    Assert.Equal("了解新品需求", Cell(grid, row, "内容"));
                    // The new row's Yid must be the clicked row's ID, and its level and type are
                    // copied from that row. 时间 must begin with today's date.
                    Assert.Equal(new[] { parent, level, type }, new[] { Cell(grid, row, "Yid"), Cell(grid, row, "级别"), Cell(grid, row, "类型") });
                    Assert.StartsWith(DateTime.Today.ToString("yyyy-MM-dd"), Cell(grid, row, "时间"));
                }
            }
            finally
            {
                db.ExecuteNonQuery("delete from SeeCustomer where 客户名称 = @p0", name);
            }
        }

        [Fact]
        public void DoubleClickEditsTheVisitAndDeleteAsksFirst()
        {
            // ID 9001 is expected to be the first grid row, which the double-click and the deletes
            // below act on.
            db.ExecuteNonQuery("insert into SeeCustomer (ID, 客户名称, 内容) values (9001, '编辑测试客户', '旧内容')");
            try
            {
                using (var host = new Form())
                {
                    var tab = ShowTab(host);
                    var grid = Field<DataGridView>(tab, "dataGridView1");
                    string shown = null;
                    WhenShown(f => f is FormEditSeeCust, form =>
                    {
                        var box = Field<TextBox>(form, "textBox1");
                        shown = box.Text;
                        box.Text = "新内容";
                        // Pressing Enter in the edit box saves the new text.
                        Call(form, "TextBox1KeyDown", box, new KeyEventArgs(Keys.Enter));
                    });
                    Call(tab, "DataGridView1CellDoubleClick", grid, new DataGridViewCellEventArgs(1, 0));
                    Assert.Equal("旧内容", shown);
                    Assert.Equal("新内容", Cell(grid, 0, "内容"));

                    // No keeps the row and Yes deletes it. Each answer is set up before the
                    // Button4Click that asks for it.
                    WhenShown(IsMessageBox, box => box.DialogResult = DialogResult.No);
                    Call(tab, "Button4Click", null, EventArgs.Empty);
                    Assert.Equal(1, Count("ID = 9001"));
                    WhenShown(IsMessageBox, box => box.DialogResult = DialogResult.Yes);
                    Call(tab, "Button4Click", null, EventArgs.Empty);
                    Assert.Equal(0, Count("ID = 9001"));
                    // After the delete the grid reloads, and row 0 is a different visit.
                    Assert.NotEqual("9001", Cell(grid, 0, "ID"));
                }
            }
            finally
            {
                db.ExecuteNonQuery("delete from SeeCustomer where ID = 9001");
            }
        }

        [Fact]
        public void ClosingTheAddFormWritesPendingTerminalCustomersBackOnce()
        {
            db.ExecuteNonQuery("insert into 终端客户 (代码, 客户名称, 类型, 版本, Yid) values ('T900', '测试终端店', '批发', '2', '7')");
            try
            {
                Program.SetCulture();
                // The add form is opened and closed twice, and the terminal customer must be
                // written once, not once per close.
                for (int i = 0; i < 2; i++)
                    using (var form = new FormSeeCustomer())
                    {
                        form.Show();
                        form.Close();
                    }
                var rows = db.ExecuteDataTable("select 分类, 来源, 类型, 版本, Yid, 复访 from SeeCustomer where 客户名称 = '测试终端店'").Rows;
                Assert.Equal(1, rows.Count);
                // The written row takes its type, version and Yid from 终端客户, with 分类 客户, 来源 终端客户
                // and 复访 Y.
                Assert.Equal(new object[] { "客户", "终端客户", "批发", "2", "7", "Y" }, rows[0].ItemArray);
            }
            finally
            {
                db.ExecuteNonQuery("delete from SeeCustomer where 客户名称 = '测试终端店'");
                db.ExecuteNonQuery("delete from 终端客户 where 代码 = 'T900'");
            }
        }
    }
}
