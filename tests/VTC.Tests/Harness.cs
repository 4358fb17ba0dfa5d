using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VTC.Tests
{
    /// <summary>
    /// Drives Form1 as the program does. The prefs folder lies under HOME, which the test command
    /// points at a temporary folder; every test starts with it empty.
    /// </summary>
    public abstract class Harness : IDisposable
    {
        protected static readonly string Folder = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Talmenia_VTC");

        protected readonly StringWriter Output = new StringWriter();
        private readonly TextWriter console = Console.Out;
        private readonly List<Form1> forms = new List<Form1>();

        protected Harness()
        {
            if (Directory.Exists(Folder))
                Directory.Delete(Folder, true);
            Directory.CreateDirectory(Folder);
            Form1.Alerted = false;
            Console.SetOut(Output);
        }

        public void Dispose()
        {
            foreach (Form1 form in forms)
                form.Dispose();
            Console.SetOut(console);
        }

        protected static string Prefs(string name)
        {
            return Path.Combine(Folder, name);
        }

        protected static void WritePrefs(string name, params string[] lines)
        {
            File.WriteAllLines(Prefs(name), lines);
        }

        /// <summary>Starts a main window: its Load runs LoadWindow_Settings and Init.</summary>
        protected Form1 Start()
        {
            Form1 form = new Form1();
            forms.Add(form);
            form.Show();
            Application.DoEvents();
            return form;
        }

        protected static object Call(object target, string name, params object[] args)
        {
            MethodInfo method = typeof(Form1).GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic
                | BindingFlags.Static | BindingFlags.Instance);
            try
            {
                return method.Invoke(method.IsStatic ? null : target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        protected static T Member<T>(Form1 form, string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Runs show, which opens modal windows; each one that opens is handed to use, or closed
        /// when use is null. Returns how many opened.
        /// </summary>
        protected static int OnDialogs(Action show, Action<Form> use = null)
        {
            int opened = 0;
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += (sender, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    opened++;
                    if (use == null)
                        dialog.Close();
                    else
                        use(dialog);
                }
            };
            timer.Start();
            try
            {
                show();
            }
            finally
            {
                timer.Dispose();
            }
            return opened;
        }

        /// <summary>Waits for the next minute when this one is about to end.</summary>
        protected static void AwayFromMinuteEnd()
        {
            while (DateTime.Now.Second >= 55)
                System.Threading.Thread.Sleep(200);
        }

        /// <summary>The hour as the clock shows it, 1 to 12.</summary>
        protected static int Hour12(DateTime time)
        {
            return time.Hour % 12 == 0 ? 12 : time.Hour % 12;
        }

        protected static string AmPm(DateTime time)
        {
            return time.Hour < 12 ? "AM" : "PM";
        }

        /// <summary>Runs the message loop for the given time, so that the form's timers tick.</summary>
        protected static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }
}
