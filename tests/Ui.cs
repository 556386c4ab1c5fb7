/*
 * A shared harness lets tests drive the program's WinForms windows. It seeds MySQL tables through
 * DbHelperMySQL, reads private fields and calls private handlers by reflection, and keeps modal
 * boxes and windows from blocking a test. Answer is the core: it runs an action on the test thread
 * while a WinForms timer, pumped by the modal loops that boxes and dialogs start, closes each new
 * message box, records its text in Shown and hands every other new visible form to a callback.
 * Start builds on Answer to log in and show the main window. Parallel runs are off because tests
 * share the database, the program folder and static state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using laike.DBUtility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace laike.Tests
{
    /// <summary>Drives the program's forms from a test: private members, message boxes, modal windows.</summary>
    public static class Ui
    {
        /// <summary>
        /// The repository root is computed once, when the type loads.
        /// </summary>
        public static readonly string Repo = FindRepo();

        static Ui()
        {
            // The program lives in Application.StartupPath (here the test host's folder): put its shipped files there and run from it.
            // (Setting.ini is copied by Reset, before each test.)
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sound.wav"), Path.Combine(Application.StartupPath, "Sound.wav"), true);
            Environment.CurrentDirectory = Application.StartupPath;
            // ThrowException lets an exception in a UI event handler propagate to the caller
            // instead of opening the WinForms error dialog, which no test would answer.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
            // Every WebRequest that has no proxy of its own is sent to this local proxy, not to
            // the host named in its URL.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:18080");
        }

        static string FindRepo()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // The stubs/server.py marker identifies the repository root.
            while (!File.Exists(Path.Combine(dir, "stubs", "server.py")))
            {
                // TrimEnd drops the trailing separator, so GetDirectoryName returns the parent and
                // not the same folder: /repo/tests/bin/ becomes /repo/tests.
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            return dir;
        }

        /// <summary>Empties every table and the settings that a run leaves behind.</summary>
        public static void Reset()
        {
            foreach (string table in new[] { "`user`", "fund", "log", "apiconfig", "laikelist", "ad", "sendww" })
            {
                // Only this fixed list of names is concatenated into the statement.
                DbHelperMySQL.ExecuteSql("truncate table " + table);
            }
            // Overwriting Setting.ini with the shipped copy keeps one test's setting changes from
            // reaching the next.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Setting.ini"), Path.Combine(Application.StartupPath, "Setting.ini"), true);
            // File.Delete does nothing when the file is absent, so Reset also works on a clean
            // folder.
            File.Delete(Path.Combine(Application.StartupPath, "userInfo.mp3"));
            File.Delete(Path.Combine(Application.StartupPath, "conf.config"));
            // Tests clear this static flag so that a new UserMain opens the login window.
            Windows.UserMain.isLogion = false;
        }

        /// <summary>
        /// Inserts an audited account whose name equals its number, with password 123456, a service
        /// period from now for the given days and a typeId that may be null; the returned id is
        /// read back by number.
        /// </summary>
        public static int Member(string no, int? typeId, int creator = 0, int days = 30)
        {
            DbHelperMySQL.ExecuteSql("insert into `user`(no,pass,name,typeId,ServiceStartTime,ServiceEndTime,Audit,creator) values(@p0,'123456',@p0,@p1,now(),date_add(now(), interval @p2 day),1,@p3)",
                no, typeId, days, creator);
            return Convert.ToInt32(DbHelperMySQL.GetSingle("select id from `user` where no=@p0", no));
        }

        public static int Visit(int creator, string taobaono, DateTime addtime, string ip = "1.1.1.1")
        {
            // Both statements go in one call, so last_insert_id() returns the id of the row just
            // inserted, and that id is returned.
            return Convert.ToInt32(DbHelperMySQL.GetSingle("insert into laikelist(taobaono,addtime,UrlReferrer,WebTitle,UserHostAddress,IpAddress,creator) values(@p0,@p1,'http://shop.example/item','宝贝',@p2,'杭州',@p3); select last_insert_id()",
                taobaono, addtime, ip, creator));
        }

        public static void Money(int creator, decimal money)
        {
            // Each call adds one deposit row dated now.
            DbHelperMySQL.ExecuteSql("insert into fund(name,money,creator,addTime) values('充值',@p0,@p1,now())", money, creator);
        }

        public static object Scalar(string sql, params object[] parms)
        {
            return DbHelperMySQL.GetSingle(sql, parms);
        }

        public static T Get<T>(object obj, string name)
        {
            // The walk covers base types because GetField, even with NonPublic, does not return
            // private fields declared on a base class; the first match wins.
            for (Type t = obj.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return (T)f.GetValue(obj);
            }
            // A name found on no type in the chain throws, and a field of another type makes the
            // cast throw.
            throw new MissingFieldException(obj.GetType().Name, name);
        }

        public static void Set(object form, string control, string text)
        {
            Get<Control>(form, control).Text = text;
        }

        public static void Click(object form, string control)
        {
            Control c = Get<Control>(form, control);
            // Other controls have their handler invoked by name: name plus _Click, or _LinkClicked
            // with link-less event args for a LinkLabel, so lnkLblPageNext calls
            // lnkLblPageNext_LinkClicked.
            if (c is Button) ((Button)c).PerformClick();
            else Call(form, c.Name + (c is LinkLabel ? "_LinkClicked" : "_Click"), c, c is LinkLabel ? new LinkLabelLinkClickedEventArgs(null) : EventArgs.Empty);
        }

        public static object Call(object obj, string method, params object[] args)
        {
            try
            {
                // Lookup is by name alone, so an overloaded name makes GetMethod throw
                // AmbiguousMatchException, and a missing one leaves null and Invoke fails.
                return obj.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(obj, args);
            }
            catch (TargetInvocationException e)
            {
                // Invoke wraps exceptions from the target; rethrowing the inner one with its own
                // stack lets an assertion inside a handler fail with its own message.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                // Throw never returns; this line only gives the catch an ending the language
                // accepts.
                throw;
            }
        }

        /// <summary>The texts of the message boxes that the last Answer closed.</summary>
        public static List<string> Shown;

        /// <summary>Runs action; every message box it shows is answered and its text collected.</summary>
        public static List<string> Answer(DialogResult answer, Action action, Action<Form> onForm = null)
        {
            // Shown is replaced on each call, so after Answer returns it holds only this call's
            // texts.
            List<string> texts = Shown = new List<string>();
            Exception error = null;
            // Forms already visible, such as an open main window, are marked seen, so only windows
            // opened during the action are handled.
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>().Where(f => f.Visible));
            // This timer ticks on the test thread through the message loop, so it fires only while
            // the action waits in a modal loop or in the DoEvents below.
            Timer timer = new Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // seen.Add returns false for a known form, so each form is handled once, on
                    // the first tick it is visible.
                    if (!f.Visible || !seen.Add(f)) continue;
                    // The message box window is recognised by its class name, and its text is read
                    // from a private field.
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        texts.Add(Get<string>(f, "msgbox_text"));
                        // Setting DialogResult on the modal box ends its loop, so the MessageBox
                        // call returns this answer.
                        f.DialogResult = answer;
                    }
                    else if (onForm != null)
                    {
                        // Out of the timer's tick, so that the boxes that onForm opens are answered too.
                        Form form = f;
                        f.BeginInvoke((Action)(() =>
                        {
                            // Only the first exception from a callback is kept; later ones are
                            // dropped.
                            try { onForm(form); }
                            catch (Exception ex) { error = error ?? ex; }
                        }));
                    }
                }
            };
            timer.Start();
            try
            {
                action();
                // One pass over pending messages runs callbacks queued near the end of the action,
                // so their effects and errors are in place before the check below.
                Application.DoEvents();
                // A callback's exception is rethrown on the test thread with its original stack.
                if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
            }
            finally
            {
                // Disposing stops the timer, so forms opened after this call are left alone.
                timer.Dispose();
            }
            return texts;
        }

        /// <summary>
        /// Every box is answered OK, and other forms are left unhandled.
        /// </summary>
        public static List<string> Ok(Action action) { return Answer(DialogResult.OK, action); }

        public static void Login(Form f, string no, string pass, bool remember = true)
        {
            // Returning for other forms lets Login serve as an onForm callback for every window.
            if (!(f is Windows.MemberLogin)) return;
            Set(f, "txtNo", no);
            Set(f, "txtPass", pass);
            Get<CheckBox>(f, "chkBoxPass").Checked = remember;
            Click(f, "btnLogin");
        }

        /// <summary>Starts the program as Program.Main does, logging in with the given account at the login window.</summary>
        public static Windows.UserMain Start(string no, string pass = "123456")
        {
            Windows.UserMain main = null;
            // The UserMain constructor is expected to show the login window modally for the
            // callback to fill, and the login must raise no message box.
            Assert.Empty(Answer(DialogResult.OK, () => main = new Windows.UserMain(), f => Login(f, no, pass)));
            Assert.True(Windows.UserMain.isLogion);
            // Stopping the polling timer means the window polls only when a test calls timer_Tick.
            Get<Timer>(main, "timer").Stop();
            // Any box raised while the main window loads is answered OK.
            Ok(main.Show);
            return main;
        }
    }
}
