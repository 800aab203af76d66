/*
 * Main window. Construction makes the DB folder and the two tables, fills the path boxes, loads
 * the allow list into DGV_Device, then builds an MtpMonitor over dt_New and DGV_New and starts it.
 * Both edit buttons open a modal dialog and reload the allow list once it closes. The path buttons
 * pass their text box to Common helpers. Closing stops the monitor and disposes the images the
 * constructor put on the save buttons.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using USB_Security.Library;

namespace USB_Security
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The allowed-device grid shows dt_Device; the new-device grid shows dt_New, which MtpMonitor fills.
        /// </summary>
        public DataTable dt_Device = null;
        public DataTable dt_New = null;
        public List<string> lst_whiteDeviceId = new List<string>();
        public List<string> lst_ReadOnlyId = new List<string>();
        public UsbPolicy up = null;
        public MtpMonitor mtpMonitor = null;

        public MainForm()
        {
            InitializeComponent();

            // SQLite makes no folders, so the DB folder has to exist before the tables are created.
            Directory.CreateDirectory(G.currPath + "DB");
            Common.CreateUsbDeviceTableIfNotExist();
            Common.CreateUsbSecuritySettingTableIfNotExist();
            G.InitG();

            TB_JsonPath.Text = G.dic_resKey_resValue["saveFilePath"];
            TB_LogPath.Text = G.dic_resKey_resValue["logFilePath"];
            Common.Create_SaveBtnImg(Btn_SaveJsonPath);
            Common.Create_SaveBtnImg(Btn_SaveLogPath);

            // Has to come before the next two lines: it fills dt_Device and both id lists, and the
            // new-device table and the monitor are built from those.
            LoadAllowList();

            // The monitor shares the lists, so a reloaded allow list reaches it too.
            Common.GetNewDataTableFromDeviceDt(ref dt_Device, ref dt_New, ref DGV_New);
            mtpMonitor = new MtpMonitor(dt_New, lst_whiteDeviceId, lst_ReadOnlyId, DGV_New);
            mtpMonitor.StartWatching();
        }

        public void LoadAllowList()
        {
            // Common.LoadPolicy takes the database list only when the JSON holds fewer devices, as
            // MainFormTests checks.
            Common.LoadPolicy(out up);
            Common.GetDataTableFromAllowList(up, ref lst_ReadOnlyId, ref lst_whiteDeviceId, ref dt_Device, DGV_Device);
        }

        #region ==== 이벤트 메서드 ====
        private void Btn_SimpleRegist_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the dialog closes. The reload that follows runs however the
            // dialog was closed, so the grid picks up whatever it saved.
            using (F_SimpleRegist f = new F_SimpleRegist())
                f.ShowDialog(this);
            LoadAllowList();
        }

        private void Btn_SimpleModify_Click(object sender, EventArgs e)
        {
            using (F_SimpleModify f = new F_SimpleModify())
                f.ShowDialog(this);
            LoadAllowList();
        }

        private void Btn_SelectJsonPath_Click(object sender, EventArgs e)
        {
            Common.Btn_SelectFolder_Click(TB_JsonPath);
        }

        private void Btn_SelectLogPath_Click(object sender, EventArgs e)
        {
            Common.Btn_SelectFolder_Click(TB_LogPath);
        }

        private void Btn_SaveJsonPath_Click(object sender, EventArgs e)
        {
            // As MainFormTests checks, an existing folder is stored at once and a missing one only
            // after a Yes answer. An empty box stores an empty value, and the in-memory log path
            // falls back to the Log folder under G.currPath.
            Common.Btn_SaveFilePath_Click(SavePathType.JsonPath, TB_JsonPath);
        }

        private void Btn_SaveLogPath_Click(object sender, EventArgs e)
        {
            Common.Btn_SaveFilePath_Click(SavePathType.LogPath, TB_LogPath);
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            mtpMonitor.StopWatching();
            Common.Dispose_BtnImg(Btn_SaveJsonPath);
            Common.Dispose_BtnImg(Btn_SaveLogPath);
        }
        #endregion
    }
}
