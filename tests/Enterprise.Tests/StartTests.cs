/*
 * Holds the reflection helpers that the other test classes import with using static. Also tests
 * login, the rights-filtered toolbar and the opening of a module tab. Field and Call walk from the
 * object's runtime type up through its base classes, asking each type only for the members it
 * declares itself, so private members of a base class are found.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Com.Server.AppCode.DAO;
using Com.TELMEBEX;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.User;
using Com.TELMEBEX.Forms;
using Xunit;

// The screens share static state (the logged-in user, the module flags): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Enterprise.Tests
{
    public class StartTests
    {
        /// <summary>
        /// The field of that name, declared by the owner's class or one of its bases.
        /// </summary>
        internal static T Field<T>(object owner, string name)
        {
            // The loop has no exit test: when no class declares the name, t becomes null after
            // object and the next GetField throws NullReferenceException, so Field never returns a
            // default. The cast throws when the value is not a T.
            for (Type t = owner.GetType(); ; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (f != null)
                    return (T)f.GetValue(owner);
            }
        }

        /// <summary>
        /// Calls the method of that name; an event handler called with no arguments gets (null, EventArgs.Empty).
        /// </summary>
        internal static object Call(object owner, string name, params object[] args)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (m != null)
                    return m.Invoke(owner, args.Length == 0 && m.GetParameters().Length == 2 ? new object[] { null, EventArgs.Empty } : args);
            }
            // Reached when no type in the chain declares a method of that name.
            throw new MissingMethodException(name);
        }

        [Fact]
        public void LoginTakesTheSeededOperatorAndRefusesAWrongPassword()
        {
            Assert.True(Program.Login());
            Assert.Equal("admin", PubShare.UserName);
            Assert.False(new UserService().UserLogin(new UserEntity { UserName = "admin", UserPass = "wrong" }));
        }

        [Fact]
        public void MenuShowsTheRowsTheRightsAllow()
        {
            var db = new DataOperator();
            db.ExecuteNonQuery("delete from UserRight where Username = 'menutest'");
            // Rightscope is a space-separated list of menu names; this user may see two of them.
            db.ExecuteNonQuery("insert into UserRight (Username, Rightscope) values ('menutest', @p0)", "短信记录 编号设置");
            try
            {
                PubShare.UserName = "admin";
                // The admin user is expected to see one toolbar item per 'menu' row in SysParam.
                using (var all = new MainForm())
                    Assert.Equal((long)db.ExecuteScalar("select count(*) from SysParam where PARAMGROUP = 'menu'"), Field<ToolStrip>(all, "toolStrip1").Items.Count);
                PubShare.UserName = "menutest";
                using (var some = new MainForm())
                    Assert.Equal(new[] { "短信记录", "编号设置" }, Field<ToolStrip>(some, "toolStrip1").Items.Cast<ToolStripItem>().Select(i => i.Text));
            }
            finally
            {
                PubShare.UserName = "admin";
                db.ExecuteNonQuery("delete from UserRight where Username = 'menutest'");
            }
        }

        [Fact]
        public void AMenuUserControlOpensOnceAsATab()
        {
            PubShare.UserName = "admin";
            using (var main = new MainForm())
            {
                main.OpenModule("销售记录", "Com.TELMEBEX.Forms.Salerecord.UCSalerecord");
                main.OpenModule("销售记录", "Com.TELMEBEX.Forms.Salerecord.UCSalerecord");
                var tabs = Field<TabControl>(main, "tabControl1");
                Assert.Equal(1, tabs.TabPages.Count);
                Assert.Equal("销售记录", tabs.SelectedTab.Text);
                Assert.Equal(1, MainForm.salerecordflag);
            }
            // The flag is static and outlives the window, so it is reset for the tests that
            // follow.
            MainForm.salerecordflag = 0;
        }
    }
}
