using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Runs a test body on a UI thread of its own and drives the windows from there.</summary>
    public static class Ui
    {
        /// <summary>Texts of the message boxes closed by the last Run.</summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>Exceptions that escaped a window's handler during the last Run.</summary>
        private static readonly List<Exception> Errors = new List<Exception>();

        /// <summary>
        /// The search port of this run (config.ini [Search] port), its own so that the stand-ins of
        /// another run on this machine do not answer its searches.
        /// </summary>
        public static readonly int SearchPort = ChooseSearchPort();

        private static int ChooseSearchPort()
        {
            int port = ContentCore.Util.IPAndPortHelper.GetFirstAvailablePort(new Random().Next(30000, 60000));
            ContentCore.Util.OperateIniFile.WriteIniPara("Search", "port", port.ToString());
            return port;
        }

        private static readonly System.Collections.Concurrent.BlockingCollection<Action> work = new System.Collections.Concurrent.BlockingCollection<Action>();

        /// <summary>
        /// One UI thread serves every test: Mono's WindowsFormsSynchronizationContext posts to the
        /// thread that first used it, so a panel's awaits resume only there.
        /// </summary>
        private static readonly Thread thread = StartThread();

        private static Thread StartThread()
        {
            Thread ui = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                Application.ThreadException += (s, e) => Errors.Add(e.Exception);
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
            }) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            return ui;
        }

        public static void Run(Action body)
        {
            Exception failure = null;
            var done = new ManualResetEventSlim();
            Messages.Clear();
            Errors.Clear();
            work.Add(() =>
            {
                // A panel's message box is modal: a timer closes it from the test's side.
                using (var closer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    closer.Tick += (s, e) => CloseMessageBoxes();
                    closer.Start();
                    try
                    {
                        body();
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        form.Dispose();
                }
                done.Set();
            });
            done.Wait();
            if (failure == null && Errors.Count > 0)
                failure = Errors[0];
            if (failure != null)
                throw new Exception(failure.Message, failure);
        }

        /// <summary>Processes window messages until the condition holds; fails after the timeout.</summary>
        public static void WaitFor(Func<bool> condition, int timeoutMs = 10000, string what = "condition")
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("waited in vain for " + what);
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Processes window messages for a while.</summary>
        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>A private field of a panel (its controls and state).</summary>
        public static T Get<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>A control or another member of the main window's panel.</summary>
        public static T Control<T>(ConfigTool.MainForm form, string name)
        {
            return Get<T>(form.Panel, name);
        }

        /// <summary>Reads all parameters through the main window and waits until the read has ended.</summary>
        public static void ReadAll(ConfigTool.MainForm form)
        {
            form.btnRead.PerformClick();
            WaitFor(() => !Get<bool>(form.Panel, "queryFlag"), 60000, "read end");
        }

        /// <summary>Writes all parameters through the main window and waits until the write has ended.</summary>
        public static void WriteAll(ConfigTool.MainForm form)
        {
            form.btnWrite.PerformClick();
            WaitFor(() => !Get<bool>(form.Panel, "setFlag"), 60000, "write end");
        }

        /// <summary>Clicks a button of the panel on its tab page (one on a hidden page does not click), then lets its exchanges run.</summary>
        public static void Click(ConfigTool.MainForm form, string button, int ms = 600)
        {
            Button target = Control<Button>(form, button);
            Control<TabControl>(form, "tabConn").SelectedTab = Page(target);
            target.PerformClick();
            Pump(ms);
        }

        /// <summary>The tab page that holds a control.</summary>
        public static TabPage Page(Control control)
        {
            while (!(control is TabPage))
                control = control.Parent;
            return (TabPage)control;
        }

        /// <summary>Calls a private method of a panel (a designer-wired handler).</summary>
        public static object Call(object owner, string name, params object[] args)
        {
            MethodInfo method = owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return method.Invoke(owner, args);
        }

        private static void CloseMessageBoxes()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form.GetType().Name != "MessageBoxForm")
                    continue;
                Messages.Add(string.Join(" ", form.Controls.Cast<Control>().Select(c => c.Text).Concat(new[] { MessageText(form) }).Where(t => !string.IsNullOrEmpty(t))));
                form.Close();
            }
        }

        private static string MessageText(Form form)
        {
            FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return field == null ? null : field.GetValue(form) as string;
        }
    }
}
