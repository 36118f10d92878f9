/*
 * Tests the notice service and the two windows that use it against the database. NoticeService
 * stores and lists notices, FormFirstNotice saves one through its submit handler, and MainForm's
 * notice thread reports new notices on its status label. The helpers pump window messages
 * themselves, so the tests can wait on dialogs and on label text changed by the thread. The thread
 * test ends that thread with NoticeService.Library.NotifyStop. Every test deletes the rows it adds
 * in a finally block, keyed by its own Tid or Mainkey.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Notice;
using Com.TELMEBEX.Forms;
using Com.TELMEBEX.Forms.Notice;
using Xunit;
using static Enterprise.Tests.StartTests;

namespace Enterprise.Tests
{
    /// <summary>
    /// Not in parallel with other tests: every main window's Dispose calls NotifyStop.
    /// </summary>
    [CollectionDefinition("Notices", DisableParallelization = true)]
    public class NoticeCollection { }

    [Collection("Notices")]
    public class NoticeTests
    {
        /// <summary>
        /// Polls done every 50 ms and processes queued window messages between checks, until done
        /// holds or the time runs out. done is checked once more at the end, so a result that
        /// arrives on the last pass still counts. With seconds = 10 that is roughly 200 passes at
        /// most.
        /// </summary>
        static bool Pump(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return done();
        }


        /// <summary>
        /// Runs act, closing every other window it opens (a message box, a dialog) from a timer.
        /// </summary>
        static void ClosingOthers(Form form, Action act)
        {
            // A WinForms timer ticks only while some message loop runs. The modal loop of a dialog
            // that act opens supplies one, so the tick can close that dialog and let act return.
            // The using disposes the timer once act is done.
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += delegate
                {
                    // ToList takes a snapshot of OpenForms because closing a form removes it from
                    // that collection during the loop.
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                        open.Close();
                };
                timer.Start();
                act();
            }
        }

        /// <summary>
        /// Clicks 提交 and closes the message box it shows.
        /// </summary>
        static void Submit(Form form)
        {
            ClosingOthers(form, () => Call(form, "BtnNoticeSubmitClick"));
        }

        /// <summary>
        /// Of the notices under Mainkey nt8, the list must hold only 8101 (object "1"), 8104
        /// ("3,1,5", where 1 is a whole item) and 8106 (empty object). 8103 ("12"), 8102 ("2") and
        /// 8105 ("2,11") must be left out, even those that contain the digit 1.
        /// </summary>
        [Fact]
        public void ASavedNoticeIsFoundByIdAndListedOnlyForAMemberItNamesWhole()
        {
            var service = new NoticeService();
            try
            {
                Assert.True(service.AddNotice(new NoticeEntity { Tid = "8101", Mainkey = "nt8", Noticeobject = "1", Noticecontent = "给一号" }));
                Assert.True(service.AddNotice(new NoticeEntity { Tid = "8102", Mainkey = "nt8", Noticeobject = "2", Noticecontent = "给二号" }));
                // Tids 8103 to 8106 get these objects in order: "12", "3,1,5", "2,11" and the
                // empty string.
                string[] objects = { "12", "3,1,5", "2,11", "" };
                for (int i = 0; i < objects.Length; i++)
                    Assert.True(service.AddNotice(new NoticeEntity { Tid = "810" + (i + 3), Mainkey = "nt8", Noticeobject = objects[i] }));
                Assert.Equal("给一号", service.getNoticeInfo("8101").Noticecontent);
                // An id with no stored notice must yield null rather than an entity.
                Assert.Null(service.getNoticeInfo("8199"));
                Assert.Equal(new[] { "8101", "8104", "8106" }, service.GetNoticeList("Mainkey = 'nt8'").Rows.Cast<DataRow>().Select(r => r["Tid"].ToString()).OrderBy(t => t));
            }
            finally
            {
                // Deleting by the same Mainkey filter removes every row the test added, even when
                // an assertion above failed.
                Assert.True(service.deleteNotice("Mainkey = 'nt8'"));
            }
        }

        [Fact]
        public void TheDialogSavesANoticeForTheIdAndResavingUpdatesIt()
        {
            var service = new NoticeService();
            using (var form = new FormFirstNotice())
            {
                try
                {
                    // The spaces around the id are expected to be trimmed, because the notice is
                    // then looked up as "8201".
                    StartTests.Field<TextBox>(form, "txtBoxNoticeId").Text = " 8201 ";
                    StartTests.Field<DateTimePicker>(form, "dateTimePicker1").Value = new DateTime(2026, 3, 1);
                    var end = StartTests.Field<DateTimePicker>(form, "dateTimePicker2");
                    end.Value = new DateTime(2026, 3, 9);
                    Submit(form);
                    NoticeEntity saved = service.getNoticeInfo("8201");
                    // Both dates are expected back as yyyy-MM-dd strings and the object as "1",
                    // and label5 must show the stored content.
                    Assert.Equal(new[] { "2026-03-01", "2026-03-09", "1" }, new[] { saved.Begdate, saved.Enddate, saved.Noticeobject });
                    Assert.Equal(saved.Noticecontent, StartTests.Field<Label>(form, "label5").Text);

                    // Submitting again with the same id must update the stored row: only the end
                    // date changes and the content stays.
                    end.Value = new DateTime(2026, 3, 20);
                    Submit(form);
                    Assert.Equal("2026-03-20", service.getNoticeInfo("8201").Enddate);
                    Assert.Equal(saved.Noticecontent, service.getNoticeInfo("8201").Noticecontent);

                    // After the picker is moved away, DoShowServiceInfo must reload the saved end
                    // date into it.
                    end.Value = new DateTime(2026, 1, 1);
                    Call(form, "DoShowServiceInfo");
                    Assert.Equal(new DateTime(2026, 3, 20), end.Value.Date);
                }
                finally
                {
                    service.deleteNotice("Tid = 8201");
                }
            }
        }

        [Fact]
        public void TheThreadShowsANewNoticeOnceAndStopsOnNotifyStop()
        {
            // Stops any notice thread still running from an earlier main window; ?. skips the call
            // when no stop action is set.
            NoticeService.Library.NotifyStop?.Invoke();
            var service = new NoticeService();
            using (var form = new MainForm())
            {
                // Reading Handle creates the window handle without showing the form.
                IntPtr handle = form.Handle;
                var status = StartTests.Field<Label>(form, "lblStatus");
                try
                {
                    service.AddNotice(new NoticeEntity { Tid = "8301", Noticeobject = "1", Noticecontent = "线程测试通知" });
                    // The thread must show the new notice as 通知： followed by its content within 10
                    // seconds.
                    Assert.True(Pump(() => status.Text == "通知：线程测试通知", 10));
                    // After the label is cleared, 4 seconds with no new text shows that the same
                    // notice is not reported twice.
                    status.Text = "";
                    Pump(() => status.Text != "", 4);
                    Assert.Equal("", status.Text);

                    // ClosingOthers closes the window the module opens. The next notice must still
                    // appear afterwards, so the thread keeps working after such a window.
                    ClosingOthers(form, () => form.OpenModule("生日客户", "Com.TELMEBEX.Forms.MySpace.FormAllPro"));
                    service.AddNotice(new NoticeEntity { Tid = "8302", Noticeobject = "1", Noticecontent = "关闭对话框后的通知" });
                    Assert.True(Pump(() => status.Text == "通知：关闭对话框后的通知", 10));

                    var thread = StartTests.Field<Thread>(form, "noticeThread");
                    // NotifyStop must end the thread within 2 seconds; Join returns false if the
                    // time runs out.
                    NoticeService.Library.NotifyStop();
                    Assert.True(thread.Join(2000));
                }
                finally
                {
                    service.deleteNotice("Tid in (8301, 8302)");
                }
            }
        }
    }
}
