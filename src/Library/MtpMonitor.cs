/*
 * Watches WMI for Win32_PnPEntity creation and deletion, polled every 2 seconds, and mirrors
 * devices with USB-prefixed IDs as rows in a caller-owned DataTable shown through a DataGridView.
 * On each arrival it parses VID, PID and serial from the DeviceID, sets Allow and Access from the
 * whitelist and read-only lists, adds the row on the UI thread and shows a message box. On each
 * removal it deletes the matching row. StartWatching creates each watcher only when its field is
 * null, and StopWatching releases both. The table must have Name, DeviceID, VID, PID, SERIAL,
 * Allow and Access columns.
 */
using System;
using System.Data;
using System.Management;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace USB_Security.Library
{
    public class MtpMonitor
    {
        /// <summary>
        /// A null field means that watcher is not running. StartWatching checks it before creating
        /// a new watcher.
        /// </summary>
        public ManagementEventWatcher watcher = null;
        public ManagementEventWatcher deletionWatcher = null;

        public DataTable _dt_New = null;
        /// <summary>
        /// These are the caller's list references, not copies, so later changes by the caller
        /// affect rows added afterwards.
        /// </summary>
        public List<string> _lst_whiteDeviceId = null;
        public List<string> _lst_ReadOnlyId = null;
        public DataGridView _DgvNew = null;

        public MtpMonitor(DataTable dt_New, List<string> lst_whiteDeviceId, List<string> lst_ReadOnlyId, DataGridView dgvNew)
        {
            _dt_New = dt_New;
            _lst_whiteDeviceId = lst_whiteDeviceId;
            _lst_ReadOnlyId = lst_ReadOnlyId;
            _DgvNew = dgvNew;
        }

        public void StartWatching()
        {
            // Earlier rows are dropped even when the watchers are already running and no new
            // watcher is created.
            _dt_New.Clear();
            // WITHIN 2 makes WMI poll every 2 seconds, so an arrival can be reported up to about
            // that long after it happens.
            WqlEventQuery query = new WqlEventQuery("SELECT * FROM __InstanceCreationEvent WITHIN 2 WHERE TargetInstance ISA 'Win32_PnPEntity'");

            if (watcher == null)
            {
                watcher = new ManagementEventWatcher(query);
                watcher.EventArrived += new EventArrivedEventHandler(OnDeviceArrived);
                watcher.Start();
            }

            WqlEventQuery deletionquery = new WqlEventQuery("SELECT * FROM __InstanceDeletionEvent WITHIN 2 WHERE TargetInstance ISA 'Win32_PnPEntity'");

            if (deletionWatcher == null)
            {
                deletionWatcher = new ManagementEventWatcher(deletionquery);
                deletionWatcher.EventArrived += new EventArrivedEventHandler(OnDeviceRemoved);
                deletionWatcher.Start();
            }
        }

        /// <summary>
        /// ManagementEventWatcher raises this on a worker thread, not the UI thread.
        /// </summary>
        private void OnDeviceArrived(object sender, EventArrivedEventArgs e)
        {
            ManagementBaseObject device = (ManagementBaseObject)e.NewEvent["TargetInstance"];
            string name = device["Name"]?.ToString() ?? "";
            string deviceId = device["DeviceID"]?.ToString() ?? "";


            // Devices whose IDs start with something else, such as HID or SWD, are ignored.
            if (!deviceId.StartsWith("USB") && !deviceId.StartsWith("USBSTOR"))
                return;

            // 정규식 매칭
            Match vidMatch = Regex.Match(deviceId, @"VID_([0-9A-F]{4})", RegexOptions.IgnoreCase);
            Match pidMatch = Regex.Match(deviceId, @"PID_([0-9A-F]{4})", RegexOptions.IgnoreCase);
            Match serialMatch = Regex.Match(deviceId, @"\\([^\\]+)$");

            // The serial is the text after the last backslash. For example,
            // "USB\VID_0781&PID_5567\4C530001" gives VID 0781, PID 5567 and serial 4C530001. A
            // part that doesn't match becomes "N/A".
            string serial = serialMatch.Success ? serialMatch.Groups[1].Value : "N/A";
            string vid = vidMatch.Success ? vidMatch.Groups[1].Value : "N/A";
            string pid = pidMatch.Success ? pidMatch.Groups[1].Value : "N/A";


            // 탐지된 장치 정보를 테이블에 추가
            DataRow dr = _dt_New.NewRow();
            dr["Name"] = name;
            dr["DeviceID"] = deviceId;
            dr["VID"] = vid;
            dr["PID"] = pid;
            dr["SERIAL"] = serial;

            // The lists are matched by exact, case-sensitive DeviceID. The read-only list is only
            // checked for whitelisted devices.
            if (_lst_whiteDeviceId.Contains(deviceId) == true)
            {
                dr["Allow"] = true;

                if (_lst_ReadOnlyId.Contains(deviceId) == true)
                    dr["Access"] = "ReadOnly";
                else
                    dr["Access"] = "FullAccess";

            }
            else
            {
                dr["Allow"] = false;
                dr["Access"] = "None";
            }

            // The row is added and the grid refreshed on the UI thread.
            if (_DgvNew.InvokeRequired)
            {
                _DgvNew.BeginInvoke(new Action(() =>
                {
                    _dt_New.Rows.Add(dr);
                    _DgvNew.Refresh();
                }));
            }
            else
                _dt_New.Rows.Add(dr);

            // MessageBox.Show blocks this event thread until the user closes it. A name containing
            // MTP or PTP gets the warning icon.
            if (name.Contains("MTP") || name.Contains("PTP"))
                MessageBox.Show("경고: MTP/PTP 장치 연결 감지됨!\n\n" + name, "보안 경고", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
                MessageBox.Show("장치 연결 감지됨!\n\n" + name, "보안 경고", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void OnDeviceRemoved(object sender, EventArrivedEventArgs e)
        {
            // For a deletion event, TargetInstance holds the removed entity's last properties.
            ManagementBaseObject device = (ManagementBaseObject)e.NewEvent["TargetInstance"];
            string name = device["Name"]?.ToString() ?? "";
            string deviceId = device["DeviceID"]?.ToString() ?? "";

            if (!deviceId.StartsWith("USB") && !deviceId.StartsWith("USBSTOR"))
                return;

            // Only the first row with an equal DeviceID is removed, because of the break. The
            // row is removed and the grid refreshed on the UI thread.
            Action removeRow = () =>
            {
                for (int i = 0; i < _dt_New.Rows.Count; i++)
                {
                    string val = _dt_New.Rows[i]["DeviceID"].ToString();
                    // The compare is ordinal and case-sensitive against the DeviceID that was
                    // stored on arrival.
                    if(val == deviceId)
                    {
                        _dt_New.Rows.Remove(_dt_New.Rows[i]);
                        _DgvNew.Refresh();

                        break;
                    }
                }
            };
            if (_DgvNew.InvokeRequired)
                _DgvNew.BeginInvoke(removeRow);
            else
                removeRow();

            // The message appears for every removed USB device, even when no row matched.
            MessageBox.Show("장치 연결 해제됨!\n\n" + name, "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Both watchers are stopped, so StartWatching subscribes again.
        /// </summary>
        public void StopWatching()
        {
            // Removing a newly created delegate works because delegate equality compares the
            // target and method.
            if (watcher != null)
                watcher.EventArrived -= new EventArrivedEventHandler(OnDeviceArrived);
            watcher?.Stop();
            watcher?.Dispose();
            watcher = null;
            if (deletionWatcher != null)
                deletionWatcher.EventArrived -= new EventArrivedEventHandler(OnDeviceRemoved);
            deletionWatcher?.Stop();
            deletionWatcher?.Dispose();
            deletionWatcher = null;
        }
    }
}
