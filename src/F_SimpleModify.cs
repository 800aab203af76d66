/*
 * Lets the user edit which USB devices are allowed, and how, through the grid. Editing the allow
 * checkbox, the access combo or the group cell changes `up.AllowList`, `lst_whiteDeviceId` and
 * `lst_ReadOnlyId` in memory only; the save button hands `up` to `Common.SaveAll`. The dirty-state
 * handler commits each edit at once, so `CellValueChanged` runs as soon as a box is ticked or a
 * combo item is picked. Closing the form asks for confirmation first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using USB_Security.Library;
namespace USB_Security
{
    public partial class F_SimpleModify : Form
    {

        public DataTable dt_Device = null;
        public DataTable dt_DeviceEdit = null;

        /// <summary>
        /// DeviceIDs currently ticked as allowed. The Allow branch below adds and removes IDs here
        /// in step with its changes to `up.AllowList`.
        /// </summary>
        public List<string> lst_whiteDeviceId = new List<string>();
        /// <summary>
        /// DeviceIDs marked ReadOnly. When a device is ticked again, this list decides whether its
        /// new entry gets ReadOnly or FullAccess.
        /// </summary>
        public List<string> lst_ReadOnlyId = new List<string>();
        public DataTable dt_New = null;

        /// <summary>
        /// Policy whose `AllowList` every grid edit changes in place; the save button passes it on
        /// unchanged.
        /// </summary>
        public UsbPolicy up = null;

        public F_SimpleModify()
        {
            InitializeComponent();
            Common.LoadPolicy(out up); // 이유는 모르지만, dt_DeviceEdit가 도착하지 않는 문제가 있어 다시 로드시킴.
            // Runs after `InitializeComponent` because it takes the grid. The lists and table are
            // passed by ref, so this call may replace them.
            Common.GetDataTableFromAllowList(up, ref lst_ReadOnlyId, ref lst_whiteDeviceId, ref dt_DeviceEdit, DGV_DeviceEdit);
            
        }
        
        private void Btn_Close_Edit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Btn_SaveAll_Edit_Click(object sender, EventArgs e)
        {
            // Until this runs, grid edits exist only in `up` and the two lists.
            Common.SaveAll(up);
        }

        private void DGV_DeviceEdit_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DGV_DeviceEdit_CellValueChanged(e);
        }
        /// <summary>
        /// Reads the whole edited row, then updates the policy according to which of the three
        /// editable columns changed. Edits to any other column return without effect.
        /// </summary>
        public void DGV_DeviceEdit_CellValueChanged(DataGridViewCellEventArgs e)
        {
            // Header cells report an index of -1, and indexing `Columns` or `Rows` with it would
            // throw.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            DataGridViewColumn curColumn = DGV_DeviceEdit.Columns[e.ColumnIndex];
            if (curColumn.Name == "DGV_DeviceEdit_Allow" || 
                curColumn.Name == "DGV_DeviceEdit_Access" ||
                curColumn.Name == "DGV_DeviceEdit_GroupName")
            {
                DataGridViewRow curRow = DGV_DeviceEdit.Rows[e.RowIndex];
                // A null cell becomes "", so the string comparisons and DeviceID lookups below
                // never meet null.
                string curName = curRow.Cells["DGV_DeviceEdit_Name"].Value == null ? "" : curRow.Cells["DGV_DeviceEdit_Name"].Value.ToString();
                string curVid = curRow.Cells["DGV_DeviceEdit_VID"].Value == null ? "" : curRow.Cells["DGV_DeviceEdit_VID"].Value.ToString();
                string curPid = curRow.Cells["DGV_DeviceEdit_PID"].Value == null ? "" : curRow.Cells["DGV_DeviceEdit_PID"].Value.ToString();
                string curSerial = curRow.Cells["DGV_DeviceEdit_Serial"].Value == null ? "" : curRow.Cells["DGV_DeviceEdit_Serial"].Value.ToString();
                string curAccess = curRow.Cells["DGV_DeviceEdit_Access"].Value == null ? "" : curRow.Cells["DGV_DeviceEdit_Access"].Value.ToString();
                string curAllow = curRow.Cells["DGV_DeviceEdit_Allow"].Value == null ? "" : curRow.Cells["DGV_DeviceEdit_Allow"].Value.ToString();
                string DeviceID = curRow.Cells["DGV_DeviceEdit_DeviceID"].Value == null ? "" : curRow.Cells["DGV_DeviceEdit_DeviceID"].Value.ToString();
                string groupName = curRow.Cells["DGV_DeviceEdit_GroupName"].Value == null ? "" : curRow.Cells["DGV_DeviceEdit_GroupName"].Value.ToString();

                // A group edit only changes an existing allow entry. For a device that is not
                // allowed, the new name stays only in the grid until the box is ticked, and then
                // it is copied into the new entry.
                if (curColumn.Name == "DGV_DeviceEdit_GroupName")
                {
                    UsbDevice eachDevice = up.AllowList.FirstOrDefault(x => x.DeviceID == DeviceID);
                    if (eachDevice != null)
                    {
                        eachDevice.GroupName = groupName; 
                    }
                }
                else if (curColumn.Name == "DGV_DeviceEdit_Allow")
                {
                    // The checkbox value's ToString gives "True" or "False". Any other value, such
                    // as a null cell read as "", changes nothing.
                    if (curAllow == "True")
                    {
                        if (lst_whiteDeviceId.Contains(DeviceID) == false)
                        {
                            lst_whiteDeviceId.Add(DeviceID);

                            // A fresh entry replaces any entry with the same DeviceID, so this
                            // path leaves one entry per ID.
                            var newDevice = new UsbDevice();
                            newDevice.DeviceID = DeviceID;
                            newDevice.Name = curName;
                            newDevice.VID = curVid;
                            newDevice.PID = curPid;
                            newDevice.Serial = curSerial;
                            newDevice.Access = lst_ReadOnlyId.Contains(DeviceID) ? "ReadOnly" : "FullAccess";
                            newDevice.GroupName = groupName;

                            var eachDevice = up.AllowList.FirstOrDefault(x => x.DeviceID == DeviceID);
                            if (eachDevice != null)
                            {
                                up.AllowList.Remove(eachDevice);
                            }

                            up.AllowList.Add(newDevice);
                        }

                        // `BeginInvoke` delays the Access cell write until this handler returns.
                        // That write fires `CellValueChanged` again for the Access column, which
                        // then sets the entry's Access and the lists. For example, ticking a
                        // device in `lst_ReadOnlyId` adds a ReadOnly entry, sets the combo to
                        // ReadOnly, and the re-entry keeps it ReadOnly.
                        if (lst_ReadOnlyId.Contains(DeviceID) == true)
                        {
                            this.BeginInvoke(new Action(delegate
                            {
                                DGV_DeviceEdit.Rows[e.RowIndex].Cells["DGV_DeviceEdit_Access"].Value = "ReadOnly";
                            }));
                        }
                        else
                        {
                            this.BeginInvoke(new Action(delegate
                            {
                                DGV_DeviceEdit.Rows[e.RowIndex].Cells["DGV_DeviceEdit_Access"].Value = "FullAccess";
                            }));
                        }
                    }
                    else if (curAllow == "False")
                    {
                        // Unticking drops the device from both lists. Setting the combo to "None"
                        // then re-enters and removes the ID from `lst_ReadOnlyId`, so ticking it
                        // again later yields FullAccess.
                        if (lst_whiteDeviceId.Contains(DeviceID) == true)
                        {
                            lst_whiteDeviceId.Remove(DeviceID);
                        }

                        var eachDevice = up.AllowList.FirstOrDefault(x => x.DeviceID == DeviceID);
                        if (eachDevice != null)
                        {
                            up.AllowList.Remove(eachDevice);
                        }

                        this.BeginInvoke(new Action(delegate
                        {
                            DGV_DeviceEdit.Rows[e.RowIndex].Cells["DGV_DeviceEdit_Access"].Value = "None";
                        }));
                    }
                }
                else if (curColumn.Name == "DGV_DeviceEdit_Access")
                {
                    var eachDevice = up.AllowList.FirstOrDefault(x => x.DeviceID == DeviceID);

                    // Each choice only rewrites an existing entry's Access. Choosing ReadOnly for
                    // a device that is not allowed only records the ID, so a later tick creates
                    // the entry as ReadOnly. Choosing None keeps an allowed device in `AllowList`,
                    // with Access "None".
                    if (curAccess == "None")
                    {
                        if (lst_ReadOnlyId.Contains(DeviceID) == true)
                            lst_ReadOnlyId.Remove(DeviceID);

                        if (eachDevice != null)
                        {
                            eachDevice.Access = "None";
                        }
                    }
                    else if (curAccess == "ReadOnly")
                    {
                        if (lst_ReadOnlyId.Contains(DeviceID) == false)
                            lst_ReadOnlyId.Add(DeviceID);

                        if (eachDevice != null)
                        {
                            eachDevice.Access = "ReadOnly";
                        }
                    }
                    else if (curAccess == "FullAccess")
                    {
                        if (lst_ReadOnlyId.Contains(DeviceID) == true)
                            lst_ReadOnlyId.Remove(DeviceID);

                        if (eachDevice != null)
                        {
                            eachDevice.Access = "FullAccess";
                        }
                    }
                }
            }
            else
            {
               return;
            }
        }

        private void DGV_DeviceEdit_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            // Without this commit, a checkbox or combo change stays pending until the cell loses
            // focus, and `CellValueChanged` would fire late.
            if (grid.IsCurrentCellDirty)
                grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void F_SimpleModify_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Both No and Cancel stop the close. Resetting `DialogResult` clears any result
            // already set, so a modal caller does not see the dialog as finished.
            if(DialogResult.Yes != MessageBox.Show("닫으시겠습니까?", "종료", MessageBoxButtons.YesNoCancel))
            {
                this.DialogResult = DialogResult.None;
                e.Cancel = true;
            }
        }
    }
}
