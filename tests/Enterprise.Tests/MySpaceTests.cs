/*
 * Checks the UCMySpace user control and the forms opened from it (notices, commissions, customer
 * editing, phone and sales statistics, birthdays, dictionary list) against the seeded database,
 * reading private controls by name. The constructor sets PubShare.UserName to "admin", and xUnit
 * builds a new instance per test. WhileOpen runs an action that opens modal dialogs while a 300 ms
 * timer reads and closes them. Host docks a control in a shown 1000×700 form and pumps pending
 * messages so its load and visibility handlers have run before assertions. Rows a test changes are
 * set back to the seeded values in finally blocks or right after, since other tests assert on
 * them.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Com.Server.AppCode.DAO;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Notice;
using Com.TELMEBEX.BLL.TelCommon;
using Com.TELMEBEX.Forms.MySpace;
using Com.TELMEBEX.Forms.Sys;
using Xunit;
using static Enterprise.Tests.StartTests;

namespace Enterprise.Tests
{
    public class MySpaceTests
    {
        /// <summary>
        /// Static, so one DataOperator serves every test in the class.
        /// </summary>
        static readonly DataOperator db = new DataOperator();

        public MySpaceTests()
        {
            PubShare.UserName = "admin";
        }

        /// <summary>
        /// Runs the action; the dialog it opens is read by <paramref name="read"/> and closed.
        /// </summary>
        static string WhileOpen(Action action, Func<Form, string> read)
        {
            // Holds the result of the last read; stays null when no modal form appears, which the
            // no-permission case relies on.
            string seen = null;
            using (var timer = new Timer { Interval = 300 })
            {
                timer.Tick += delegate
                {
                    // Form.Modal is true only for forms shown with ShowDialog; every such form
                    // open on a tick is read and closed, so with several the last read wins.
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        seen = read(open);
                        open.Close();
                    }
                };
                timer.Start();
                // The timer ticks only while the action sits in a modal loop; the using disposes
                // it once the action returns.
                action();
            }
            return seen;
        }

        static Form Host(Control module)
        {
            var form = new Form { ClientSize = new Size(1000, 700) };
            // Docked to fill the 1000×700 client area, so the module's grids and panels get their
            // working sizes.
            module.Dock = DockStyle.Fill;
            form.Controls.Add(module);
            form.Show();
            // Handles pending messages so the module's load and visibility handlers finish before
            // the caller asserts.
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void OpeningFillsTheSimWeekAndTeamFiguresFromTheData()
        {
            var space = new UCMySpace();
            // Construction alone fills these labels from the data; nothing is hosted or shown.
            Assert.Equal("未开通SIM卡：2 张", Field<Label>(space, "label2").Text);
            Assert.Equal("团队：华东代理　成员：2 人　开户：2 户", Field<Label>(space, "label10").Text);
            // Built for its effect on the given control: it fills label3 with this week's
            // openings.
            new WeekOpenStat(space);
            // In MySQL, CURDATE() minus WEEKDAY(CURDATE()) days is this week's Monday, since
            // WEEKDAY gives 0 for Monday.
            Assert.Equal("本周开户：" + db.ExecuteScalar("select count(*) from AppFeeDetail where stateDT >= CURDATE() - INTERVAL WEEKDAY(CURDATE()) DAY") + " 户", Field<Label>(space, "label3").Text);
        }

        [Fact]
        public void TheTabShowsTheAccountRowAndWorkStateAndRereadsThemWhenShownAgain()
        {
            var space = new UCMySpace();
            using (Host(space))
            {
                // Texts of six controls after the tab is shown, in order; with the seeded
                // FeeUnitType '1' and FeeValue '30' the fee label reads "43200 分".
                Assert.Equal(new[] { "admin", "华东代理账户", "43200 分", "1250.00", "200.00", "在岗" },
                    new[] { "tb_password", "label7", "label5", "label11", "label27", "label31" }.Select(n => Field<Control>(space, n).Text));
                try
                {
                    db.ExecuteNonQuery("update UserAccount set FeeUnitType = '2', FeeValue = '3' where UserName = 'admin'");
                    // Calling the visibility handler directly rereads the account row, so the
                    // changed fee type shows as a count with "次".
                    space.UCMySpaceVisibleChanged(null, null);
                    Assert.Equal("180 次", Field<Label>(space, "label5").Text);
                }
                finally
                {
                    // Puts back the seeded fee values that the assertion above expects on later
                    // runs.
                    db.ExecuteNonQuery("update UserAccount set FeeUnitType = '1', FeeValue = '30' where UserName = 'admin'");
                }
            }
        }

        [Fact]
        public void NoticeGridTicksOneRowOpensEditsAndAddsNotices()
        {
            var service = new NoticeService();
            try
            {
                // Added before the control is built, so its load includes this notice.
                service.AddNotice(new NoticeEntity { Tid = "9101", Noticeobject = "", Noticecontent = "开户预约", Seeid = "13300000001" });
                var space = new UCMySpace();
                using (Host(space))
                {
                    var grid = Field<DataGridView>(space, "DgvSeeNow");
                    // The count label shows the total of the unfiltered notice list followed by "
                    // 件".
                    Assert.Equal(service.GetNoticeList("").Rows.Count + " 件", Field<Label>(space, "label24").Text);
                    grid.CurrentCell = grid.Rows[0].Cells[1];
                    Call(space, "DgvSeeNowCellClick", null, null);
                    // Clicking a row copies its Seeid into the static UCMySpace.seeid; row 0 is
                    // expected to be the notice just added.
                    Assert.Equal("13300000001", UCMySpace.seeid);
                    grid.CurrentCell = grid.Rows[1].Cells[1];
                    Call(space, "DgvSeeNowCellClick", null, null);
                    // Clicking row 1 ticks its checkbox and clears row 0, leaving one ticked row.
                    Assert.Equal(new[] { "False", "True" }, new[] { 0, 1 }.Select(r => grid.Rows[r].Cells[0].FormattedValue.ToString()));
                    Assert.Equal("公告管理", WhileOpen(() => Call(space, "LnkNoticeManageClicked", null, null), f => f.Text));

                    grid.CurrentCell = grid.Rows[0].Cells[1];
                    // A double-click opens a modal editor showing the current row's content.
                    Assert.Equal("开户预约", WhileOpen(() => Call(space, "DgvSeeNowCellDoubleClick", null, null), f => Field<TextBox>(f, "txtContent").Text));
                    using (var manage = new AgentNoticeManageForm("9101"))
                    {
                        Field<TextBox>(manage, "txtContent").Text = "开户预约已改";
                        // The manage form is loaded by Tid, and saving writes the edited content
                        // back to that notice.
                        Call(manage, "BtnSaveClick");
                        Assert.Equal("开户预约已改", service.getNoticeInfo("9101").Noticecontent);
                    }

                    using (var add = new FormNotice())
                    {
                        Field<TextBox>(add, "txtContent").Text = "新建的通知";
                        Call(add, "BtnSaveClick");
                        Assert.Equal(DialogResult.OK, add.DialogResult);
                    }
                    // The grid does not show the new notice until LoadNotices reloads it.
                    Call(space, "LoadNotices");
                    Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => "新建的通知".Equals(r.Cells[3].Value));
                }
            }
            finally
            {
                // The condition is passed as text and removes both the fixture notice and the one
                // added through FormNotice.
                service.deleteNotice("Tid = 9101 or Noticecontent = '新建的通知'");
            }
        }

        [Fact]
        public void CommissionsHighlightTheOperatorsRowAndOpenItsCustomerForEditing()
        {
            var space = new UCMySpace();
            using (Host(space))
            {
                var grid = Field<DataGridView>(space, "DgvMyWeightCust");
                // Exactly one row, EmpId 1001, has its column 3 coloured LightGreen.
                Assert.Equal(new[] { "1001" }, grid.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[3].Style.BackColor == Color.LightGreen).Select(r => r.Cells["EmpId"].Value.ToString()));
                int mine = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["EmpId"].Value.ToString() == "1001").Index;
                // Clicking column 3 of that row opens a customer editor whose first box holds the
                // unit name.
                Assert.Equal("华东贸易有限公司", WhileOpen(() => Call(space, "DgvMyWeightCustCellClick", grid, new DataGridViewCellEventArgs(3, mine)), f => Field<TextBox[]>(f, "boxes")[0].Text));

                Call(space, "Label29Click", null, null);
                // Label29Click resizes the grid to panel11's size.
                Assert.Equal(Field<Panel>(space, "panel11").Size, grid.Size);

                // An operator with no permission row: the click opens nothing.
                db.ExecuteNonQuery("delete from userpower");
                try
                {
                    Assert.Null(WhileOpen(() => Call(space, "DgvMyWeightCustCellClick", grid, new DataGridViewCellEventArgs(3, mine)), f => "opened"));
                }
                finally
                {
                    // Restored in finally, so a failed assertion still leaves a permission row for
                    // later tests.
                    db.ExecuteNonQuery("insert into userpower values (1, 21, '1')");
                }
            }
            using (var edit = new FormEditCustomer("2"))
            {
                Field<TextBox[]>(edit, "boxes")[2].Text = "13900000000";
                // Editing customer 2 directly: the third box is the mobile number, and the next
                // line restores the seeded value.
                Call(edit, "BtnSaveClick");
            }
            Assert.Equal("13900000000", db.ExecuteScalar("select Mobile from Customer where Id = 2"));
            db.ExecuteNonQuery("update Customer set Mobile = '13900139002' where Id = 2");
        }
        static int Rows(Form form, string grid)
        {
            return Field<DataGridView>(form, grid).Rows.Count;
        }

        [Fact]
        public void TelStaticListsAllAndFiltersByAgentAndByTheChosenDates()
        {
            using (var form = new FormTelStatic())
            {
                form.Show();
                var agent = Field<ComboBox>(form, "comboBox1");
                Assert.Equal("全部", agent.Text);
                // "全部" lists all four rows; an agent value narrows the list and index 0 restores
                // it.
                Assert.Equal(4, Rows(form, "datatelstatic"));
                agent.SelectedValue = 2;
                Assert.Equal(2, Rows(form, "datatelstatic"));
                agent.SelectedIndex = 0;
                Assert.Equal(4, Rows(form, "datatelstatic"));

                // The start is the first of this month written without padding ("yyyy-M-1"); the
                // expected count uses "yyyy-MM-01". Early in a month the end date, eight days
                // back, falls before the start and both sides give 0.
                Field<TextBox>(form, "textBox1").Text = DateTime.Today.ToString("yyyy-M-1");
                Field<TextBox>(form, "textBox2").Text = DateTime.Today.AddDays(-8).ToString("yyyy-MM-dd");
                // Called with null sender and arguments before the search, so the handler must
                // accept them.
                Call(form, "Panel_middleMouseDown", null, null);
                Call(form, "Button1Click");
                Assert.True(Field<DataGridView>(form, "datatelstatic").Visible);
                // The rows shown equal the AppFeeDetail rows whose stateDT lies between the two
                // typed dates.
                Assert.Equal(db.ExecuteScalar("select count(*) from AppFeeDetail where stateDT between @p0 and @p1", DateTime.Today.ToString("yyyy-MM-01"), DateTime.Today.AddDays(-8)), (long)Rows(form, "datatelstatic"));

                Call(form, "DtpTimeEnter");
                Assert.True(Field<MonthCalendar>(form, "monthCalendar1").Visible);
                Field<MonthCalendar>(form, "monthCalendar1").SetDate(DateTime.Today.AddDays(-2));
                // Leaving the calendar writes its date into the end box as yyyy-MM-dd, and the
                // grid stays visible.
                Call(form, "MonthCalendar1MouseLeave");
                Assert.Equal(DateTime.Today.AddDays(-2).ToString("yyyy-MM-dd"), Field<TextBox>(form, "textBox2").Text);
                Assert.True(Field<DataGridView>(form, "datatelstatic").Visible);
            }
        }

        [Fact]
        public void SalStaticListsTheOperatorsLinesEditsOneAndStopsAddAndExportAtTheLicence()
        {
            using (var form = new FormSalStatic())
            {
                var grid = Field<DataGridView>(form, "datasalstatic");
                Assert.Equal(new[] { "奖励积分", "消费金额", "新装" }, new[] { grid.Columns[7].HeaderText, grid.Columns[6].HeaderText, Field<ToolStripComboBox>(form, "tsCmbSetupType").Text });
                Assert.Equal(new[] { "13300000003", "13300000004" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["TelInformationId"].Value.ToString()));
                // An empty RewardScore formats as "", a set one with two decimals.
                Assert.Equal(new[] { "10.00", "" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["RewardScore"].FormattedValue.ToString()));

                var space = new UCMySpace();
                using (Host(space))
                {
                    // The module is hosted while the sales form is shown, so the edit's effect on
                    // its commission grid can be checked.
                    form.Show();
                    grid.Rows[1].Selected = true;
                    try
                    {
                        // Inside the editor the remark box is set and saved, and the commission
                        // sum is changed before the dialog closes; the null return is not used.
                        WhileOpen(() => Call(form, "TsBtnEditClick"), edit =>
                        {
                            Field<TextBox[]>(edit, "boxes")[7].Text = "已核对";
                            Call(edit, "BtnSaveClick");
                            db.ExecuteNonQuery("update WeightStatisticEmployeeDetail set WeightStatisticSumAmount = 6000 where EmpId = 1001");
                            return null;
                        });
                        Assert.Equal("已核对", db.ExecuteScalar("select Remark from EmpUsedFee where TelInformationId = '13300000004'"));
                        Assert.Equal("已核对", grid.Rows[1].Cells["Remark"].Value);
                        // After the editor closes, the hosted module's grid shows the changed sum,
                        // so it reloads its data.
                        Assert.Contains(Field<DataGridView>(space, "DgvMyWeightCust").Rows.Cast<DataGridViewRow>(), r => r.Cells[3].FormattedValue.ToString() == "6000.00");
                    }
                    finally
                    {
                        db.ExecuteNonQuery("update EmpUsedFee set Remark = '' where TelInformationId = '13300000004'");
                        // Sets back the seeded remark and commission sum the other tests read.
                        db.ExecuteNonQuery("update WeightStatisticEmployeeDetail set WeightStatisticSumAmount = 5800 where EmpId = 1001");
                    }
                }
                foreach (string button in new[] { "TsBtnAddClick", "TsBtnExportClick" })
                    Assert.Equal("未取得软件授权，不能使用此功能。", WhileOpen(() => Call(form, button), box => Field<string>(box, "msgbox_text")));
            }
        }

        [Fact]
        public void BirthdaysListTheCustomersBornTodayYesterdayOrThisWeek()
        {
            var birthdays = db.ExecuteDataTable("select UnitName, Birthday from Customer where Birthday is not null").Rows.Cast<System.Data.DataRow>();
            // Days since Monday: (DayOfWeek + 6) % 7 gives Wednesday 3 → 2 and Sunday 0 → 6.
            DateTime monday = DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7));
            // Names whose birthday month and day fall on a day from today−7 to today+7 that passes
            // the test, sorted; this window covers this week's Monday to Sunday. Years are
            // ignored, so a 29 February birthday matches only in leap years.
            Func<Func<DateTime, bool>, string[]> born = when => birthdays.Where(r => Enumerable.Range(-7, 15).Select(d => DateTime.Today.AddDays(d))
                .Any(day => when(day) && day.ToString("MMdd") == ((DateTime)r[1]).ToString("MMdd"))).Select(r => r[0].ToString()).OrderBy(n => n).ToArray();
            using (var form = new FormAllPro())
            {
                form.Show();
                var grid = Field<DataGridView>(form, "dataGridView1");
                var combo = Field<ComboBox>(form, "cmbBirthday");
                // Today, yesterday and this week match combo indexes 0, 1 and 2; the guard stops
                // the index at 2. The combo is expected to start at index 0.
                foreach (var day in new Func<DateTime, bool>[] { d => d == DateTime.Today, d => d == DateTime.Today.AddDays(-1), d => d >= monday && d < monday.AddDays(7) })
                {
                    Call(form, "BtnSearchClick");
                    Assert.Equal(born(day), grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).OrderBy(n => n).ToArray());
                    if (combo.SelectedIndex < 2)
                        combo.SelectedIndex++;
                }
                // Requires a customer born today, so the today case is not passed by an empty
                // list.
                Assert.Contains("星光文具店", born(d => d == DateTime.Today));

                // The divider point is stored in the form's coordinates wherever the form stands.
                form.Location = new Point(150, 120);
                var middle = Field<Panel>(form, "Panel_middle");
                Call(form, "Panel_middleMouseDown", middle, new MouseEventArgs(MouseButtons.Left, 1, 5, 10, 0));
                // The stored point is the panel's Left and Top plus the mouse offset, with no part
                // of the form's location: a panel at (200, 0) gives (205, 10).
                Assert.Equal(new Point(middle.Left + 5, middle.Top + 10), Field<Point>(form, "Panel_rightLOC"));
            }
        }

        [Fact]
        public void DictionaryListFiltersByDictionaryTypeAndNameAndDeleteResets()
        {
            using (var form = new FormDhxg())
            {
                form.Show();
                var ddn = Field<ComboBox>(form, "cmbDDN");
                // Three dictionary types; all five rows show until one is chosen.
                Assert.Equal(3, ddn.Items.Count);
                Assert.Equal(5, Rows(form, "dgvList"));
                ddn.SelectedIndex = 2;
                Assert.Equal(3, Rows(form, "dgvList"));
                Field<ComboBox>(form, "cmbType").SelectedIndex = 1;
                Field<TextBox>(form, "txtName").Text = "回访";
                // Type index 1 with the name "回访" leaves exactly one row.
                Assert.Equal("电话回访", Field<DataGridView>(form, "dgvList").Rows.Cast<DataGridViewRow>().Single().Cells[2].Value);
                Call(form, "Delete_Click");
                // After Delete_Click the grid again shows three rows, the count with only the
                // dictionary at index 2 chosen.
                Assert.Equal(3, Rows(form, "dgvList"));
            }
        }
    }
}
