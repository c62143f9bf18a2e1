using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DeviceStub;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PFN.Tests
{
    /// <summary>Drives the forms as a user would: their own controls and handlers, message boxes answered.</summary>
    public static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Any).GetValue(o);
        }

        public static void Click(object form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        /// <summary>Runs act; each message box it shows is recorded and answered Yes, or OK where it asks nothing.</summary>
        public static List<string> Answering(Action act)
        {
            var seen = new List<string>();
            var done = new HashSet<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (f.GetType().Name != "MessageBoxForm" || !f.Visible || !done.Add(f)) continue;
                    seen.Add((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
                    var buttons = (Button[])f.GetType().GetField("buttons", Any).GetValue(f);
                    (buttons.FirstOrDefault(b => b != null && b.Text.Replace("&", "") == "Yes") ?? buttons[0]).PerformClick();
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        /// <summary>Lets the form's timers run for ms milliseconds.</summary>
        public static void Pump(int ms)
        {
            for (var end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; Thread.Sleep(10))
                Application.DoEvents();
        }

        static int next = 10;

        /// <summary>A stand-in module of the given type on a loopback address of its own.</summary>
        public static Device Stub(string type, string fw = "V1.1")
        {
            var d = new Device { Type = type, Firmware = fw, Ip = new byte[] { 127, 0, 0, (byte)next++ } };
            d.Start(null);
            return d;
        }

        public static string IP(Device d)
        {
            return string.Join(".", d.Ip);
        }
    }
}
