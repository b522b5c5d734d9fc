using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using dmx_test1;

// One form at a time: the tests share the static serial port, the registry and the display.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DmxGenerator.Tests {
    /// <summary>
    /// Drives the real form1 as a user would: its menu, its controls, and the message boxes and
    /// file dialogs it opens (Mono shows both as forms in Application.OpenForms).
    /// </summary>
    static class Ui {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>Starts form1 as Program does, after setting the registry values it reads at start.</summary>
        public static form1 Start(string lastShow = null, string lastComport = null) {
            SetRegistry("last_show", lastShow);
            SetRegistry("last_comport", lastComport);
            form1 form = new form1();
            form.Show();
            Pump(100);
            return form;
        }

        public static void SetRegistry(string name, string value) {
            if (value == null) Application.UserAppDataRegistry.DeleteValue(name, false);
            else Application.UserAppDataRegistry.SetValue(name, value);
        }

        public static string Registry(string name) {
            return (string)Application.UserAppDataRegistry.GetValue(name);
        }

        public static void Pump(int milliseconds) {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do { Application.DoEvents(); Thread.Sleep(5); } while (DateTime.Now < end);
        }

        public static MenuItem Item(Form form, params string[] path) {
            Menu menu = form.Menu;
            foreach (string text in path) menu = menu.MenuItems.Cast<MenuItem>().Single(m => m.Text == text);
            return (MenuItem)menu;
        }

        public static void Menu(Form form, params string[] path) {
            Item(form, path).PerformClick();
            Pump(50);
        }

        public static T Get<T>(Form form, string name) where T : Control {
            return (T)form.Controls[name];
        }

        public static void Click(Form form, string name) {
            Get<Button>(form, name).PerformClick();
        }

        /// <summary>Raises a control's handler that the control cannot raise by itself (Scroll, MouseDown, MouseUp).</summary>
        public static void Raise(Form form, string handler, EventArgs e) {
            form.GetType().GetMethod(handler, Private).Invoke(form, new object[] { form, e });
        }

        /// <summary>Moves fader 1..12 as a drag would, raising its Scroll handler.</summary>
        public static void Fader(Form form, int fader, int value) {
            Get<TrackBar>(form, "trackBar" + fader).Value = value;
            Raise(form, "trackBar" + fader + "_Scroll", EventArgs.Empty);
        }

        public static void Flash(Form form, int button, bool down) {
            Raise(form, "button_flash" + button + (down ? "_MouseDown" : "_MouseUp"), new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        /// <summary>Record mode: zeroes the faders, sets the first ones to levels, then stores them as scene "scene" of "page".</summary>
        public static void Store(Form form, int page, int scene, params int[] levels) {
            Click(form, "buttonpage" + page);
            Click(form, "button_zerofaders");
            for (int n = 0; n < levels.Length; n++) Fader(form, n + 1, levels[n]);
            Click(form, "buttonrecord");
            Flash(form, scene, true);
        }

        public static T Field<T>(object owner, string name) {
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        /// <summary>
        /// Runs act and answers the dialogs it opens, in order: a message box by the text of the
        /// button to press, a file dialog by the path to type. Returns the message boxes' texts.
        /// </summary>
        public static List<string> Answer(Action act, params string[] answers) {
            List<string> seen = new List<string>();
            Queue<string> left = new Queue<string>(answers);
            HashSet<Form> done = new HashSet<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList()) {
                    if (done.Contains(dialog) || !dialog.Visible || left.Count == 0) continue;
                    if (dialog.GetType().Name == "MessageBoxForm") {
                        done.Add(dialog);
                        seen.Add(Field<string>(dialog, "msgbox_text"));
                        string answer = left.Dequeue();
                        dialog.Controls.OfType<Button>().Single(b => b.Text == answer).PerformClick();
                    }
                    else if (dialog.GetType().Name == "DialogForm") {
                        done.Add(dialog);
                        FileDialog owner = (FileDialog)typeof(CommonDialog).GetNestedType("DialogForm", Private | BindingFlags.Public).GetField("owner", Private).GetValue(dialog);
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(owner)).Text = left.Dequeue();
                        ((Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(owner)).PerformClick();
                    }
                }
            };
            timer.Start();
            try {
                act();
                Pump(100);
            }
            finally {
                timer.Dispose();
            }
            return seen;
        }

        /// <summary>The DMX monitor's log (stubs/usb-rs485/run.sh) ends here now.</summary>
        public static long MonitorMark() {
            return new FileInfo(Environment.GetEnvironmentVariable("DMX_MONITOR_LOG")).Length;
        }

        /// <summary>Waits up to 3 s for the monitor to print this frame line after the mark.</summary>
        public static bool MonitorSaw(long mark, string frame) {
            return Settle(delegate {
                using (FileStream log = new FileStream(Environment.GetEnvironmentVariable("DMX_MONITOR_LOG"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {
                    log.Seek(mark, SeekOrigin.Begin);
                    return new StreamReader(log).ReadToEnd().Split('\n').Contains(frame);
                }
            }, true);
        }

        /// <summary>What read gives once it gives expected, or after 3 s: for the output and mixer threads.</summary>
        public static T Settle<T>(Func<T> read, T expected) {
            for (int wait = 0; wait < 60 && !read().Equals(expected); wait++) Pump(50);
            return read();
        }

        /// <summary>How many of this process's threads are running or ready to run, the least of 10 looks: the test's own, and the spinning mixer and output threads.</summary>
        public static int Running() {
            int least = int.MaxValue;
            for (int look = 0; look < 10; look++) {
                least = Math.Min(least, Directory.GetDirectories("/proc/self/task").Count(delegate (string task) {
                    try { return File.ReadAllText(task + "/stat").Split(')').Last().Trim()[0] == 'R'; }
                    catch (IOException) { return false; }
                }));
                Pump(20);
            }
            return least;
        }

        /// <summary>Ends the form through its own closing path, so that its output and mixer threads stop.</summary>
        public static void Close(form1 form) {
            if (form.IsDisposed) return;
            if (Field<byte>(form, "data_changed_flag") == 1) Answer(form.Close, "No");
            else Answer(form.Close, "Yes");
        }
    }
}
