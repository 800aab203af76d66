using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using USB_Security.Library;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace USB_Security.Tests
{
    /// <summary>
    /// Each test starts in a fresh working folder, as the program does on a new machine, with its own copy of the
    /// sample device file that the stand-ins read.
    /// </summary>
    public abstract class ProgramTest : IDisposable
    {
        protected const string Mouse = @"USB\VID_046D&PID_C077\5&2A1B3C4D&0&1";
        protected const string StickUsb = @"USB\VID_0781&PID_5581\4C530001231115117435";
        protected const string StickDisk = @"USBSTOR\DISK&VEN_SANDISK&PROD_ULTRA&REV_1.00\4C530001231115117435&0";
        protected const string NewStick = @"USB\VID_090C&PID_1000\AA00000000011111";

        protected readonly string dir;
        protected readonly string deviceFile;
        private readonly List<MainForm> started = new List<MainForm>();

        protected ProgramTest()
        {
            dir = Path.Combine(Path.GetTempPath(), "usb-security-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            G.currPath = dir + "\\";
            G.dbFileFullPath = G.currPath + "DB\\UsbSecurity.db";
            G.strConn = "Data Source=" + G.dbFileFullPath + ";";

            deviceFile = Path.Combine(dir, "devices.txt");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devices.txt"), deviceFile);
            Environment.SetEnvironmentVariable("STUB_DEVICE_FILE", deviceFile);
        }

        /// <summary>Starts the program's main window, whose monitor is stopped when the test ends.</summary>
        protected MainForm Start()
        {
            MainForm form = new MainForm();
            started.Add(form);
            return form;
        }

        public void Dispose()
        {
            foreach (MainForm form in started)
            {
                form.mtpMonitor.StopWatching();
                form.Dispose();
            }
        }

        protected void Plug(string deviceId, string name)
        {
            File.AppendAllText(deviceFile, deviceId + "\t" + name + "\tdisabled\n");
        }

        /// <summary>The fields of the device file's line for this DeviceID.</summary>
        protected string[] Device(string deviceId)
        {
            return File.ReadAllLines(deviceFile).Select(l => l.Split('\t')).Single(f => f[0] == deviceId);
        }

        /// <summary>Writes usbAllow.json to the default policy folder, as an earlier save would have.</summary>
        protected void SaveAllowList(params UsbDevice[] devices)
        {
            Directory.CreateDirectory(Path.Combine(dir, "Settings"));
            Common.SavePolicy(Path.Combine(dir, "Settings", "usbAllow.json"), new UsbPolicy { AllowList = devices.ToList() });
        }

        protected static UsbDevice Allowed(string deviceId, string access)
        {
            return new UsbDevice { DeviceID = deviceId, Name = deviceId, Access = access, GroupName = "기본" };
        }

        protected static string StoredSetting(string resKey)
        {
            return UsbSecuritySetting.GetUsbSecuritySettingDt(resKey).Rows[0]["resValue"].ToString();
        }

        protected static string[] DeviceIds(DataTable dt)
        {
            return dt.Rows.Cast<DataRow>().Select(r => r["DeviceID"].ToString()).ToArray();
        }

        protected static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>Runs the message loop until the condition holds or the time is up.</summary>
        internal static bool Pump(Func<bool> until, int milliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return until();
        }
    }

    /// <summary>
    /// Answers each message box that any thread of the program shows while this lives: Yes when Yes is set and the
    /// box has that button, else it closes the box, which answers Cancel. Keeps the text of each box.
    /// </summary>
    public sealed class MessageBoxes : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        public bool Yes;
        private readonly HashSet<Form> answered = new HashSet<Form>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        public MessageBoxes()
        {
            timer.Tick += delegate
            {
                List<Form> open;
                try { open = Application.OpenForms.Cast<Form>().ToList(); }
                catch (InvalidOperationException) { return; } // another thread opened a form meanwhile: next tick
                foreach (Form box in open.Where(f => f.GetType().Name == "MessageBoxForm" && f.IsHandleCreated))
                {
                    if (!answered.Add(box))
                        continue;
                    lock (Texts)
                        Texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    Button yes = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Yes");
                    box.BeginInvoke(Yes && yes != null ? new Action(yes.PerformClick) : box.Close);
                }
            };
            timer.Start();
        }

        /// <summary>Waits until the boxes answered are gone, so that none is left to the next test.</summary>
        public void Dispose()
        {
            ProgramTest.Pump(() => !Application.OpenForms.Cast<Form>().Any(answered.Contains), 5000);
            timer.Dispose();
        }
    }
}
