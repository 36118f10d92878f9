/*
 * Checks the unit tree window, the unit in-use query, the rights window and the numbering window
 * against the database, restoring the rows they change in finally blocks. Click invokes a handler
 * by reflection while a 200 ms timer presses the first button of each open message box. Node finds
 * a unit's tree node by its code anywhere in the tree. The rights test also shows that an open
 * main window keeps its old toolbar until its status label is clicked.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Com.Server.AppCode.DAO;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.Forms;
using Com.TELMEBEX.Forms.SysParam;
using Com.XmlBll;
using Xunit;

namespace Enterprise.Tests
{
    public class SysWindowTests
    {
        readonly DataOperator db = new DataOperator();

        /// <summary>
        /// Calls a handler; the message boxes it shows are answered with their first button (OK, Yes).
        /// </summary>
        static void Click(Form form, string handler)
        {
            // The using disposes the timer, which stops it, once the handler returns.
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                        box.Controls.OfType<Button>().First().PerformClick();
                };
                timer.Start();
                // Only non-public instance methods are looked up; a public handler gives null, and
                // Invoke then throws NullReferenceException.
                form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            }
        }

        static TreeNode Node(FormAddPart form, string id)
        {
            // Nodes.Find matches TreeNode.Name at every depth. SingleOrDefault gives null when the
            // code is absent and throws if two nodes share it.
            return StartTests.Field<TreeView>(form, "tvPart").Nodes.Find(id, true).SingleOrDefault();
        }

        [Fact]
        public void TheUnitTreeAddsADepartmentOrACompanyAndDeletesOnlyALeaf()
        {
            // Clears test units left by an earlier run; every code this test adds starts with t14.
            db.ExecuteNonQuery("delete from sysunitsection where FUnitID like 't14%'");
            try
            {
                using (var form = new FormAddPart())
                {
                    var tree = StartTests.Field<TreeView>(form, "tvPart");
                    Assert.Equal("0", tree.Nodes.Cast<TreeNode>().Single().Name);
                    Assert.Equal(new[] { "0101", "0102" }, Node(form, "01").Nodes.Cast<TreeNode>().Select(n => n.Name));
                    Assert.Equal("销售一组", Node(form, "0102").Nodes[0].Text);
                    Assert.Null(tree.SelectedNode);
                    // With no node selected, OK and Add are clicked and their message boxes
                    // dismissed; the test only needs them to return.
                    Click(form, "BtnOkClick");
                    Click(form, "BtnAddClick");

                    // A unit added under 0102 is expected at level 3, with 0102 as its father and
                    // the area flag. One added under the root is expected at level 1 with the
                    // company flag.
                    tree.SelectedNode = Node(form, "0102");
                    StartTests.Field<TextBox>(form, "txtCode").Text = "t14a";
                    StartTests.Field<TextBox>(form, "txtName").Text = "测试组";
                    Click(form, "BtnAddClick");
                    Assert.Equal("测试组", Node(form, "0102").Nodes.Cast<TreeNode>().Single(n => n.Name == "t14a").Text);
                    Assert.Equal("确定", StartTests.Field<Button>(form, "btnOk").Text);
                    DataTable row = db.ExecuteDataTable("select FLevel, FFatherID, FFlag from sysunitsection where FUnitID = 't14a'");
                    // ItemArray holds typed values, so FLevel has to come back as an int and the
                    // other two as strings.
                    Assert.Equal(new object[] { 3, "0102", "区域帐套" }, row.Rows.Cast<DataRow>().Single().ItemArray);

                    tree.SelectedNode = Node(form, "0");
                    StartTests.Field<TextBox>(form, "txtCode").Text = "t14b";
                    Click(form, "BtnAddClick");
                    Assert.Equal(1, db.ExecuteScalar("select FLevel from sysunitsection where FUnitID = 't14b' and FFlag = '公司帐套'"));

                    // Deleting 0102, which has a child, keeps it; deleting the leaf t14a removes
                    // both the node and its row.
                    tree.SelectedNode = Node(form, "0102");
                    Click(form, "BtnDeleteClick");
                    Assert.NotNull(Node(form, "0102"));
                    tree.SelectedNode = Node(form, "t14a");
                    Click(form, "BtnDeleteClick");
                    Assert.Null(Node(form, "t14a"));
                    Assert.Equal(0L, db.ExecuteScalar("select count(*) from sysunitsection where FUnitID = 't14a'"));
                }
            }
            finally
            {
                db.ExecuteNonQuery("delete from sysunitsection where FUnitID like 't14%'");
            }
        }

        [Fact]
        public void AUnitIsInUseWhileARowRefersToIt()
        {
            var manager = new DataManager().NewSysBllDataManager();
            // Called with table, column and code: 0102 counts as in use and 0101 does not.
            Assert.True(manager.IsThereAChild("sysunitsection", "FUnitID", "0102"));
            Assert.False(manager.IsThereAChild("sysunitsection", "FUnitID", "0101"));
        }

        [Fact]
        public void TheRightsWindowShowsAndSavesTheRightsTheMainWindowApplies()
        {
            db.ExecuteNonQuery("delete from UserRight where Username = 'righttest'");
            // The rights string mixes menu names with the checkbox name chkAdd.
            db.ExecuteNonQuery("insert into UserRight (Username, Rightscope) values ('righttest', '短信记录 编号设置 chkAdd')");
            try
            {
                PubShare.UserName = "righttest";
                // The main window is built while the old rights are stored, so its toolbar shows
                // them until it is refreshed below.
                using (var main = new MainForm())
                {
                    using (var form = new FormRight())
                    {
                        Click(form, "FormRightLoad");
                        var boxes = StartTests.Field<Panel>(form, "pnlGroup").Controls.Cast<CheckBox>().ToList();
                        // Both sides are boxed longs, so the box count is cast to match count(*).
                        Assert.Equal(db.ExecuteScalar("select count(*) from SysParam where PARAMGROUP = 'menu'"), (long)boxes.Count);
                        Assert.Equal(new[] { "短信记录", "编号设置" }, boxes.Where(b => b.Checked).Select(b => b.Text));
                        Assert.True(StartTests.Field<CheckBox>(form, "chkAdd").Checked);
                        boxes.Single(b => b.Text == "短信记录").Checked = false;
                        boxes.Single(b => b.Text == "销售记录").Checked = true;
                        StartTests.Field<CheckBox>(form, "chkAdd").Checked = false;
                        StartTests.Field<CheckBox>(form, "chkSMSProvide").Checked = true;
                        Click(form, "BtnSubmitClick");
                    }
                    // The stored string lists the ticked menu names first, then the ticked
                    // checkbox names.
                    Assert.Equal("销售记录 编号设置 chkSMSProvide", db.ExecuteScalar("select Rightscope from UserRight where Username = 'righttest'"));
                    using (var again = new FormRight())
                    {
                        Click(again, "FormRightLoad");
                        Assert.Equal(new[] { "销售记录", "编号设置" }, StartTests.Field<Panel>(again, "pnlGroup").Controls.Cast<CheckBox>().Where(b => b.Checked).Select(b => b.Text));
                        Assert.True(StartTests.Field<CheckBox>(again, "chkSMSProvide").Checked);
                    }
                    var menu = StartTests.Field<ToolStrip>(main, "toolStrip1");
                    Assert.Equal(new[] { "短信记录", "编号设置" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
                    // Clicking the status label rebuilds the toolbar from the saved rights.
                    Click(main, "ToolStripStatusLabel5Click");
                    Assert.Equal(new[] { "销售记录", "编号设置" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
                }
            }
            finally
            {
                PubShare.UserName = "admin";
                db.ExecuteNonQuery("delete from UserRight where Username = 'righttest'");
            }
        }

        [Fact]
        public void TheNumberingWindowLoadsAndSavesTheRowWithTheServerDate()
        {
            Com.TELMEBEX.Program.SetCulture();
            // The first sysnumber row is kept whole so the finally block can put it back with
            // replace into, one parameter per column.
            object[] seed = db.ExecuteDataTable("select * from sysnumber").Rows[0].ItemArray;
            try
            {
                using (var form = new DBForm())
                {
                    Click(form, "DBFormLoad");
                    Assert.Equal("1001", StartTests.Field<TextBox>(form, "txtNumber").Text);
                    // A save with the order box empty is expected to leave the loaded sample name
                    // and enabled state on screen.
                    StartTests.Field<TextBox>(form, "txtOrder").Text = "";
                    Click(form, "BtnSaveClick");
                    Assert.Equal("销售单", StartTests.Field<Label>(form, "lblSampleName").Text);
                    Assert.True(StartTests.Field<RadioButton>(form, "rdoEnabled").Checked);
                    StartTests.Field<TextBox>(form, "txtNumber").Text = "2002";
                    StartTests.Field<TextBox>(form, "txtOrder").Text = "7";
                    StartTests.Field<TextBox>(form, "txtName").Text = "新编号";
                    StartTests.Field<RadioButton>(form, "rdoEnabled").Checked = false;
                    // Backdating fadd_time lets the check below see the save set it to today.
                    db.ExecuteNonQuery("update sysnumber set fadd_time = '2000-01-01'");
                    Click(form, "BtnSaveClick");
                }
                using (var again = new DBForm())
                {
                    Click(again, "DBFormLoad");
                    // The reopened window shows the saved values, and the sample id stays XS.
                    Assert.Equal(new[] { "2002", "7", "新编号", "XS" }, new[] { "txtNumber", "txtOrder", "txtName", "txtSampleId" }.Select(n => StartTests.Field<TextBox>(again, n).Text));
                    Assert.False(StartTests.Field<RadioButton>(again, "rdoEnabled").Checked);
                }
                Assert.Equal(new object[] { "销售单", DateTime.Today }, db.ExecuteDataTable("select fSampleName, fadd_time from sysnumber").Rows[0].ItemArray);
            }
            finally
            {
                db.ExecuteNonQuery("replace into sysnumber values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)", seed);
            }
        }
    }
}
