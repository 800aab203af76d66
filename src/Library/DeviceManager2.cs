/*
 * Enables one device through the Setup API class installer. EnableDevice fills
 * SP_PROPCHANGE_PARAMS with a global DIF_PROPERTYCHANGE/DICS_ENABLE request, copies it to
 * unmanaged memory, registers it on the device with SetupDiSetClassInstallParams, and then has
 * SetupDiCallClassInstaller apply it. The caller supplies the device information set handle and
 * the device element and keeps ownership of both. A failure of either call is written to the
 * console as a hexadecimal error code, and false is returned.
 */
using System;
using System.Runtime.InteropServices;

namespace USB_Security.Library
{
    public static class DeviceManager2
    {
        // Setup API 상수 정의
        private const uint DIF_PROPERTYCHANGE = 0x12;
        /// <summary>
        /// These StateChange values follow the Setup API's DICS_ codes.
        /// </summary>
        private const int DICS_ENABLE = 1;
        private const int DICS_DISABLE = 2;
        /// <summary>
        /// Global scope applies the state change to all hardware profiles, so HwProfile stays 0.
        /// </summary>
        private const int DICS_FLAG_GLOBAL = 1;


        // SP_DEVINFO_DATA 구조체 정의
        [StructLayout(LayoutKind.Sequential)]
        public struct SP_DEVINFO_DATA
        {
            /// <summary>
            /// The caller must set cbSize to Marshal.SizeOf of this struct before passing it,
            /// because the Setup API checks it.
            /// </summary>
            public int cbSize;
            public Guid ClassGuid;
            public int DevInst;
            public IntPtr Reserved;
        }

        // SP_CLASSINSTALL_HEADER 구조체 정의
        [StructLayout(LayoutKind.Sequential)]
        public struct SP_CLASSINSTALL_HEADER
        {
            /// <summary>
            /// This holds the size of the header alone, not of the whole parameter block.
            /// </summary>
            public int cbSize;
            public int InstallFunction;
        }

        // SP_PROPCHANGE_PARAMS 구조체 정의 확장
        [StructLayout(LayoutKind.Sequential)]
        public struct SP_PROPCHANGE_PARAMS
        {
            /// <summary>
            /// Sequential layout keeps the header first, so the native side reads this struct as a
            /// header followed by the change fields.
            /// </summary>
            public SP_CLASSINSTALL_HEADER ClassInstallHeader;
            public int StateChange;
            public int Scope;
            public int HwProfile;
        }

        // Setup API 함수 선언
        [DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool SetupDiCallClassInstaller(
            uint InstallFunction,
            IntPtr DeviceInfoSet,
            ref SP_DEVINFO_DATA DeviceInfoData);

        [DllImport("setupapi.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SetupDiGetClassDevs(
            IntPtr ClassGuid,
            string Enumerator,
            IntPtr hwndParent,
            uint Flags);

        /// <summary>
        /// Because the parameters are passed as an IntPtr, the struct has to be marshaled into
        /// unmanaged memory before the call.
        /// </summary>
        [DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool SetupDiSetClassInstallParams(
            IntPtr DeviceInfoSet,
            ref SP_DEVINFO_DATA DeviceInfoData,
            IntPtr ClassInstallParams,
            int ClassInstallParamsSize);

        // 장치 활성화 함수
        public static bool EnableDevice(IntPtr deviceInfoSet, ref SP_DEVINFO_DATA devInfoData)
        {
            SP_PROPCHANGE_PARAMS propChangeParams = new SP_PROPCHANGE_PARAMS();
            // Two ints give 8 bytes here, while the full block, the header plus three ints, is 20
            // bytes and is passed separately as the buffer size.
            propChangeParams.ClassInstallHeader.cbSize = Marshal.SizeOf(typeof(SP_CLASSINSTALL_HEADER));
            propChangeParams.ClassInstallHeader.InstallFunction = (int)DIF_PROPERTYCHANGE;
            propChangeParams.StateChange = DICS_ENABLE;
            propChangeParams.Scope = DICS_FLAG_GLOBAL;
            propChangeParams.HwProfile = 0;

            // 구조체를 비관리 메모리 포인터로 복사
            IntPtr propChangeParamsPtr = Marshal.AllocHGlobal(Marshal.SizeOf(propChangeParams));
            // fDeleteOld is false because the block was just allocated and holds no earlier
            // structure.
            Marshal.StructureToPtr(propChangeParams, propChangeParamsPtr, false);

            // SetupDiSetClassInstallParams 호출
            bool setClassInstallParams = SetupDiSetClassInstallParams(
                deviceInfoSet,
                ref devInfoData,
                propChangeParamsPtr,
                Marshal.SizeOf(propChangeParams));

            if (!setClassInstallParams)
            {
                Console.WriteLine($"SetupDiSetClassInstallParams 실패: {Marshal.GetLastWin32Error():X}");
                // This early return frees the block itself. The other path frees it after the
                // installer call, so each path frees it once.
                Marshal.FreeHGlobal(propChangeParamsPtr);
                return false;
            }

            // SetupDiCallClassInstaller를 호출하여 변경 사항을 적용
            bool classInstallerResult = SetupDiCallClassInstaller(
                DIF_PROPERTYCHANGE,
                deviceInfoSet,
                ref devInfoData);

            // No error code is treated as success here, unlike a reboot-required result. The
            // installer's result is returned as it is.
            if (!classInstallerResult)
            {
                Console.WriteLine($"SetupDiCallClassInstaller 실패: {Marshal.GetLastWin32Error():X}");
            }

            Marshal.FreeHGlobal(propChangeParamsPtr);
            return classInstallerResult;
        }
    }

}
