/*
 * Checks DeviceInfo_ReadOnly.SetDiskReadOnlyIfExist against the device file. A second USB disk is
 * appended, so the two disks get indexes 1 and 2. FullAccess on the first and ReadOnly on the
 * second each change only that disk's flag, and a non-disk id leaves the file unchanged.
 * MessageBoxes records the three messages in call order.
 */
using System.IO;
using USB_Security.Library;
using Xunit;

namespace USB_Security.Tests
{
    public class DeviceInfoReadOnlyTests : ProgramTest
    {
        [Fact]
        public void SetDiskReadOnlyIfExist_ClearsOrSetsTheGivenDisk_EachWithItsOwnMessage()
        {
            const string secondDisk = @"USBSTOR\DISK&VEN_SAMSUNG&PROD_FLASH_DRIVE&REV_1100\AA00000000011111&0";
            // Appended after StickDisk, this disk comes second among the USBSTOR lines, which is
            // why its message names disk 2.
            File.AppendAllText(deviceFile, secondDisk + "\tSamsung Flash Drive USB Device\tenabled\twritable\n");

            using (MessageBoxes boxes = new MessageBoxes())
            {
                DeviceInfo_ReadOnly.SetDiskReadOnlyIfExist(StickDisk, DeviceInfo_ReadOnly.AccessOption.FullAccess);
                Assert.Equal("writable", Device(StickDisk)[3]);

                DeviceInfo_ReadOnly.SetDiskReadOnlyIfExist(secondDisk, DeviceInfo_ReadOnly.AccessOption.ReadOnly);
                Assert.Equal("readonly", Device(secondDisk)[3]);
                Assert.Equal("writable", Device(StickDisk)[3]);

                string before = File.ReadAllText(deviceFile);
                DeviceInfo_ReadOnly.SetDiskReadOnlyIfExist(Mouse, DeviceInfo_ReadOnly.AccessOption.ReadOnly);
                // Mouse matches no USB disk, so the file text must be identical and the third
                // message is the not-found one.
                Assert.Equal(before, File.ReadAllText(deviceFile));

                Assert.Equal(new[]
                {
                    "디스크 1의 읽기 전용을 성공적으로 해제했습니다.",
                    "디스크 2를 성공적으로 읽기 전용으로 설정했습니다.",
                    "해당 DeviceID를 가진 USB 장치를 찾을 수 없습니다.",
                }, boxes.Texts);
            }
        }
    }
}
