/*
 * Finds the Win32_DiskDrive Index of a USB disk through WMI by its PnP device ID, then sets or
 * clears that disk's read-only attribute by running an elevated diskpart script, and reports the
 * result in a message box. SetDiskReadOnlyIfExist is the entry point: a lookup returning -1 ends
 * it with a message, and otherwise the index goes to SetDiskReadOnly, whose diskpart exit code
 * picks the message. GetDiskIndexFromUsbDeviceID matches disks through their associated
 * Win32_PnPEntity objects instead and writes the compared IDs to the console.
 * FindAssociatedPnpEntity only prints PnP entities whose DeviceID contains the serial part of a
 * disk's PNPDeviceID.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows.Forms;

namespace USB_Security.Library
{
    public static class DeviceInfo_ReadOnly
    {
        /// <summary>
        /// The diskpart step needs administrator rights, so the user sees an elevation prompt
        /// before the attribute changes.
        /// </summary>
        public static void SetDiskReadOnlyIfExist(string usbDeviceID, AccessOption accessOption)
        {
            int index = GetDiskIndexFromUsbDeviceID(usbDeviceID);
            // Only this index is checked for -1 and passed on, so the direct PNPDeviceID match on
            // the disk decides which disk is changed.
            int diskIndex = GetDiskIndexFromPnpDeviceID(usbDeviceID);

            if (diskIndex == -1)
            {
                MessageBox.Show("해당 DeviceID를 가진 USB 장치를 찾을 수 없습니다.");
                return;
            }

            // FullAccess, and any other value, gives false, so the attribute is cleared.
            bool isReadOnly = accessOption == AccessOption.ReadOnly;
            bool success = SetDiskReadOnly(diskIndex, isReadOnly);

            if (success)
            {
                MessageBox.Show(isReadOnly ? $"디스크 {diskIndex}를 성공적으로 읽기 전용으로 설정했습니다." : $"디스크 {diskIndex}의 읽기 전용을 성공적으로 해제했습니다.");
            }
            else
            {
                MessageBox.Show("디스크 속성 변경에 실패했습니다. 관리자 권한으로 실행했는지 확인하세요.");
            }
        }

        /// <summary>
        /// Only disks with InterfaceType 'USB' are compared, ignoring case, and the Index of the
        /// first match is returned. There is no try here, so a WMI exception reaches the caller.
        /// </summary>
        private static int GetDiskIndexFromPnpDeviceID(string pnpDeviceID)
        {
            string query = "SELECT Index, PNPDeviceID FROM Win32_DiskDrive WHERE InterfaceType = 'USB'";
            using (var searcher = new ManagementObjectSearcher(query))
            {
                foreach (ManagementObject drive in searcher.Get())
                {
                    string pnpId = (string)drive["PNPDeviceID"];

                    if (string.Equals(pnpId, pnpDeviceID, StringComparison.OrdinalIgnoreCase))
                        return Convert.ToInt32(drive["Index"]);
                }
                return -1;
            }
        }

        /// <summary>
        /// For each USB disk, WMI is asked for its associated Win32_PnPEntity objects, and the
        /// Index of the first disk with an associated entity whose PNPDeviceID matches is returned.
        /// Any exception is printed and turns into -1.
        /// </summary>
        private static int GetDiskIndexFromUsbDeviceID(string usbPnPDeviceID)
        {
            try
            {
                string query = "SELECT * FROM Win32_DiskDrive WHERE InterfaceType='USB'";
                using (var searcher = new ManagementObjectSearcher(query))
                {
                    foreach (ManagementObject drive in searcher.Get())
                    {
                        // The backslashes are doubled because WQL string literals treat a
                        // backslash as an escape. For example, \\.\PHYSICALDRIVE1 is written as
                        // \\\\.\\PHYSICALDRIVE1 inside the ASSOCIATORS OF path.
                        var DeviceId = (string)drive["DeviceID"];

                        // DeviceID → PNPDeviceID 얻기
                        string pnpQuery = "ASSOCIATORS OF {Win32_DiskDrive.DeviceID='" + DeviceId.Replace("\\", "\\\\") + "'} WHERE ResultClass=Win32_PnPEntity";
                        using (var pnpSearcher = new ManagementObjectSearcher(pnpQuery))
                        {
                            foreach (ManagementObject pnp in pnpSearcher.Get())
                            {
                                string pnpDeviceID = (string)pnp["PNPDeviceID"];
                                Console.WriteLine("    usbPnPDeviceID: " + usbPnPDeviceID);
                                Console.WriteLine("    PNPDeviceID: " + pnpDeviceID);

                                if (string.Equals(pnpDeviceID, usbPnPDeviceID, StringComparison.OrdinalIgnoreCase))
                                {
                                    return Convert.ToInt32(drive["Index"]);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("오류: " + ex.Message);
            }

            return -1; // 찾지 못한 경우
        }

        /// <summary>
        /// Every Win32_PnPEntity is scanned, not only USB ones, and the match is a substring test.
        /// When the extracted serial is empty, Contains is true for every entity and all of them
        /// are printed. A null PNPDeviceID makes the Split throw, and that exception is caught and
        /// printed.
        /// </summary>
        public static void FindAssociatedPnpEntity(ManagementObject diskDrive)
        {
            try
            {
                Console.WriteLine($"[🔍] 모델: {diskDrive["Model"]}");
                string diskPnpID = (string)diskDrive["PNPDeviceID"];
                string diskSerial = ExtractSerialFromPNP(diskPnpID);

                Console.WriteLine("    PNPDeviceID: " + diskPnpID);

                string query = "SELECT * FROM Win32_PnPEntity";
                using (var searcher = new ManagementObjectSearcher(query))
                {
                    foreach (ManagementObject entity in searcher.Get())
                    {
                        string pnpDeviceId = (string)entity["DeviceID"];

                        // DiskDrive의 시리얼과 PnPEntity의 DeviceID를 비교하여 연관 장치를 찾음
                        if (pnpDeviceId != null && pnpDeviceId.Contains(diskSerial))
                        {
                            Console.WriteLine($"[✅] 연결된 PnPEntity: {entity["Name"]}");
                            Console.WriteLine("     DeviceID: " + pnpDeviceId);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("오류: " + ex.Message);
            }
        }

        /// <summary>
        /// Takes the third backslash-separated segment up to its first '&amp;'. For example,
        /// "USBSTOR\DISK&amp;VEN_X&amp;PROD_Y\ABC123&amp;0" splits into three parts, and
        /// "ABC123&amp;0" gives "ABC123". Fewer than three segments give "".
        /// </summary>
        private static string ExtractSerialFromPNP(string pnpId)
        {
            var parts = pnpId.Split('\\');
            if (parts.Length >= 3)
                return parts[2].Split('&')[0];
            return "";
        }

        /// <summary>
        /// The disk is selected by Index, which diskpart numbers the same way as
        /// Win32_DiskDrive.Index. Success means diskpart exited with 0. An exception, such as a
        /// declined elevation prompt, is caught and gives false.
        /// </summary>
        private static bool SetDiskReadOnly(int diskIndex, bool isReadOnly)
        {
            string tempScript = null;
            try
            {
                // The script file is deleted in the finally block, also when an exception is thrown.
                tempScript = Path.GetTempFileName();
                File.WriteAllText(tempScript,
                    $"select disk {diskIndex}\n" +
                    (isReadOnly ? "attributes disk set readonly\n" : "attributes disk clear readonly\n") +
                    "exit"
                );

                // The runas verb only works with UseShellExecute set to true. The quotes keep a
                // temp path that contains spaces as a single argument.
                var psi = new ProcessStartInfo("diskpart.exe", $"/s \"{tempScript}\"")
                {
                    UseShellExecute = true,
                    Verb = "runas", // 관리자 권한 요청
                    WindowStyle = ProcessWindowStyle.Hidden
                };

                using (var process = Process.Start(psi))
                {
                    // The wait blocks the calling thread. It also keeps the script file in place
                    // until diskpart has read it, because the finally block deletes the file only
                    // after this returns.
                    process.WaitForExit();
                    return process.ExitCode == 0;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("오류: " + ex.Message);
                return false;
            }
            finally
            {
                if (tempScript != null)
                    File.Delete(tempScript);
            }
        }
        /// <summary>
        /// ReadOnly makes SetDiskReadOnlyIfExist set the attribute, and FullAccess makes it clear
        /// the attribute.
        /// </summary>
        public enum AccessOption
        {
            ReadOnly,
            FullAccess,
        }
    }
}
