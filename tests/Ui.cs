using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Basic.MySQLManageClient.Tests
{
    /// <summary>
    /// Starts the program once for all tests through its own Main, in this process, and drives its
    /// windows as a user does. Under Mono the program's folder (Application.StartupPath) comes from
    /// the process's first argument, so that is made the program's copy in the test output, beside
    /// its config and MySqlFile.
    /// </summary>
    static class Ui
    {
        [DllImport("__Internal")]
        private static extern int mono_runtime_set_main_args(int argc, string[] argv);

        private static readonly Lazy<MainForm> main = new Lazy<MainForm>(Start);

        public static MainForm Main { get { return main.Value; } }

        private static MainForm Start()
        {
            mono_runtime_set_main_args(1, new[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Basic.MySQLManageClient.exe") });
            Thread thread = new Thread(() => typeof(MainForm).Assembly.EntryPoint.Invoke(null, null));
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            WaitUntil(() => InfoManager.mainform != null && InfoManager.mainform.IsHandleCreated);
            return InfoManager.mainform;
        }

        /// <summary>Runs SQL on the local server with the program's settings.</summary>
        public static object Sql(string sql)
        {
            return MySqlHelper.ExecuteScalar(PubClass.LocalConnectString, sql);
        }

        /// <summary>The log file the program's log4net settings write, beside the program.</summary>
        public static string Log()
        {
            using (FileStream stream = new FileStream(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log", "MySQLManageClient.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>Starts the program if need be, and closes what an earlier test left open.</summary>
        public static void Reset()
        {
            MainForm main = Main;
            foreach (Form form in OpenForms().Reverse())
            {
                if (form != main) form.Invoke(new Action(form.Close));
            }
            // Mono's System.Drawing is not safe against fonts finalized while other threads draw:
            // finalize the last test's leftovers now, while nothing draws.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        public static void WaitUntil(Func<bool> condition, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) throw new TimeoutException();
                Thread.Sleep(100);
            }
        }

        public static T WaitFor<T>(Func<T> probe) where T : class
        {
            T found = null;
            WaitUntil(() => (found = probe()) != null);
            return found;
        }

        /// <summary>Runs on the control's thread.</summary>
        public static T On<T>(Control control, Func<T> func)
        {
            return (T)control.Invoke(func);
        }

        public static void On(Control control, Action action)
        {
            On(control, () => { action(); return true; });
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static string[] Lines()
        {
            return On(Main, () => Main.listBoxControl1.Items.Cast<object>().Select(item => item.ToString()).ToArray());
        }

        /// <summary>Opens the entry's menu and clicks the entry, without waiting: it may open a dialog.</summary>
        public static void Click(Form form, string item)
        {
            form.BeginInvoke(new Action(() =>
            {
                ToolStripItem entry = FindItem(form.MainMenuStrip.Items, item);
                ToolStripMenuItem menu = entry.OwnerItem as ToolStripMenuItem;
                if (menu != null) menu.ShowDropDown();
                entry.PerformClick();
            }));
        }

        /// <summary>Mono's ToolStripItemCollection.Find does not look into drop-downs.</summary>
        private static ToolStripItem FindItem(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripItem item in items)
            {
                ToolStripMenuItem menu = item as ToolStripMenuItem;
                ToolStripItem found = item.Name == name ? item : menu == null ? null : FindItem(menu.DropDownItems, name);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>Presses a button without waiting, since it may open a dialog.</summary>
        public static void Press(Form form, string button)
        {
            form.BeginInvoke(new Action(() => Find<Button>(form, button).PerformClick()));
        }

        public static T WaitForm<T>() where T : Form
        {
            return WaitFor(() => OpenForms().OfType<T>().FirstOrDefault(form => form.Visible && form.IsHandleCreated));
        }

        /// <summary>The forms open now, read from this thread: the UI thread may be held.</summary>
        private static Form[] OpenForms()
        {
            try
            {
                return Application.OpenForms.Cast<Form>().ToArray();
            }
            catch (InvalidOperationException)
            {
                return new Form[0];
            }
        }

        /// <summary>Waits for a message box, which the program's UI thread shows, closes it and returns its text.</summary>
        public static string CloseMessageBox()
        {
            Form box = WaitFor(() => OpenForms().FirstOrDefault(form => form.GetType().Name == "MessageBoxForm" && form.Visible && form.IsHandleCreated));
            Assert.Same(On(Main, () => Thread.CurrentThread), On(box, () => Thread.CurrentThread));
            string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            box.Invoke(new Action(box.Close));
            WaitUntil(() => !OpenForms().Contains(box));
            return text;
        }

        /// <summary>Opens frmRestore from the main window's menu entry.</summary>
        public static frmRestore OpenRestore(string item)
        {
            Click(Main, item);
            return WaitForm<frmRestore>();
        }

        /// <summary>Starts the form's job from its menu entry.</summary>
        public static void Run(frmRestore form, string item)
        {
            WaitIdle(form);
            Click(form, item);
        }

        /// <summary>Waits for the form's last job to end.</summary>
        private static void WaitIdle(frmRestore form)
        {
            WaitUntil(() => !On(form, () => Find<ProgressBar>(form, "progressBar1").Visible));
        }

        /// <summary>Waits for the form's job to end, then closes the form.</summary>
        public static void Close(frmRestore form)
        {
            WaitIdle(form);
            On(form, form.Close);
            WaitUntil(() => !OpenForms().Contains(form));
        }
    }
}
