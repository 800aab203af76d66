/*
 * Edits F_SimpleModify's grid for two allowed devices. Unchecking Allow must set Access to "None"
 * and drop the device from the editor's AllowList, and re-checking must bring it back. An Access
 * edit must reach AllowList at once. Btn_SaveAll_Edit must write the list both to
 * Settings/usbAllow.json and to the database.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using USB_Security.Library;
using Xunit;

namespace USB_Security.Tests
{
    public class SimpleModifyTests : ProgramTest
    {
        [Fact]
        public void Editor_AllowAndAccessEdits_ReachTheAllowList_AndSaveWritesBothStores()
        {
            SaveAllowList(Allowed(Mouse, "FullAccess"), Allowed(StickDisk, "ReadOnly"));
            Start();

            // Yes = true answers any question the editor asks on save.
            using (MessageBoxes boxes = new MessageBoxes { Yes = true })
            using (F_SimpleModify editor = new F_SimpleModify())
            {
                editor.Show();
                DataGridView grid = Find<DataGridView>(editor, "DGV_DeviceEdit");
                DataGridViewRow mouse = grid.Rows[0], disk = grid.Rows[1];

                mouse.Cells["DGV_DeviceEdit_Allow"].Value = false;
                // Unchecking shows "None" and removes Mouse from the editor's list at once.
                Assert.True(Pump(() => (string)mouse.Cells["DGV_DeviceEdit_Access"].Value == "None"));
                Assert.DoesNotContain(editor.up.AllowList, d => d.DeviceID == Mouse);
                mouse.Cells["DGV_DeviceEdit_Allow"].Value = true;
                Find<Button>(editor, "Btn_SaveAll_Edit").PerformClick();
                // After re-checking, the saved JSON holds the earlier FullAccess, not "None". The
                // cell catches up only afterwards, which the next line waits for.
                Assert.Equal("FullAccess", Common.LoadPolicy(Path.Combine(dir, "Settings", "usbAllow.json")).AllowList.Single(d => d.DeviceID == Mouse).Access);
                Assert.True(Pump(() => (string)mouse.Cells["DGV_DeviceEdit_Access"].Value == "FullAccess"));
                Assert.Equal("FullAccess", editor.up.AllowList.Single(d => d.DeviceID == Mouse).Access);

                disk.Cells["DGV_DeviceEdit_Allow"].Value = false;
                Assert.True(Pump(() => (string)disk.Cells["DGV_DeviceEdit_Access"].Value == "None"));
                // While the row is unchecked, ReadOnly is chosen and then Allow is checked again.
                // The chosen value must survive instead of being reset.
                disk.Cells["DGV_DeviceEdit_Access"].Value = "ReadOnly";
                disk.Cells["DGV_DeviceEdit_Allow"].Value = true;
                // The condition never holds, so Pump runs for its full 500 limit, giving any
                // delayed reset time to show.
                Pump(() => false, 500);
                Assert.Equal("ReadOnly", disk.Cells["DGV_DeviceEdit_Access"].Value);
                Assert.Equal("ReadOnly", editor.up.AllowList.Single(d => d.DeviceID == StickDisk).Access);

                mouse.Cells["DGV_DeviceEdit_Access"].Value = "ReadOnly";
                // Changing Access on an allowed row updates the editor's list without saving.
                Assert.Equal("ReadOnly", editor.up.AllowList.Single(d => d.DeviceID == Mouse).Access);

                Find<Button>(editor, "Btn_SaveAll_Edit").PerformClick();
                UsbPolicy saved = Common.LoadPolicy(Path.Combine(dir, "Settings", "usbAllow.json"));
                // After the second save, both stores hold ReadOnly for both devices, in the order
                // Mouse, StickDisk.
                Assert.Equal(new[] { "ReadOnly", "ReadOnly" }, saved.AllowList.Select(d => d.Access));
                Assert.Equal(new[] { "ReadOnly", "ReadOnly" }, UsbDevice.GetAllowListFromDB().Select(d => d.Access));
            }
        }
    }
}
