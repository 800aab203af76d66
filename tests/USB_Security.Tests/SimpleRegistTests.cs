using System.IO;
using System.Linq;
using System.Windows.Forms;
using USB_Security.Library;
using Xunit;

namespace USB_Security.Tests
{
    public class SimpleRegistTests : ProgramTest
    {
        [Fact]
        public void Wizard_RegistersTheAttachedDevices_ThenOnlyANewOne_AndSavesBothStores()
        {
            Start();

            using (MessageBoxes boxes = new MessageBoxes())
            using (F_SimpleRegist wizard = new F_SimpleRegist())
            {
                wizard.Show();
                Button next = Find<Button>(wizard, "Btn_Next");

                // With no saved allow list, the first Next registers every device already in the
                // file and marks each one enabled in its third field.
                next.PerformClick();
                Assert.Equal(new[] { Mouse, StickUsb, StickDisk }, wizard.up.AllowList.Select(d => d.DeviceID));
                Assert.All(new[] { Mouse, StickUsb, StickDisk }, id => Assert.Equal("enabled", Device(id)[2]));

                // The device is appended as disabled, so the next step lists it as the only new
                // device.
                Plug(NewStick, "Samsung Flash Drive");
                next.PerformClick();
                Assert.Equal(new[] { NewStick }, DeviceIds(wizard.dt_Device));
                Assert.Contains("휴대폰 장치는 허용되지 않습니다.", boxes.Texts);

                Find<TextBox>(wizard, "TB_GroupName").Text = "연구소";
                next.PerformClick();
                Assert.Equal("연구소", wizard.up.AllowList.Single(d => d.DeviceID == NewStick).GroupName);
                Assert.Equal("enabled", Device(NewStick)[2]);

                // Save all must write the four devices both to usbAllow.json and to the table that
                // GetAllUsbDeviceDt reads.
                Find<Button>(wizard, "Btn_SaveAll").PerformClick();
                UsbPolicy saved = Common.LoadPolicy(Path.Combine(dir, "Settings", "usbAllow.json"));
                Assert.Equal(new[] { Mouse, StickUsb, StickDisk, NewStick }, saved.AllowList.Select(d => d.DeviceID));
                Assert.Equal(4, UsbDevice.GetAllUsbDeviceDt().Rows.Count);
            }
        }

        [Fact]
        public void AddStep_ReadOnlyChosenInTheAccessCell_StaysReadOnlyAfterAllow_AsDoesAStoredReadOnlyDisk()
        {
            // StickDisk is stored as ReadOnly, so the last assert can check that it reaches the
            // device file's fourth field as readonly.
            SaveAllowList(Allowed(Mouse, "FullAccess"), Allowed(StickUsb, "FullAccess"), Allowed(StickDisk, "ReadOnly"));
            Start();

            using (new MessageBoxes())
            using (F_SimpleRegist wizard = new F_SimpleRegist())
            {
                wizard.Show();
                Button next = Find<Button>(wizard, "Btn_Next");
                Plug(NewStick, "Samsung Flash Drive");
                next.PerformClick();
                DataGridViewRow row = Find<DataGridView>(wizard, "DGV_Device").Rows[0];

                row.Cells["DGV_Device_Access"].Value = "ReadOnly";
                next.PerformClick();
                // Allow is set only after the click returns, so the message loop is pumped for up
                // to ten seconds until the cell holds true.
                Assert.True(Pump(() => true.Equals(row.Cells["DGV_Device_Allow"].Value)));
                // The loop runs half a second more, so any late update that could reset the access
                // cell has run before the checks.
                Pump(() => false, 500);

                Assert.Equal("ReadOnly", wizard.up.AllowList.Single(d => d.DeviceID == NewStick).Access);
                Assert.Contains(NewStick, wizard.lst_ReadOnlyId);
                Assert.Equal("ReadOnly", row.Cells["DGV_Device_Access"].Value);
                Assert.Equal("readonly", Device(StickDisk)[3]);
            }
        }

        [Fact]
        public void AddStep_WithNoNewDevice_SaysSoAndStays()
        {
            SaveAllowList(Allowed(Mouse, "FullAccess"), Allowed(StickUsb, "FullAccess"), Allowed(StickDisk, "FullAccess"));
            Start();

            using (MessageBoxes boxes = new MessageBoxes())
            using (F_SimpleRegist wizard = new F_SimpleRegist())
            {
                wizard.Show();
                Find<Button>(wizard, "Btn_Next").PerformClick();

                // With no new device, Next does not advance the step, and a box reports that there
                // is nothing to add.
                Assert.Equal(F_SimpleRegist.RegistTran.BeforeShowAddList, wizard.currTran);
                Assert.Contains("추가할 장비가 없습니다.", boxes.Texts);
            }
        }
    }
}
