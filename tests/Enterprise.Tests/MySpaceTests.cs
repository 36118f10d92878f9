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

namespace Enterprise.Tests
{
    public class MySpaceTests
    {
        static readonly DataOperator db = new DataOperator();

        public MySpaceTests()
        {
            PubShare.UserName = "admin";
        }

        static object Call(object owner, string name, params object[] args)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (m != null)
                    return m.Invoke(owner, args.Length == 0 && m.GetParameters().Length == 2 ? new object[] { null, EventArgs.Empty } : args);
            }
            throw new MissingMethodException(name);
        }

        static T Get<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); ; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (f != null)
                    return (T)f.GetValue(owner);
            }
        }

        /// <summary>
        /// Runs the action; the dialog it opens is read by <paramref name="read"/> and closed.
        /// </summary>
        static string WhileOpen(Action action, Func<Form, string> read)
        {
            string seen = null;
            using (var timer = new Timer { Interval = 300 })
            {
                timer.Tick += delegate
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        seen = read(open);
                        open.Close();
                    }
                };
                timer.Start();
                action();
            }
            return seen;
        }

        static Form Host(Control module)
        {
            var form = new Form { ClientSize = new Size(1000, 700) };
            module.Dock = DockStyle.Fill;
            form.Controls.Add(module);
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void OpeningFillsTheSimWeekAndTeamFiguresFromTheData()
        {
            var space = new UCMySpace();
            Assert.Equal("未开通SIM卡：2 张", Get<Label>(space, "label2").Text);
            Assert.Equal("团队：华东代理　成员：2 人　开户：2 户", Get<Label>(space, "label10").Text);
            new WeekOpenStat(space);
            Assert.Equal("本周开户：" + db.ExecuteScalar("select count(*) from AppFeeDetail where stateDT >= CURDATE() - INTERVAL WEEKDAY(CURDATE()) DAY") + " 户", Get<Label>(space, "label3").Text);
        }

        [Fact]
        public void TheTabShowsTheAccountRowAndWorkStateAndRereadsThemWhenShownAgain()
        {
            var space = new UCMySpace();
            using (Host(space))
            {
                Assert.Equal(new[] { "admin", "华东代理账户", "43200 分", "1250.00", "200.00", "在岗" },
                    new[] { "tb_password", "label7", "label5", "label11", "label27", "label31" }.Select(n => Get<Control>(space, n).Text));
                try
                {
                    db.ExecuteNonQuery("update UserAccount set FeeUnitType = '2', FeeValue = '3' where UserName = 'admin'");
                    space.UCMySpaceVisibleChanged(null, null);
                    Assert.Equal("180 次", Get<Label>(space, "label5").Text);
                }
                finally
                {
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
                service.AddNotice(new NoticeEntity { Tid = "9101", Noticeobject = "", Noticecontent = "开户预约", Seeid = "13300000001" });
                var space = new UCMySpace();
                using (Host(space))
                {
                    var grid = Get<DataGridView>(space, "DgvSeeNow");
                    Assert.Equal(service.GetNoticeList("").Rows.Count + " 件", Get<Label>(space, "label24").Text);
                    grid.CurrentCell = grid.Rows[0].Cells[1];
                    Call(space, "DgvSeeNowCellClick", null, null);
                    Assert.Equal("13300000001", UCMySpace.seeid);
                    grid.CurrentCell = grid.Rows[1].Cells[1];
                    Call(space, "DgvSeeNowCellClick", null, null);
                    Assert.Equal(new[] { "False", "True" }, new[] { 0, 1 }.Select(r => grid.Rows[r].Cells[0].FormattedValue.ToString()));
                    Assert.Equal("公告管理", WhileOpen(() => Call(space, "LnkNoticeManageClicked", null, null), f => f.Text));

                    grid.CurrentCell = grid.Rows[0].Cells[1];
                    Assert.Equal("开户预约", WhileOpen(() => Call(space, "DgvSeeNowCellDoubleClick", null, null), f => Get<TextBox>(f, "txtContent").Text));
                    using (var manage = new AgentNoticeManageForm("9101"))
                    {
                        Get<TextBox>(manage, "txtContent").Text = "开户预约已改";
                        Call(manage, "BtnSaveClick");
                        Assert.Equal("开户预约已改", service.getNoticeInfo("9101").Noticecontent);
                    }

                    using (var add = new FormNotice())
                    {
                        Get<TextBox>(add, "txtContent").Text = "新建的通知";
                        Call(add, "BtnSaveClick");
                        Assert.Equal(DialogResult.OK, add.DialogResult);
                    }
                    Call(space, "LoadNotices");
                    Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => "新建的通知".Equals(r.Cells[3].Value));
                }
            }
            finally
            {
                service.deleteNotice("Tid = 9101 or Noticecontent = '新建的通知'");
            }
        }

        [Fact]
        public void CommissionsHighlightTheOperatorsRowAndOpenItsCustomerForEditing()
        {
            var space = new UCMySpace();
            using (Host(space))
            {
                var grid = Get<DataGridView>(space, "DgvMyWeightCust");
                Assert.Equal(new[] { "1001" }, grid.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[3].Style.BackColor == Color.LightGreen).Select(r => r.Cells["EmpId"].Value.ToString()));
                int mine = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["EmpId"].Value.ToString() == "1001").Index;
                Assert.Equal("华东贸易有限公司", WhileOpen(() => Call(space, "DgvMyWeightCustCellClick", grid, new DataGridViewCellEventArgs(3, mine)), f => Get<TextBox[]>(f, "boxes")[0].Text));

                Call(space, "Label29Click", null, null);
                Assert.Equal(Get<Panel>(space, "panel11").Size, grid.Size);
            }
            using (var edit = new FormEditCustomer("2"))
            {
                Get<TextBox[]>(edit, "boxes")[2].Text = "13900000000";
                Call(edit, "BtnSaveClick");
            }
            Assert.Equal("13900000000", db.ExecuteScalar("select Mobile from Customer where Id = 2"));
            db.ExecuteNonQuery("update Customer set Mobile = '13900139002' where Id = 2");
        }
    }
}
