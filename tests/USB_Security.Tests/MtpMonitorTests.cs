/*
 * Drives MtpMonitor through the device file. Plugging two devices must add rows to dt_New, with
 * Allow and Access taken from the allow list. Removing one device's line must drop its row and
 * show a message with its name. Every change must happen on the thread running the test. Each
 * condition is awaited with Pump, since the device file is only polled.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace USB_Security.Tests
{
    public class MtpMonitorTests : ProgramTest
    {
        [Fact]
        public void PluggedDevices_BecomeRowsOfTheNewDeviceGrid_AndLeaveWhenUnplugged()
        {
            SaveAllowList(Allowed(NewStick, "ReadOnly"));
            const string other = @"USB\VID_1234&PID_5678\0001";

            using (MessageBoxes boxes = new MessageBoxes())
            {
                MainForm form = Start();
                form.Show();
                List<Thread> changedOn = new List<Thread>();
                // Every row change and deletion records its thread, so the final assert can
                // require all of them on the test thread rather than the watcher's background
                // thread.
                form.dt_New.RowChanged += (s, e) => changedOn.Add(Thread.CurrentThread);
                form.dt_New.RowDeleted += (s, e) => changedOn.Add(Thread.CurrentThread);
                Plug(NewStick, "Samsung Flash Drive");
                Plug(other, "USB Input Device");

                Assert.True(Pump(() => form.dt_New.Rows.Count == 2));
                // NewStick is allowed as ReadOnly, so it gets true and "ReadOnly". The other
                // device is not on the list, so it gets false and "None".
                Assert.Equal(new object[] { true, "ReadOnly" }, new[] { form.dt_New.Rows[0]["Allow"], form.dt_New.Rows[0]["Access"] });
                Assert.Equal(new object[] { false, "None" }, new[] { form.dt_New.Rows[1]["Allow"], form.dt_New.Rows[1]["Access"] });
                Assert.True(Pump(() => Find<DataGridView>(form, "DGV_New").Rows.Count == 2));

                // Rewriting the file without NewStick's line counts as an unplug to the deletion
                // watcher.
                File.WriteAllLines(deviceFile, File.ReadAllLines(deviceFile).Where(l => !l.StartsWith(NewStick)));
                Assert.True(Pump(() => form.dt_New.Rows.Count == 1));
                Assert.Equal(new[] { other }, DeviceIds(form.dt_New));
                // The message is the disconnect text, a blank line, then the name the device was
                // plugged with.
                Assert.True(Pump(() => boxes.Texts.Contains("장치 연결 해제됨!\n\nSamsung Flash Drive")));
                Assert.All(changedOn, thread => Assert.Same(Thread.CurrentThread, thread));
            }
        }
    }
}
