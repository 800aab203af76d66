/*
 * Runs a step-by-step dialog that builds a USB allow list. It scans Plug and Play devices through
 * WMI and shows them in a grid bound to dt_Device. Allowed devices are recorded in both
 * lst_whiteDeviceId and the loaded UsbPolicy's AllowList. The confirm button drives a small state
 * machine held in currTran: ConfirmClick does the work of the current step, and ShowProgress
 * updates the prompt for the next one. Grid edits flow back through DGV_Device_CellValueChanged,
 * which keeps the ID lists and the policy entries in step. Changes stay in memory until the save
 * icon passes the policy to Common.SaveAll.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using USB_Security.Library;


namespace USB_Security
{
    public partial class F_SimpleRegist : Form
    {
        /// <summary>
        /// Current wizard step. Btn_Next_Click hands it to ConfirmClick, and GetAllDevice reads it
        /// to decide whether phone devices are filtered out.
        /// </summary>
        public RegistTran currTran = RegistTran.None;
        
        /// <summary>
        /// Device table bound to DGV_Device. GetAllDevice clears and refills it, and the grid
        /// columns map to it through their DataPropertyName values.
        /// </summary>
        public DataTable dt_Device = null;
        /// <summary>
        /// Device IDs currently allowed, kept alongside up.AllowList. RunSimpleRegist checks
        /// whether this list is empty to choose the starting step.
        /// </summary>
        public List<string> lst_whiteDeviceId = new List<string>();
        /// <summary>
        /// Device IDs whose access is ReadOnly. The Access column handler updates this list, and
        /// the second pass of Btn_RegAllWL_Click reads it to pick the disk access option.
        /// </summary>
        public List<string> lst_ReadOnlyId = new List<string>();
        /// <summary>
        /// Policy loaded in the constructor. Its AllowList holds at most one UsbDevice per
        /// DeviceID, because every add first removes any entry with the same ID.
        /// </summary>
        public UsbPolicy up = null;

        /// <summary>
        /// Order matters here. Controls must exist before the grid is handed to
        /// GetDataTableFromAllowList, and `up` must be loaded before it is read. Controls are
        /// hidden before RunSimpleRegist because ShowProgress only turns them back on.
        /// </summary>
        public F_SimpleRegist()
        {
            InitializeComponent();

            Common.LoadPolicy(out up);
            Common.GetDataTableFromAllowList(up, ref lst_ReadOnlyId, ref lst_whiteDeviceId, ref dt_Device, DGV_Device);

            SetButtonImage();
            HideAllOtherControls();
            RunSimpleRegist();
        }
        /// <summary>
        /// Attaches right-aligned icons to the confirm and cancel buttons.
        /// F_SimpleRegist_FormClosing releases those images when the form closes.
        /// </summary>
        public void SetButtonImage()
        {
            int minWH = 50;
            //버튼 오른쪽 정렬
            Common.Create_BtnRightImg(Btn_Next, Properties.Resources.right_arrow, new Size(minWH, minWH));
            Common.Create_BtnRightImg(Btn_Cancel, Properties.Resources.close_5, new Size(minWH, minWH));
        }
        #region ==== 이벤트 메서드 ====

        /// <summary>
        /// Forwards to the public overload so that the same logic can run with only the event
        /// arguments.
        /// </summary>
        private void DGV_Device_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DGV_Device_CellValueChanged(e);
        }
        /// <summary>
        /// Only the Allow, Access and GroupName columns are handled. Writes to the Access cell made
        /// here are queued with BeginInvoke and come back through this same method as an Access
        /// change. For example, ticking Allow on an ID in lst_ReadOnlyId adds a policy entry, then
        /// queues "ReadOnly", and that second call sets the entry's Access to "ReadOnly".
        /// </summary>
        public void DGV_Device_CellValueChanged(DataGridViewCellEventArgs e)
        {
            // A negative index means a header cell, which has no device row.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

            var col = DGV_Device.Columns[e.ColumnIndex];
            if (col.Name == "DGV_Device_Allow" || col.Name == "DGV_Device_Access" || col.Name == "DGV_Device_GroupName")
            {
                DataGridViewRow drow = DGV_Device.Rows[e.RowIndex];
                // Empty cells become "" so the comparisons below never meet a null.
                string Name = drow.Cells["DGV_Device_Name"].Value == null ? "" : drow.Cells["DGV_Device_Name"].Value.ToString();
                string VID = drow.Cells["DGV_Device_VID"].Value == null ? "" : drow.Cells["DGV_Device_VID"].Value.ToString();
                string PID = drow.Cells["DGV_Device_PID"].Value == null ? "" : drow.Cells["DGV_Device_PID"].Value.ToString();
                string Serial = drow.Cells["DGV_Device_Serial"].Value == null ? "" : drow.Cells["DGV_Device_Serial"].Value.ToString();
                string Access = drow.Cells["DGV_Device_Access"].Value == null ? "" : drow.Cells["DGV_Device_Access"].Value.ToString();
                string Allow = drow.Cells["DGV_Device_Allow"].Value == null ? "" : drow.Cells["DGV_Device_Allow"].Value.ToString();
                string DeviceID = drow.Cells["DGV_Device_DeviceID"].Value == null ? "" : drow.Cells["DGV_Device_DeviceID"].Value.ToString();
                string GroupName = drow.Cells["DGV_Device_GroupName"].Value == null ? "" : drow.Cells["DGV_Device_GroupName"].Value.ToString();

                //컬럼이 GroupName값 변경 시
                if (col.Name == "DGV_Device_GroupName")
                {
                    // A group edit only renames an existing policy entry. If the device is not in
                    // AllowList, the edit changes the grid alone.
                    var ud = up.AllowList.FirstOrDefault(x => x.DeviceID == DeviceID);
                    if (ud != null)
                    {
                        ud.GroupName = GroupName;
                    }
                }
                //컬럼이 Allow값 변경 시
                else if (col.Name == "DGV_Device_Allow")
                {
                    // A bool cell yields "True" or "False" from ToString. A DBNull cell yields "",
                    // which matches neither branch, so nothing happens.
                    if (Allow == "True")
                    {   //Allow가 true일 때, 리스트에 없으면 추가
                        if (!lst_whiteDeviceId.Contains(DeviceID))
                        {
                            lst_whiteDeviceId.Add(DeviceID);
                            UsbDevice ud = new UsbDevice();
                            ud.DeviceID = DeviceID;
                            ud.Name = Name;
                            ud.VID = VID;
                            ud.PID = PID;
                            ud.Serial = Serial;
                            ud.Access = Access;
                            ud.GroupName = GroupName;

                            // The existing entry is removed before the new one is added, so there
                            // is one entry per DeviceID and it carries the row's current values.
                            var del_up = up.AllowList.FirstOrDefault(x => x.DeviceID == DeviceID);
                            if (del_up != null)
                            {   //해당 아이디가 있으면 삭제
                                up.AllowList.Remove(del_up);
                            }
                            up.AllowList.Add(ud);
                        }

                        if (lst_ReadOnlyId.Contains(DeviceID))
                        {   //Allow가 true일 때, 리스트에 readonly 리스트에 있으면 readonly로 행변경
                            // BeginInvoke puts the write after this handler returns instead of
                            // inside it. The write then raises its own Access change event.
                            this.BeginInvoke(new Action(() =>
                            {
                                DGV_Device.Rows[e.RowIndex].Cells["DGV_Device_Access"].Value = "ReadOnly";
                            }));
                        }
                        else
                        {   //Allow가 true일 때, 리스트에 readonly 리스트에 없으면 fullaccess로 행변경
                            this.BeginInvoke(new Action(() =>
                            {
                                DGV_Device.Rows[e.RowIndex].Cells["DGV_Device_Access"].Value = "FullAccess";
                            }));
                        }
                    }
                    else if (Allow == "False")
                    {   //리스트 및 정책 리스트 제거
                        // Unchecking removes the device from both the ID list and the policy. The
                        // queued "None" that follows also drops it from lst_ReadOnlyId through the
                        // Access branch.
                        if (lst_whiteDeviceId.Contains(DeviceID))
                        {
                            lst_whiteDeviceId.Remove(DeviceID);
                        }
                        var del_up = up.AllowList.FirstOrDefault(x => x.DeviceID == DeviceID);
                        if (del_up != null)
                        {   //해당 아이디가 있으면 삭제
                            up.AllowList.Remove(del_up);
                        }
                        //allow false일 때 접근권한을 none으로 행변경
                        this.BeginInvoke(new Action(() =>
                        {
                            DGV_Device.Rows[e.RowIndex].Cells["DGV_Device_Access"].Value = "None";
                        }));
                    }
                }
                //컬럼이 Access값 변경 시
                else if (col.Name == "DGV_Device_Access")
                {
                    // The matching policy entry may be absent. In that case only lst_ReadOnlyId
                    // changes. Any value other than the three combo items is ignored.
                    var del_up = up.AllowList.FirstOrDefault(x => x.DeviceID == DeviceID);
                    if (Access == "None")
                    {
                        if (lst_ReadOnlyId.Contains(DeviceID))
                            lst_ReadOnlyId.Remove(DeviceID);
                        if (del_up != null)
                        {
                            del_up.Access = "None";
                        }
                    }
                    else if (Access == "ReadOnly")
                    {
                        if (!lst_ReadOnlyId.Contains(DeviceID))
                            lst_ReadOnlyId.Add(DeviceID);
                        if (del_up != null)
                        {
                            del_up.Access = "ReadOnly";
                        }
                    }
                    else if (Access == "FullAccess")
                    {
                        if (lst_ReadOnlyId.Contains(DeviceID))
                            lst_ReadOnlyId.Remove(DeviceID);
                        if (del_up != null)
                        {
                            del_up.Access = "FullAccess";
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Commits check box and combo edits at once, so CellValueChanged fires without the user
        /// leaving the cell.
        /// </summary>
        private void DGV_Device_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if (dgv.IsCurrentCellDirty)
                dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
        /// <summary>
        /// Closes the form only when SaveAll reports success. Otherwise the form stays open with
        /// its in-memory state intact.
        /// </summary>
        private void Btn_SaveAll_Click(object sender, EventArgs e)
        {
            if (Common.SaveAll(up))
                Close();
        }
        private void Btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Releases the images that SetButtonImage put on these two buttons.
        /// </summary>
        private void F_SimpleRegist_FormClosing(object sender, FormClosingEventArgs e)
        {
            Common.Dispose_BtnImg(Btn_Cancel);
            Common.Dispose_BtnImg(Btn_Next);
        }

        #endregion
        #region ==== 간단 등록 ====
        /// <summary>
        /// Wizard steps. ConfirmClick moves from BeforeRegBase to BeforeShowAddList, then to
        /// BeforeAddList, then to ContinueAddOrSave, and from there back to BeforeShowAddList.
        /// </summary>
        public enum RegistTran
        {
            None = 0,
            BeforeRegBase = 1,
            BeforeShowAddList = 2,
            BeforeAddList = 3,
            ContinueAddOrSave = 4,
        }

        /// <summary>
        /// An empty allow list starts with the base registration of every connected device.
        /// Otherwise the wizard goes straight to adding new devices.
        /// </summary>
        public void RunSimpleRegist()
        {
            if (lst_whiteDeviceId.Count == 0)
            {   //허용 목록 파일이 비어있을 때
                //최초 실행 화면
                currTran = RegistTran.BeforeRegBase;
                ShowProgress(currTran);
            }
            else
            {
                currTran = RegistTran.BeforeShowAddList;
                ShowProgress(currTran);
            }
        }
        /// <summary>
        /// Only changes the visible prompt and controls for a step; it never scans devices. It
        /// returns false only when an exception was shown to the user. None falls through and
        /// returns true.
        /// </summary>
        public bool ShowProgress(RegistTran tran)
        {
            string str = "";
            try
            {
                switch (tran)
                {
                    case RegistTran.None:
                        break;
                    //최초 실행 무조건
                    case RegistTran.BeforeRegBase:
                        str = "초기설정합니다.\r\n연결된 USB장치를 빼고, 확인 버튼을 눌러 주세요.";

                        SetInfo(str);
                        
                        return true;
                    // -> 모두 등록 선택 전 : 무조건 -> datagrid 숨김
                    case RegistTran.BeforeShowAddList:

                        // The grid is hidden until ConfirmClick finds new devices to list.
                        PN_DeviceList.Visible = false;

                        str = "허용을 추가할 USB장치를 꽂고, 확인 버튼을 눌러 주세요.\r\n나중에 추가하시려면, 저장 아이콘을 눌러 저장 후 종료해 주세요.";
                        SetInfo(str);
                        Btn_SaveAll.Visible = true;
                        return true;
                    //추가할 장치 리스트를 보이기 위해서 
                    case RegistTran.BeforeAddList:

                        LB_GroupName_Str.Visible = true;
                        TB_GroupName.Visible = true;
                        str = "해당 USB장치의 이름(그룹)을 입력 후, 허용버튼을 눌러 주세요.";

                        SetInfo(str);
                        // The confirm button now reads as allow, and ConfirmClick restores its
                        // text after the next click.
                        Btn_Next.Text = "   허용";
                        return true;

                    case RegistTran.ContinueAddOrSave:
                        PN_DeviceList.Visible = false;

                        str = "등록을 종료하시려면 저장 아이콘을 선택해 주세요.\r\n계속 등록하시려면, 추가로 허용할 USB장치를 꽂고, 확인 버튼을 눌러 주세요.  확인 버튼을 눌러 주세요.";
                        SetInfo(str);

                        return true;

                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        //확인버튼 누를 때마다 작동
        public bool ConfirmClick(RegistTran tran)
        {
            string str = "";
            try
            {
                switch (tran)
                {
                    case RegistTran.None:
                        break;
                    case RegistTran.BeforeRegBase:
                        //모든 USB장치 정보 이름, VID, PID, DeviceID, SN
                        GetAllDevice(true, false, false);
                        Btn_RegAllWL_Click();

                        {
                            //이방식할 때, 마지막 파일에 까지 저장을 뒤로 미루는 방식으로 바꾸었다.
                            currTran = RegistTran.BeforeShowAddList;
                            ShowProgress(currTran);
                            return true;
                        }
                    case RegistTran.BeforeShowAddList:
                        //연결된 USB 장치만 보기
                        GetAllDevice(true, false, true);
                        
                        if(dt_Device.Rows.Count == 0)
                        {
                            MessageBox.Show("추가할 장비가 없습니다.");
                            // The step is left unchanged, so the user can plug a device in and
                            // press confirm again.
                            return false;
                        }
                        //여기에서 추가할 수 있는 장치를 모두 리스트에 표시해주는 기능을 해줘야 사용자가 확인할 수 있다.
                        PN_DeviceList.Visible = true;

                        currTran = RegistTran.BeforeAddList;
                        ShowProgress(currTran);
                        return true;

                    case RegistTran.BeforeAddList:
                        // Allows every row now in the grid under the name typed in TB_GroupName.
                        Btn_RegAllWL_Click();

                        Btn_Next.Text = "   확인";

                        currTran = RegistTran.ContinueAddOrSave;                        
                        LB_GroupName_Str.Visible = false;
                        TB_GroupName.Visible = false;
                        ShowProgress(currTran);
                        return true;

                    case RegistTran.ContinueAddOrSave:
                        // Steps back and rescans at once, so one click from this step behaves like
                        // confirm in BeforeShowAddList.
                        currTran = RegistTran.BeforeShowAddList;
                        return ConfirmClick(currTran);
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Only Yes closes the form. No and Cancel both return without closing.
        /// </summary>
        public void CancelClick()
        {
            if (DialogResult.Yes != MessageBox.Show("파일로 저장한 부분까지만 적용됩니다. 종료하시겠습니까", "종료", MessageBoxButtons.YesNoCancel))
                return;
            Close();
        }
        #endregion
        #region ==== 간단 등록 서브 기타 ====
        /// <summary>
        /// 초기화 버튼 
        /// </summary>
        public void HideAllOtherControls()
        {
            // Returns the form to its initial layout and puts the group name back to the default
            // text.
            PN_DeviceList.Visible = false;
            groupBox2.Visible = false;

            Btn_SaveAll.Visible = false;

            LB_GroupName_Str.Visible = false;
            TB_GroupName.Visible = false;
            TB_GroupName.Text = "기본";
        }
        /// <summary>
        /// Clears only in-memory state: the policy entries, both ID lists and the table. With
        /// lst_whiteDeviceId now empty, RunSimpleRegist restarts at BeforeRegBase.
        /// </summary>
        private void Btn_Reset_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes != MessageBox.Show("등록된 장치를 초기화 하고 처음부터 다시 설정하시겠습니까?", "등록 장치 초기화", MessageBoxButtons.YesNoCancel))
                return;

            if (up != null)
                up.AllowList.Clear();
            
            lst_whiteDeviceId.Clear();
            lst_ReadOnlyId.Clear();
            //화면에 뿌려진 리스트
            if(dt_Device != null)
                dt_Device.Rows.Clear();
            
            HideAllOtherControls();
            RunSimpleRegist();
        }
        /// <summary>
        /// Refresh repaints the label immediately, so the prompt is visible before a slow WMI scan
        /// blocks the UI thread.
        /// </summary>
        public void SetInfo(string str)
        {
            LB_Info.Text = str;
            LB_Info.Refresh();
        }
        /// <summary>
        /// Queries Win32_PnPEntity and adds one row per device. ShowOnly writes rows to a schema
        /// clone bound to the grid, leaving dt_Device untouched. ShowNewDevice keeps only devices
        /// that are not yet allowed; otherwise every device is added, with Allow set from
        /// lst_whiteDeviceId.
        /// </summary>
        public void GetAllDevice(bool USB_Only, bool ShowOnly, bool ShowNewDevice)
        {
            DataTable dtTemp = null;
            if (ShowOnly)
            {   //장치 리스트 화면 표시용(화면에는 보이는데 실제 기능은 없는 리스트, --> PN_DeviceList)
                dtTemp = dt_Device.Clone();
                DGV_Device.DataSource = dtTemp;
            }
            else
                DGV_Device.DataSource = dt_Device;
            
            if(ShowNewDevice)
            {

                dt_Device.Rows.Clear();
            }

            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity");
            ManagementObjectCollection collection = searcher.Get();
            foreach (ManagementObject device in collection)
            {
                string deviceId = device["DeviceID"]?.ToString();

                // Any ID that begins with "USB" passes this test, which includes USBSTOR IDs.
                if (USB_Only && !(deviceId.StartsWith("USB") || deviceId.StartsWith("USBSTOR")))  // USB 장치만 필터링
                    continue;

                // The phone check is skipped during BeforeRegBase, so those devices still reach
                // dt_Device on the first scan. Btn_RegAllWL_Click skips them when allowing rows.
                if (currTran != RegistTran.BeforeRegBase &&  (deviceId.ToUpper().Contains("MTP") || deviceId.ToUpper().Contains("PTP")))
                {   //휴대폰 장치는 안보이게 처리
                    MessageBox.Show("휴대폰 장치는 허용되지 않습니다.");
                    continue;
                }

                string name = device["Name"]?.ToString();

                // 정규식을 이용해서 PNP 이름 중 VID, PID, SERIAL 추출
                Match vidMatch = Regex.Match(deviceId, @"VID_([0-9A-F]{4})", RegexOptions.IgnoreCase);   //[0-9A-F]{4} <--길이가 4, 어떤 값이라도 들어가면 cnt++; VID_7DE12DAB -->7DE1이 임시 밧데리
                // For an ID such as USB\VID_1234&PID_ABCD\0001, these give VID "1234", PID "ABCD"
                // and serial "0001", the text after the last backslash.
                Match pidMatch = Regex.Match(deviceId, @"PID_([0-9A-F]{4})", RegexOptions.IgnoreCase);
                Match serialMatch = Regex.Match(deviceId, @"\\([^\\]+)$");

                // Parts that are not found become "N/A" instead of an empty string.
                string SERIAL = serialMatch.Success ? serialMatch.Groups[1].Value : "N/A";
                string VID = vidMatch.Success ? vidMatch.Groups[1].Value : "N/A";
                string PID = pidMatch.Success ? pidMatch.Groups[1].Value : "N/A";


                Console.WriteLine($"[{name}]");
                Console.WriteLine($"VID: {VID}, PID: {PID}");
                Console.WriteLine($"DeviceID: {deviceId}");
                Console.WriteLine("--------------------------------------");



                DataRow drow = null;
                if (ShowOnly)
                {   //장치 리스트 화면 표시용(화면에는 보이는데 실제 기능은 없는 리스트)
                    drow = dtTemp.NewRow();
                    drow["Name"] = name;
                    drow["DeviceID"] = deviceId;
                    drow["VID"] = VID;
                    drow["PID"] = PID;
                    drow["SERIAL"] = SERIAL;
                    if (lst_whiteDeviceId.Contains(deviceId)) //기존 허용 장비 있으니 변경
                        drow["Allow"] = true;
                    else
                        drow["Allow"] = false;

                    dtTemp.Rows.Add(drow);
                }
                else
                {   //정책 파일에 저장용

                    Console.WriteLine(deviceId);
                    drow = dt_Device.NewRow();
                    drow["Name"] = name;
                    drow["DeviceID"] = deviceId;
                    drow["VID"] = VID;
                    drow["PID"] = PID;
                    drow["SERIAL"] = SERIAL;
                    if (lst_whiteDeviceId.Contains(deviceId)) //기존 허용 장비 있으니 변경
                    {
                        drow["Allow"] = true;
                    }
                    else
                    {   //filter --없어서 가능한 추가...
                        drow["Allow"] = false;
                        if (ShowNewDevice) dt_Device.Rows.Add(drow);                        

                    }

                    //filter --없어서 가능한 추가...
                    if (!ShowNewDevice) dt_Device.Rows.Add(drow); 

                }

                // Restores the group name from the policy entry for devices that already have one.
                UsbDevice ud = up.AllowList.FirstOrDefault(x => x.DeviceID == deviceId);
                if (ud != null)
                {
                    drow["GroupName"] = ud.GroupName;
                }
            }
            // Releases the WMI collection and searcher once the scan is done.
            collection.Dispose();
            collection = null;

            searcher.Dispose();
            searcher = null;
        }


        /// <summary>
        /// 보이지 않는 USB장비 정보 가져와서 모두 허용 설정 2단 추가 2021.10.21
        /// </summary>
        public void Btn_RegAllWL_Click()
        {
            //우선 모두 허용 리스트에 집어넣기
            for (int i = 0; i < DGV_Device.Rows.Count; i++)
            {
                // Rows are read from the grid, not from dt_Device, so only what is displayed gets
                // registered.
                DataGridViewRow drow = DGV_Device.Rows[i];

                string Name = drow.Cells["DGV_Device_Name"].Value == null ? "" : drow.Cells["DGV_Device_Name"].Value.ToString();

                string DeviceID = drow.Cells["DGV_Device_DeviceID"].Value == null ? "" : drow.Cells["DGV_Device_DeviceID"].Value.ToString();

                //MTP / PTP 모드로 인식된 장비는 허용하지 않음.
                if (DeviceID.Contains("MTP") || DeviceID.Contains("PTP"))
                {   /* MTP / PTP Mode로 인식된 장비는 허용하지 않는다. */
                }
                else
                {
                    string VID = drow.Cells["DGV_Device_VID"].Value == null ? "" : drow.Cells["DGV_Device_VID"].Value.ToString();
                    string PID = drow.Cells["DGV_Device_PID"].Value == null ? "" : drow.Cells["DGV_Device_PID"].Value.ToString();
                    string Serial = drow.Cells["DGV_Device_Serial"].Value == null ? "" : drow.Cells["DGV_Device_Serial"].Value.ToString();
                    // An empty or blank Access cell counts as FullAccess for the new policy entry.
                    string Access = drow.Cells["DGV_Device_Access"].Value == null ? "FullAccess" : drow.Cells["DGV_Device_Access"].Value.ToString().Trim() == "" ? "FullAccess" : drow.Cells["DGV_Device_Access"].Value.ToString().Trim();

                    string GroupName = TB_GroupName.Text;
                    // New IDs get a fresh policy entry. The queued cell writes then go through
                    // DGV_Device_CellValueChanged, which finds the ID already listed and only sets
                    // the Access cell to ReadOnly or FullAccess.
                    if (!lst_whiteDeviceId.Contains(DeviceID))
                    {
                        lst_whiteDeviceId.Add(DeviceID);
                        UsbDevice ud = new UsbDevice();

                        //BeginInvoke --> DGV_Device.Rows[i] 오류 방지
                        this.BeginInvoke(new Action(() =>
                        {
                            drow.Cells["DGV_Device_Allow"].Value = true;
                            drow.Cells["DGV_Device_GroupName"].Value = GroupName;
                        })); ;

                        ud.GroupName = GroupName;
                        ud.DeviceID = DeviceID;
                        ud.Name = Name;
                        ud.VID = VID;
                        ud.PID = PID;
                        ud.Serial = Serial;
                        ud.Access = Access;

                        // Replaces any stale entry with the same DeviceID, so the policy keeps one
                        // entry per device.
                        var del_up = up.AllowList.FirstOrDefault(x => x.DeviceID == DeviceID);
                        if (del_up != null)
                        {   //해당 아이디가 있으면 삭제
                            up.AllowList.Remove(del_up);
                        }
                        up.AllowList.Add(ud);
                    }
                    else
                    {
                        // An ID that is already allowed only gets its check box set again. Its
                        // policy entry and group are left as they are.
                        this.BeginInvoke(new Action(() =>
                        {
                            drow.Cells["DGV_Device_Allow"].Value = true;
                        }));

                    }
                }
            }

            //2단 추가 시작
            for (int i = 0; i < lst_whiteDeviceId.Count; i++)
            {
                // The second pass runs over the whole whitelist, not only the rows above, so every
                // allowed device is enabled again on each call. Storage entries are set read-only
                // when they are in lst_ReadOnlyId, and writable otherwise.
                if (lst_whiteDeviceId[i].StartsWith("USBSTOR\\")) // USB 저장 장치(UMS)일 경우
                {
                    // The access option comes from lst_ReadOnlyId alone, not from the Access cell
                    // or the policy entry.
                    DeviceInfo_ReadOnly.SetDiskReadOnlyIfExist(lst_whiteDeviceId[i], lst_ReadOnlyId.Contains(lst_whiteDeviceId[i]) ? DeviceInfo_ReadOnly.AccessOption.ReadOnly : DeviceInfo_ReadOnly.AccessOption.FullAccess);
                }
                //DeviceEnabled 변경
                DeviceManager.SetDeviceEnabled(lst_whiteDeviceId[i], true);
            }
            //2단 추가 끝
        }
        #endregion

        /// <summary>
        /// Every confirm click runs the current step. currTran is advanced inside ConfirmClick, not
        /// here.
        /// </summary>
        private void Btn_Next_Click(object sender, EventArgs e)
        {
            ConfirmClick(currTran);

        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            CancelClick();
        }

        /// <summary>
        /// Loads every USB device into dt_Device and adds nothing to the allow list.
        /// </summary>
        private void Btn_RegistAllWhiteList_Click(object sender, EventArgs e)
        {
            GetAllDevice(true, false, false);
        }

        /// <summary>
        /// Same registration as the wizard uses. It reads TB_GroupName even when that box is
        /// hidden.
        /// </summary>
        private void Btn_RegAllWL_Click(object sender, EventArgs e)
        {
            Btn_RegAllWL_Click();
        }

        private void Btn_AddWhiteList_Click(object sender, EventArgs e)
        {
        }

    }
}
