using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using SeldeRia;

namespace Tests
{
    /// <summary>
    /// Opens MainForm as Program does and reaches its private controls and members.
    /// </summary>
    static class Tool
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>The serial stand-in's port; TEST_PORT lets two test runs share a machine.</summary>
        public static readonly string Port = Environment.GetEnvironmentVariable("TEST_PORT") ?? "/dev/ttyUSB7";

        public static MainForm Open(int level = 2)
        {
            typeof(MainForm).Assembly.GetType("SeldeRia.Program").GetField("level").SetValue(null, level);
            MainForm form = new MainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Opens the tool on the serial stand-in with the given model (comboBox10 index) and
        /// connects.
        /// </summary>
        public static MainForm Connect(int model, int level = 0, string link = "UART")
        {
            MainForm form = Open(level);
            form.Get<ComboBox>("comboBox10").SelectedIndex = model;
            form.Get<ComboBox>("comboBox1").Text = link;
            form.Get<ComboBox>("comboBox2").Text = Port;
            form.Press("button53");
            return form;
        }

        public static T Get<T>(this MainForm form, string name)
        {
            return (T)typeof(MainForm).GetField(name, Private).GetValue(form);
        }

        public static object Call(this MainForm form, string method, params object[] args)
        {
            return typeof(MainForm).GetMethod(method, Private).Invoke(form, args);
        }

        public static string Log(this MainForm form)
        {
            return form.Get<RichTextBox>("richTextBox1").Text;
        }

        /// <summary>
        /// Shows the button's tab page, clicks it and returns the log lines it added.
        /// </summary>
        public static string Press(this MainForm form, string button)
        {
            Button target = form.Get<Button>(button);
            for (Control c = target; c != null; c = c.Parent)
            {
                if (c is TabPage) ((TabControl)c.Parent).SelectedTab = (TabPage)c;
            }
            int before = form.Log().Length;
            target.PerformClick();
            Application.DoEvents();
            return form.Log().Substring(before);
        }

        /// <summary>
        /// Answers the next message box with the button of that text ("Yes", "No", "OK").
        /// </summary>
        public static void Answer(string text)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms)
                {
                    foreach (Control c in box.Controls)
                    {
                        if (c is Button && c.Text == text)
                        {
                            timer.Stop();
                            ((Button)c).PerformClick();
                            return;
                        }
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Runs the message loop until the log holds the text (a download runs on its own thread).
        /// </summary>
        public static string WaitFor(this MainForm form, string text, int seconds = 30)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!form.Log().Contains(text) && watch.Elapsed.TotalSeconds < seconds) Application.DoEvents();
            return form.Log();
        }
    }
}
