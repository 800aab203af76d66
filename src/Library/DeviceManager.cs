using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace USB_Security.Library
{
    /// <summary>
    /// 장치 관리자 상태 관리 클래스
    /// </summary>
    public static class DeviceManager
    {
        // --- Windows API 상수 ---

        // DeviceInformationSet 플래그
        private const int DIGCF_PRESENT = 0x00000002;
        private const int DIGCF_ALLCLASSES = 0x00000004;

        // DeviceInformationSet 속성
        private const int SPDRP_HARDWAREID = 0x00000001;

        // 변경 유형 : 상태 변경
        private const int DIF_PROPERTYCHANGE = 0x00000012;

        // 상태 변경 : 활성화
        private const int DICS_ENABLE = 0x00000001;

        // 상태 변경 : 비활성화
        private const int DICS_DISABLE = 0x00000002;

        // 변경 범위 : 모든 프로필에 적용
        private const int DICS_FLAG_GLOBAL = 0x00000001;

        // 성공적으로 재시작이 필요한 경우 반환되는 코드
        private const int ERROR_REBOOT_REQUIRED = 3010;
        // 재부팅이 초기화된 경우 반환되는 코드
        private const int ERROR_REBOOT_INITIATED = 1190;

        // --- Windows API 함수 ---

        /// <summary>
        /// 장치 정보 집합 핸들을 반환합니다.
        /// </summary>
        /// <param name="ClassGuid">장치 클래스 GUID</param>
        /// <param name="Enumerator">장치 유형 (예: "USB\VID_XXXX&PID_XXXX")</param>
        /// <param name="hwndParent">장치 관리자 창의 핸들</param>
        /// <param name="Flags">장치 정보 집합을 구성하는 플래그</param>
        /// <returns>장치 정보 집합 핸들</returns>
        [DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern IntPtr SetupDiGetClassDevs(
            IntPtr ClassGuid,
            string Enumerator,
            IntPtr hwndParent,
            uint Flags);

        /// <summary>
        /// 장치 정보 집합에서 장치를 열거합니다.
        /// </summary>
        /// <param name="DeviceInfoSet">장치 정보 집합 핸들</param>
        /// <param name="MemberIndex">장치 인덱스</param>
        /// <param name="DeviceInfoData">장치 정보를 반환할 구조체</param>
        /// <returns>성공 여부</returns>
        [DllImport("setupapi.dll", SetLastError = true)]
        private static extern bool SetupDiEnumDeviceInfo(
            IntPtr DeviceInfoSet,
            uint MemberIndex,
            ref SP_DEVINFO_DATA DeviceInfoData);

        /// <summary>
        /// 레지스트리 속성에서 데이터를 가져옵니다.
        /// </summary>
        /// <param name="DeviceInfoSet">장치 정보 집합 핸들</param>
        /// <param name="DeviceInfoData">장치 정보</param>
        /// <param name="Property">요청 속성 (SPDRP_HARDWAREID와 같은 상수 사용)</param>
        /// <param name="PropertyRegDataType">반환되는 데이터형</param>
        /// <param name="PropertyBuffer">결과를 받을 버퍼</param>
        /// <param name="PropertyBufferSize">버퍼 크기</param>
        /// <param name="RequiredSize">실제 요구되는 버퍼 크기</param>
        /// <returns>성공 여부</returns>
        [DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern bool SetupDiGetDeviceRegistryProperty(
            IntPtr DeviceInfoSet,
            ref SP_DEVINFO_DATA DeviceInfoData,
            uint Property,
            out uint PropertyRegDataType,
            byte[] PropertyBuffer,
            uint PropertyBufferSize,
            out uint RequiredSize);

        /// <summary>
        /// 장치 설치 함수에 전달할 매개변수를 설정합니다.
        /// </summary>
        /// <param name="DeviceInfoSet">장치 정보 집합 핸들</param>
        /// <param name="DeviceInfoData">대상 장치 정보</param>
        /// <param name="ClassInstallParams">설치 매개변수 구조체</param>
        /// <param name="ClassInstallParamsSize">설치 매개변수 크기</param>
        /// <returns>성공 여부</returns>
        [DllImport("setupapi.dll", SetLastError = true)]
        private static extern bool SetupDiSetClassInstallParams(
            IntPtr DeviceInfoSet,
            ref SP_DEVINFO_DATA DeviceInfoData,
            ref SP_PROPCHANGE_PARAMS ClassInstallParams,
            uint ClassInstallParamsSize);

        /// <summary>
        /// 장치 클래스 설치 함수를 호출합니다.
        /// </summary>
        /// <param name="InstallFunction">설치 함수 코드 (DIF_PROPERTYCHANGE 등)</param>
        /// <param name="DeviceInfoSet">장치 정보 집합 핸들</param>
        /// <param name="DeviceInfoData">대상 장치 정보</param>
        /// <returns>성공 여부</returns>
        [DllImport("setupapi.dll", SetLastError = true)]
        private static extern bool SetupDiCallClassInstaller(
            uint InstallFunction,
            IntPtr DeviceInfoSet,
            ref SP_DEVINFO_DATA DeviceInfoData);

        /// <summary>
        /// SetupDiDestroyDeviceInfoList 함수를 호출하여 공급자로부터 시작된 장치 정보 집합을 삭제하고
        /// 장치 정보 집합과 관련된 모든 메모리 블록을 해제합니다.
        /// </summary>
        /// <param name="DeviceInfoSet">장치 정보 집합 핸들</param>
        /// <returns>성공 여부</returns>
        [DllImport("setupapi.dll", SetLastError = true)]
        private static extern bool SetupDiDestroyDeviceInfoList(IntPtr DeviceInfoSet);

        /// <summary>
        /// 장치 인스턴스 ID를 가져옵니다. (예: USBSTOR\Disk&Ven_Generic&Prod_Flash_Disk&Rev_8.07\070209114007141866&0)
        /// </summary>
        /// <param name="DeviceInfoSet">장치 정보 집합 핸들</param>
        /// <param name="DeviceInfoData">장치 정보</param>
        /// <param name="DeviceInstanceId">장치 인스턴스 ID를 받을 버퍼</param>
        /// <param name="DeviceInstanceIdSize">버퍼 크기</param>
        /// <param name="RequiredSize">실제 요구되는 버퍼 크기</param>
        /// <returns>성공 여부</returns>
        [DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern bool SetupDiGetDeviceInstanceId(
            IntPtr DeviceInfoSet,
            ref SP_DEVINFO_DATA DeviceInfoData,
            StringBuilder DeviceInstanceId,
            int DeviceInstanceIdSize,
            out int RequiredSize);

        public static bool SetDeviceEnabled(string hardwareId, bool enable)
        {
            // The list is rebuilt on every call, so it holds the instance IDs seen by the most
            // recent call, stopping at the matching device when one is found.
            lst_AllHardwareId.Clear();
            IntPtr deviceInfoSet = IntPtr.Zero;

            try
            {
                // 모든 장치의 DeviceInformationSet 핸들 가져오기
                deviceInfoSet = SetupDiGetClassDevs(
                    IntPtr.Zero,    // 모든 클래스
                    null,           // 모든 장치
                    IntPtr.Zero,    // 부모 창 핸들
                    DIGCF_ALLCLASSES | DIGCF_PRESENT  // 현재 연결된 모든 장치
                );

                // A failed call is checked against zero here. The Setup API reports failure as
                // INVALID_HANDLE_VALUE (-1), so that value would pass this check.
                if (deviceInfoSet == IntPtr.Zero)
                { throw new Win32Exception(Marshal.GetLastWin32Error()); }

                // 장치 목록 순회
                uint index = 0;
                SP_DEVINFO_DATA deviceInfoData = new SP_DEVINFO_DATA();
                // cbSize must be set before enumerating, or SetupDiEnumDeviceInfo rejects the
                // structure. The same instance is reused for every index.
                deviceInfoData.cbSize = (uint)Marshal.SizeOf(deviceInfoData);

                // The loop ends when enumeration returns false, which happens when the index
                // passes the last device. Any other failure also ends it silently.
                while (SetupDiEnumDeviceInfo(deviceInfoSet, index++, ref deviceInfoData))
                {
                    // A 1024-character buffer holds any instance ID in practice. If the ID is
                    // longer, the call fails and the device is skipped.
                    StringBuilder deviceInstanceId = new StringBuilder(1024);
                    int requiredSize;

                    // 장치의 인스턴스 ID 가져오기 (예: USB\\VID_0000&PID_0000\\...)
                    if (SetupDiGetDeviceInstanceId(deviceInfoSet, ref deviceInfoData, deviceInstanceId, deviceInstanceId.Capacity, out requiredSize))
                    {
                        string currentDeviceId = deviceInstanceId.ToString();

                        // Duplicate instance IDs are recorded once.
                        if (!lst_AllHardwareId.Contains(currentDeviceId))
                            lst_AllHardwareId.Add(currentDeviceId);

                        // 원하는 장치 ID와 일치하는지 확인
                        if (currentDeviceId.Equals(hardwareId, StringComparison.OrdinalIgnoreCase))
                        {
                            // The state change must run while the info set is still open, because
                            // deviceInfoData is valid only for this set. The finally block
                            // destroys the set after this returns.
                            return ChangeDeviceState(deviceInfoSet, ref deviceInfoData, enable);
                        }
                    }
                }
            }
            finally
            {
                if (deviceInfoSet != IntPtr.Zero)
                {
                    SetupDiDestroyDeviceInfoList(deviceInfoSet);
                }
            }

            // Returns false when no present device has an instance ID equal to hardwareId,
            // ignoring case.
            return false; // 장치를 찾지 못함
        }

        /// <summary>
        /// Applies DICS_ENABLE or DICS_DISABLE to one device across all hardware profiles, using
        /// DIF_PROPERTYCHANGE. Failures throw Win32Exception, except the two reboot codes.
        /// </summary>
        private static bool ChangeDeviceState(IntPtr deviceInfoSet, ref SP_DEVINFO_DATA deviceInfoData, bool enable)
        {
            var classInstallParams = new SP_PROPCHANGE_PARAMS
            {
                ClassInstallHeader = new SP_CLASSINSTALL_HEADER
                {
                    cbSize = (uint)Marshal.SizeOf(typeof(SP_CLASSINSTALL_HEADER)),
                    InstallFunction = DIF_PROPERTYCHANGE,
                },
                StateChange = (uint)(enable ? DICS_ENABLE : DICS_DISABLE),
                Scope = DICS_FLAG_GLOBAL,
                HwProfile = 0
            };

            // The install params must be attached to the device before the class installer is
            // called. The installer reads them when handling DIF_PROPERTYCHANGE.
            if (!SetupDiSetClassInstallParams(
                deviceInfoSet,
                ref deviceInfoData,
                ref classInstallParams,
                (uint)Marshal.SizeOf(classInstallParams)))
            { throw new Win32Exception(Marshal.GetLastWin32Error()); }

            if (!SetupDiCallClassInstaller(
                DIF_PROPERTYCHANGE,
                deviceInfoSet,
                ref deviceInfoData))
            {
                // The error is read immediately, before any other API call can overwrite the
                // last-error value.
                int error = Marshal.GetLastWin32Error();
                // 재부팅이 필요한 경우는 성공으로 처리
                if (error == ERROR_REBOOT_REQUIRED || error == ERROR_REBOOT_INITIATED)
                {
                    // The state change is recorded but takes effect after restart, so the caller
                    // sees true with no sign that a reboot is pending.
                    return true;
                }
                throw new Win32Exception(error);
            }

            return true;
        }

        /// <summary>
        /// This is shared static state. Concurrent calls to SetDeviceEnabled clear and fill the
        /// same list.
        /// </summary>
        public static List<string> lst_AllHardwareId = new List<string>();

        private struct SP_CLASSINSTALL_HEADER
        {
            public uint cbSize;
            public uint InstallFunction;
        }

        /// <summary>
        /// The field order must match the native SP_DEVINFO_DATA, because the structure is passed
        /// by ref to the Setup API.
        /// </summary>
        public struct SP_DEVINFO_DATA
        {
            public uint cbSize;
            public Guid ClassGuid;
            public uint DevInst;
            public IntPtr Reserved;
        }

        /// <summary>
        /// The header must come first, because the API reads it as an SP_CLASSINSTALL_HEADER at
        /// offset 0.
        /// </summary>
        private struct SP_PROPCHANGE_PARAMS
        {
            public SP_CLASSINSTALL_HEADER ClassInstallHeader;
            public uint StateChange;
            public uint Scope;
            public uint HwProfile;
        }
    }
}
