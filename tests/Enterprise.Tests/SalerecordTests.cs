/*
 * Tests the sales-record tab UCSalerecord, the product picker FormSelectProduct and the
 * SalerecordService totals against the Salerecord table, through one shared DataOperator. Each
 * test adds rows marked by its own Remark, Username or sale date and drives the tab's handlers and
 * grid. It then checks both the grid and the database and deletes those rows in a finally block.
 * Open hosts the tab in a shown form so its Load runs. Answer must be set up before any call that
 * opens a modal dialog, because that call only returns once the dialog is answered from inside its
 * modal loop.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Com.Server.AppCode.DAO;
using Com.TELMEBEX;
using Com.TELMEBEX.AppCode.Salerecord;
using Com.TELMEBEX.Forms.Salerecord;
using Xunit;
using static Enterprise.Tests.StartTests;

namespace Enterprise.Tests
{
    public class SalerecordTests
    {
        /// <summary>
        /// All tests use this one DataOperator to add, check and remove rows.
        /// </summary>
        static readonly DataOperator db = new DataOperator();

        public SalerecordTests()
        {
            // xUnit builds a new instance for each test, so this runs before every test and each
            // control is created after the culture is set.
            Program.SetCulture();
        }



        // Hosts the sales tab in a shown window (which runs its Load) and filters it by a keyword.
        static UCSalerecord Open(Form host, string keyword)
        {
            UCSalerecord uc = new UCSalerecord();
            host.Controls.Add(uc);
            host.Show();
            // The keyword is set after Show, so it filters the list that Load has already filled.
            Field<TextBox>(uc, "textBox4").Text = keyword;
            return uc;
        }

        // Answers the first dialog of the given type that opens, through the timer of the modal loop.
        static void Answer<T>(Action<T> answer) where T : Form
        {
            // Polls every 300 ms, and the tick fires inside the modal loop of the dialog being
            // waited for. Only a modal form of type T matches, so with T = Form any modal window,
            // such as a message box, is answered.
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal);
                if (form == null)
                    return;
                // Stopping the timer before answering makes the answer run once, even if it opens
                // another dialog whose loop pumps more ticks.
                timer.Stop();
                answer(form);
            };
            timer.Start();
        }

        [Fact]
        public void ListPagesAndFiltersByKeywordProductDateAndCustomer()
        {
            // seq_1_to_30 yields seq = 1 to 30. Odd seq get Seeid 1 and even seq get Seeid 2. Seq
            // 1 to 10 sell 碳粉盒 and the rest sell A4复印纸. Seq 1 to 3 are dated 2001-01-10 and the
            // rest are dated today.
            db.ExecuteNonQuery("insert into Salerecord (Seeid, Custname, Productname, Receivable, Saledate, Remark, Username) select 2 - seq % 2, '测试客户', if(seq <= 10, '碳粉盒', 'A4复印纸'), 1, if(seq <= 3, '2001-01-10', curdate()), 'i12page', 'i12test' from seq_1_to_30");
            try
            {
                using (Form host = new Form())
                {
                    UCSalerecord uc = Open(host, "i12page");
                    DataGridView grid = Field<DataGridView>(uc, "dataGridView1");
                    // 30 matching rows at 28 per page give 28 rows here and 2 pages. The second
                    // page holds 2 rows, and its next link must be disabled.
                    Assert.Equal(28, grid.Rows.Count);
                    Assert.Equal(2, UCSalerecord.allPages);
                    Assert.Equal("共 30 条", Field<Label>(uc, "label33").Text);
                    Call(uc, "LinkLabel3LinkClicked", null, null);
                    Assert.Equal(2, grid.Rows.Count);
                    Assert.False(Field<LinkLabel>(uc, "linkLabel3").Enabled);

                    ComboBox product = Field<ComboBox>(uc, "comboBox2");
                    product.SelectedIndex = product.Items.IndexOf("碳粉盒");
                    // Only seq 1 to 10 carry that product, so all 10 fit on one page.
                    Assert.Equal(10, grid.Rows.Count);
                    Field<TextBox>(uc, "textBox1").Text = "2001-01-01";
                    Field<TextBox>(uc, "textBox2").Text = "2001-01-10";
                    Field<CheckBox>(uc, "checkBox1").Checked = true;
                    // With the date range 2001-01-01 to 2001-01-10 turned on by checkBox1, seq 1
                    // to 3 remain. Customer 2 then keeps only the even one, seq 2.
                    Assert.Equal(3, grid.Rows.Count);
                    Field<ComboBox>(uc, "comboBox1").SelectedValue = 2;
                    Assert.Equal(1, grid.Rows.Count);
                    // A keyword holding quotes and an always-true clause must match nothing, so it
                    // has to be treated as text and not become part of the query.
                    Field<TextBox>(uc, "textBox4").Text = "x' or '1'='1";
                    Assert.Equal(0, grid.Rows.Count);
                }
            }
            finally
            {
                db.ExecuteNonQuery("delete from Salerecord where Remark = 'i12page'");
            }
        }

        [Fact]
        public void TotalsOfTodayThisMonthAndAllAreTheUsersOwn()
        {
            DateTime today = DateTime.Today;
            // A second date in the current month that is not today: the first of the month, or the
            // last day of the month when today is the first. For 15 March that is 1 March; for 1
            // March it is 31 March.
            DateTime inMonth = today.Day == 1 ? today.AddMonths(1).AddDays(-1) : today.AddDays(1 - today.Day);
            string sql = "insert into Salerecord (Receivable, Collections, Arrears, Saledate, Username) values (@p0, @p1, @p2, @p3, 'i12stat')";
            db.ExecuteNonQuery(sql, 100, 40, 60, today);
            db.ExecuteNonQuery(sql, 20, 20, 0, inMonth);
            db.ExecuteNonQuery(sql, 5, 1, 4, today.AddYears(-1));
            try
            {
                Label[] labels = Enumerable.Range(0, 9).Select(i => new Label()).ToArray();
                new SalerecordService().GetSaleStaticInfo(labels[0], labels[1], labels[2], labels[3], labels[4], labels[5], labels[6], labels[7], labels[8], "i12stat");
                // Labels 0 to 2 hold today's receivable, collections and arrears (100, 40, 60).
                // Labels 3 to 5 hold this month's (100 + 20, 40 + 20, 60 + 0). Labels 6 to 8 hold
                // the totals of all the user's rows (120 + 5, 60 + 1, 60 + 4). Each is shown with
                // two decimals, and other users' rows never count.
                Assert.Equal(new[] { "100.00", "40.00", "60.00", "120.00", "60.00", "60.00", "125.00", "61.00", "64.00" }, labels.Select(l => l.Text));
            }
            finally
            {
                db.ExecuteNonQuery("delete from Salerecord where Username = 'i12stat'");
            }
        }

        [Fact]
        public void AddRecordsThePickedProductForTheChosenCustomer()
        {
            try
            {
                using (Form host = new Form())
                {
                    UCSalerecord uc = Open(host, "");
                    Field<ComboBox>(uc, "comboBox1").SelectedValue = 1;
                    Field<TextBox>(uc, "textBox3").Text = "2001-02-03";
                    // Registered before Button2Click, which waits on the picker. Double-clicking
                    // row 1 of the picker chooses the product checked below.
                    Answer<FormSelectProduct>(pick => Call(pick, "DgvSelectProductCellDoubleClick", null, new DataGridViewCellEventArgs(0, 1)));
                    Call(uc, "Button2Click", null, EventArgs.Empty);
                    var row = db.ExecuteDataTable("select * from Salerecord where Saledate = '2001-02-03'").Rows.Cast<System.Data.DataRow>().Single();
                    // The new sale for customer 1 must use the product price as receivable,
                    // nothing collected, and the whole price as arrears.
                    Assert.Equal(new object[] { 1, "华东贸易有限公司", "激光打印机", 1200m, 0m, 1200m }, new[] { row["Seeid"], row["Custname"], row["Productname"], row["Receivable"], row["Collections"], row["Arrears"] });
                    Assert.Contains(Field<DataGridView>(uc, "dataGridView1").Rows.Cast<DataGridViewRow>(), r => r.Cells["Productname"].Value.Equals("激光打印机"));
                }
            }
            finally
            {
                db.ExecuteNonQuery("delete from Salerecord where Saledate = '2001-02-03'");
            }
        }

        [Fact]
        public void DoubleClickEditsACellAndSavesItWithTheArrears()
        {
            db.ExecuteNonQuery("insert into Salerecord (Custname, Receivable, Collections, Arrears, Saledate, Remark, Username) values ('甲', 500, 100, 400, '2001-03-04', 'i12edit', 'i12test')");
            try
            {
                using (Form host = new Form())
                {
                    UCSalerecord uc = Open(host, "i12edit");
                    DataGridView grid = Field<DataGridView>(uc, "dataGridView1");
                    // The row was added with receivable 500, collections 100 and arrears 400.
                    grid.CurrentCell = grid.Rows[0].Cells["Collections"];
                    Call(uc, "DataGridView1CellDoubleClick", null, new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, 0));
                    Assert.True(grid.IsCurrentCellInEditMode);
                    grid.EditingControl.Text = "300";
                    // EndEdit commits the edit. The save must recompute arrears as 500 - 300 =
                    // 200, keep Saledate and leave Backdate null.
                    grid.EndEdit();
                    var row = db.ExecuteDataTable("select Collections, Arrears, Saledate, Backdate from Salerecord where Remark = 'i12edit'").Rows[0];
                    Assert.Equal(new object[] { 300m, 200m, new DateTime(2001, 3, 4), DBNull.Value }, row.ItemArray);
                    Assert.Equal(200m, grid.Rows[0].Cells["Arrears"].Value);
                }
            }
            finally
            {
                db.ExecuteNonQuery("delete from Salerecord where Remark = 'i12edit'");
            }
        }

        [Fact]
        public void DeleteAsksAndDeletesOnlyOnYes()
        {
            db.ExecuteNonQuery("insert into Salerecord (Custname, Saledate, Remark, Username) values ('乙', '2001-04-05', 'i12del', 'i12test')");
            try
            {
                using (Form host = new Form())
                {
                    UCSalerecord uc = Open(host, "i12del");
                    string count = "select count(*) from Salerecord where Remark = 'i12del'";
                    // No comes first, then Yes: the row must survive the No and be gone after the
                    // Yes. Each pass sets up its own Answer, because the timer stops after one
                    // answer.
                    foreach (DialogResult answer in new[] { DialogResult.No, DialogResult.Yes })
                    {
                        // The message box is matched as a plain Form, since Answer only needs it
                        // to be modal.
                        Answer<Form>(box => box.DialogResult = answer);
                        Call(uc, "LabelClick", null, EventArgs.Empty);
                        Assert.Equal(answer == DialogResult.Yes ? 0L : 1L, (long)db.ExecuteScalar(count));
                    }
                    // After the delete the filtered list is empty.
                    Assert.Equal(0, Field<DataGridView>(uc, "dataGridView1").Rows.Count);
                }
            }
            finally
            {
                db.ExecuteNonQuery("delete from Salerecord where Remark = 'i12del'");
            }
        }

        [Fact]
        public void PickerListsTheProductsAndReturnsTheDoubleClickedOne()
        {
            FormSelectProduct form = new FormSelectProduct();
            form.Show();
            // The picker must list every row of the Product table.
            Assert.Equal((long)db.ExecuteScalar("select count(*) from Product"), Field<DataGridView>(form, "dgvSelectProduct").Rows.Count);
            // Double-clicking row 2 must return its name, set OK and close the form. Closing a
            // shown non-modal form also disposes it, which the last assertion checks.
            Call(form, "DgvSelectProductCellDoubleClick", null, new DataGridViewCellEventArgs(0, 2));
            Assert.Equal("A4复印纸", form.selected_productName);
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.True(form.IsDisposed);
        }
    }
}
