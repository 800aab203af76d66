/*
 * Tests MainForm start-up and the path save buttons through ProgramTest helpers, inside a
 * MessageBoxes scope that records message texts and answers questions. Show() is called first: it
 * gives the form a binding context, and without one a bound DataGridView reports no rows and the
 * controls' clicks and lookups would run on an unshown form.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using USB_Security.Library;
using Xunit;

namespace USB_Security.Tests
{
    public class MainFormTests : ProgramTest
    {
        [Fact]
        public void Start_CreatesTablesAndSettingRows_FillsTheAllowedGridFromJson_AndStartsTheMonitor()
        {
            // Only Mouse is in the JSON before start-up, so the allowed grid must list exactly
            // that device.
            SaveAllowList(Allowed(Mouse, "FullAccess"));

            using (new MessageBoxes())
            {
                MainForm form = Start();
                form.Show();

                Assert.True(Common.isTableExist("UsbDevice"));
                Assert.True(Common.isTableExist("UsbSecuritySetting"));
                // A fresh database stores empty values for both path settings.
                Assert.Equal("", StoredSetting("saveFilePath"));
                Assert.Equal("", StoredSetting("logFilePath"));
                DataGridView grid = Find<DataGridView>(form, "DGV_Device");
                Assert.Equal(new[] { Mouse }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["DeviceID"].Value));
                // A non-null watcher shows that StartWatching ran in the constructor.
                Assert.NotNull(form.mtpMonitor.watcher);
            }
        }

        [Fact]
        public void LoadPolicy_TakesTheDatabaseListOnlyWhenJsonHoldsFewerDevices()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Start();
                // These rows go into the database after start-up, while no allow list was saved to
                // the JSON, so the JSON holds fewer devices and LoadPolicy returns the database
                // pair.
                Common.ExecuteQuery(Allowed(Mouse, "FullAccess").GetInsertTr());
                Common.ExecuteQuery(Allowed(StickUsb, "FullAccess").GetInsertTr());

                UsbPolicy up;
                Common.LoadPolicy(out up);
                Assert.Equal(new[] { Mouse, StickUsb }, up.AllowList.Select(d => d.DeviceID));
                // Exactly one message box appears over start-up and this load.
                Assert.Single(boxes.Texts);

                // Now the JSON holds two devices, and the database also holds two. That is not
                // fewer, so the JSON order NewStick, StickDisk comes back.
                SaveAllowList(Allowed(NewStick, "ReadOnly"), Allowed(StickDisk, "FullAccess"));
                Common.LoadPolicy(out up);
                Assert.Equal(new[] { NewStick, StickDisk }, up.AllowList.Select(d => d.DeviceID));
            }
        }

        [Fact]
        public void SaveButton_StoresTheFolderInTheTableAndInMemory()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            {
                MainForm form = Start();
                form.Show();
                // The folder is created first, so the save goes through without a question and
                // shows the single notice.
                string folder = Directory.CreateDirectory(Path.Combine(dir, "policy")).FullName;

                Find<TextBox>(form, "TB_JsonPath").Text = folder;
                Find<Button>(form, "Btn_SaveJsonPath").PerformClick();

                Assert.Equal(folder, StoredSetting("saveFilePath"));
                Assert.Equal(folder, G.usbSecuritySetting.saveFilePath);
                Assert.Equal(new[] { "설정 저장 경로를 설정하였습니다." }, boxes.Texts);
            }
        }

        [Fact]
        public void SaveButton_StoresAMissingFolderOnlyOnYes_AndAnEmptyBoxMeansTheDefaultFolder()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            {
                MainForm form = Start();
                form.Show();
                TextBox box = Find<TextBox>(form, "TB_LogPath");
                Button save = Find<Button>(form, "Btn_SaveLogPath");
                string missing = Path.Combine(dir, "missing");

                box.Text = missing;
                // boxes.Yes is not yet set, so the question about the missing folder is answered
                // No. Nothing is stored, and the in-memory path stays the default Log folder.
                save.PerformClick();
                Assert.Equal("", StoredSetting("logFilePath"));
                Assert.Equal(G.currPath + "Log\\", G.usbSecuritySetting.logFilePath);

                boxes.Yes = true;
                save.PerformClick();
                Assert.Equal(missing, StoredSetting("logFilePath"));
                Assert.Equal(missing, G.usbSecuritySetting.logFilePath);

                // An empty box clears the stored value and sends the in-memory path back to the
                // default folder.
                box.Text = "";
                save.PerformClick();
                Assert.Equal("", StoredSetting("logFilePath"));
                Assert.Equal(G.currPath + "Log\\", G.usbSecuritySetting.logFilePath);
            }
        }
    }
}
