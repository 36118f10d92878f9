/*
 * Exercises MainForm's customer tree, customer export, help messages and refresh by invoking its
 * private members through reflection, with PubShare.UserName set to "admin" before each form is
 * built. A tree click sets the TreeView's SelectedNode and calls TvCustomerAfterSelect with null
 * sender and arguments, so the handler has to work from the selection alone. The static
 * MainForm.tvCustomerCon carries the chosen category from the tree to ExportCustomers, and tests
 * set it back to "" so other tests start unfiltered.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Com.Server.AppCode.DAO;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.Forms;
using Xunit;
using static Enterprise.Tests.StartTests;

namespace Enterprise.Tests
{
    public class MainWindowTests
    {
        static MainForm NewMain()
        {
            PubShare.UserName = "admin";
            return new MainForm();
        }

        /// <summary>
        /// A null text returns the root itself; First throws if no node has the text.
        /// </summary>
        static TreeNode Node(MainForm form, string root, string text)
        {
            TreeNode r = Field<TreeView>(form, "tvCustomer").Nodes.Cast<TreeNode>().First(n => n.Text == root);
            return text == null ? r : r.Nodes.Cast<TreeNode>().First(n => n.Text == text);
        }

        static void Click(MainForm form, string root, string text)
        {
            Field<TreeView>(form, "tvCustomer").SelectedNode = Node(form, root, text);
            typeof(MainForm).GetMethod("TvCustomerAfterSelect", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
        }

        [Fact]
        public void CategoryChoiceSetsTheConditionAndARootChoosesAll()
        {
            using (var form = NewMain())
            {
                Click(form, "客户信息", "重要客户");
                // A category child sets the condition to its text and names it in the status
                // label.
                Assert.Equal("重要客户", MainForm.tvCustomerCon);
                Assert.Contains("重要客户", Field<Label>(form, "lblStatus").Text);
                Click(form, "客户信息", null);
                // Choosing the root clears the condition, meaning all customers.
                Assert.Equal("", MainForm.tvCustomerCon);
                // Only checks that choosing the other root completes without throwing.
                Click(form, "说明", null);
            }
        }

        [Fact]
        public void ExportWritesExactlyTheMatchingCustomersOrAllWhenNoneIsChosen()
        {
            string file = Path.GetTempFileName();
            MethodInfo export = typeof(MainForm).GetMethod("ExportCustomers", BindingFlags.NonPublic | BindingFlags.Instance);
            try
            {
                using (var form = NewMain())
                {
                    MainForm.tvCustomerCon = "普通客户";
                    export.Invoke(form, new object[] { file });
                    // One tab-separated line per matching customer: unit, contact, mobile,
                    // address, category.
                    Assert.Equal(new[] { "南海电子商行\t王强\t13700137003\t广州市天河区体育西路5号\t普通客户", "西山茶叶店\t赵敏\t13600136004\t杭州市西湖区龙井路8号\t普通客户" }, File.ReadAllLines(file));
                    MainForm.tvCustomerCon = "";
                    export.Invoke(form, new object[] { file });
                    // A second export to the same file must hold only its own lines, so the export
                    // overwrites rather than appends, and an empty condition exports every
                    // Customer row.
                    Assert.Equal((long)new DataOperator().ExecuteScalar("select count(*) from Customer"), File.ReadAllLines(file).Length);
                }
            }
            finally
            {
                MainForm.tvCustomerCon = "";
                File.Delete(file);
            }
        }

        [Fact]
        public void ModuleHelpShowsTheRemarkOfItsMenuRow()
        {
            string shown = null;
            // Stops itself at the first message box it finds, then reads the private msgbox_text
            // and closes the box so the click can return.
            var timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    timer.Stop();
                    shown = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    f.Close();
                }
            };
            using (var form = NewMain())
            {
                timer.Start();
                // The click blocks while the help message box is open; the timer closes it.
                Click(form, "说明", "短信记录");
                timer.Dispose();
            }
            // The text shown is the REMARK of the menu row with the same name as the clicked node.
            Assert.Equal(new DataOperator().ExecuteScalar("select REMARK from SysParam where PARAMGROUP = 'menu' and PARAMNAME = '短信记录'"), shown);
        }

        [Fact]
        public void RefreshTwiceLeavesOneSetOfButtonsAndNodes()
        {
            var db = new DataOperator();
            using (var form = NewMain())
            {
                MethodInfo refresh = typeof(MainForm).GetMethod("ToolStripStatusLabel5Click", BindingFlags.NonPublic | BindingFlags.Instance);
                refresh.Invoke(form, new object[] { null, null });
                // Refreshing twice must leave the counts of a single load, so each rebuild clears
                // the old buttons and nodes before adding.
                refresh.Invoke(form, new object[] { null, null });
                long menus = (long)db.ExecuteScalar("select count(*) from SysParam where PARAMGROUP = 'menu'");
                Assert.Equal(menus, Field<ToolStrip>(form, "toolStrip1").Items.Count);
                Assert.Equal(2, Field<TreeView>(form, "tvCustomer").Nodes.Count);
                // One child per 'cust' row plus one more.
                Assert.Equal((long)db.ExecuteScalar("select count(*) from SysParam where PARAMGROUP = 'cust'") + 1, Node(form, "客户信息", null).Nodes.Count);
                Assert.Equal(menus, Node(form, "说明", null).Nodes.Count);
            }
        }
    }
}
