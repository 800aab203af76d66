/*
 * Keeps a USB device allow list and two folder settings in a SQLite database, and mirrors the
 * allow list to a JSON file. G resolves the database path and loads the settings rows into
 * usbSecuritySetting. Common creates the tables and loads the policy from JSON, falling back to
 * the database list when the file has fewer devices. It fills the grid's DataTable and on save
 * writes the JSON first, then replaces every UsbDevice row. UsbDevice and UsbSecuritySetting build
 * TrArgs, which pair SQL text with named parameters, and pass them to DataAccess. Call order
 * matters: create the tables, then G.InitG, then load or save.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using USB_Security.Properties;

namespace USB_Security.Library
{
    /// <summary>
    /// Holds no fields of its own; shared state comes from G's static fields, and database work
    /// goes through DataAccess.
    /// </summary>
    public class Common
    {
        /// <summary>
        /// The isTableExist check makes repeat calls do nothing. udId defaults to -1, the same "not
        /// yet saved" value the UsbDevice constructor uses. The unique index allows one row per
        /// DeviceID, so an insert that repeats a DeviceID fails.
        /// </summary>
        public static void CreateUsbDeviceTableIfNotExist()
        {
            if (isTableExist("UsbDevice"))
                return;

            using (SQLiteConnection con = new SQLiteConnection(G.strConn))
            {
                con.Open();

                // Column defaults apply only when an INSERT leaves a column out; GetInsertTr names
                // every column, so none of these defaults take effect through it.
                string sql = @"
CREATE TABLE UsbDevice (
	udId INTEGER DEFAULT -1 NOT NULL,
	regDt INTEGER DEFAULT 0 NOT NULL,
	modDt INTEGER DEFAULT 0 NOT NULL,
	DeviceID TEXT NOT NULL,
	Name TEXT,
	VID TEXT,
	PID TEXT,
	Serial TEXT,
	Access TEXT DEFAULT FullAccess,
	GroupName TEXT
);

CREATE UNIQUE INDEX UsbDevice_DeviceID_IDX ON UsbDevice (DeviceID);
";

                using (SQLiteCommand cmd = new SQLiteCommand(sql, con))
                {
                    cmd.ExecuteNonQuery();
                }
                con.Close();
            }
        }

        /// <summary>
        /// resKey is the primary key, so each key has one row and inserting an existing key fails;
        /// this is why InsertKeyValue_AddToDic runs only for keys that are missing.
        /// </summary>
        public static void CreateUsbSecuritySettingTableIfNotExist()
        {
            if (isTableExist("UsbSecuritySetting"))
                return;

            using (SQLiteConnection con = new SQLiteConnection(G.strConn))
            {
                con.Open();

                string sql = @"CREATE TABLE UsbSecuritySetting (
                                        resKey TEXT NOT NULL,
                                        resValue TEXT,
                                        regDt INTEGER DEFAULT 0 NOT NULL,
                                        modDt INTEGER DEFAULT 0 NOT NULL,
                                        CONSTRAINT MEMOSETTING_PK PRIMARY KEY (resKey) );";

                using (SQLiteCommand cmd = new SQLiteCommand(sql, con))
                {
                    cmd.ExecuteNonQuery();
                }
                con.Close();
            }
        }

        /// <summary>
        /// Counts sqlite_master entries of any kind (table, index or view) whose name matches
        /// exactly, and returns true for any count above zero. Each call opens and closes its own
        /// connection.
        /// </summary>
        public static bool isTableExist(string tableNm)
        {
            using (SQLiteConnection con = new SQLiteConnection(G.strConn))
            {
                con.Open();

                string sql = "SELECT COUNT(*) FROM sqlite_master WHERE name= @name;";
                SQLiteCommand cmd = new SQLiteCommand(sql, con);
                cmd.Parameters.AddWithValue("@name", tableNm);
                int count = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Dispose();

                if (count == 0)
                    return false;
                return true;
            }
        }

        // 경로가 \로 끝나지 않으면 \를 붙여준다.
        public static string EnsureTrailingBackslash(string path)
        {
            // Null, empty or whitespace-only input returns an empty string rather than a lone
            // backslash. For example, "Settings" becomes "Settings\", and "Settings\" is returned
            // unchanged.
            if (string.IsNullOrWhiteSpace(path))
                return string.Empty;

            return path.EndsWith("\\") ? path : path + "\\";
        }

        public static void GoUrl(string url)
        {
            // UseShellExecute makes the OS shell open the target with its registered handler, so a
            // web address opens in the default browser instead of being run as an executable path.
            Process.Start(new ProcessStartInfo
            {
                FileName = url,
                UseShellExecute = true
            });
        }

        public static void RunExecuteNonQuery(string sql)
        {
            // Only a return of -1 counts as failure; the message box shows the raw SQL text.
            if (DataAccess.ExecuteNonQuery(sql) == -1)
                MessageBox.Show(sql + " 처리에 실패했습니다.");
        }

        public static bool ExecuteQuery(TrArgs trArgs)
        {
            // Any result that is not negative, zero included, counts as success.
            if (DataAccess.ExecuteQ(trArgs) < 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public static bool ExecuteQuery(Queue<TrArgs> trArgs)
        {
            // Uses the same success rule for a batch; SaveAll uses this overload to send its
            // delete and inserts in one call.
            if (DataAccess.ExecuteQ(trArgs) < 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public static long GetCurrLongDT()
        {
            // The yyyyMMddHHmmss format gives 14 digits, which is beyond int's range, hence long.
            // Numeric order of these values matches time order.
            return long.Parse(DateTime.Now.ToString("yyyyMMddHHmmss"));
        }

        public static int GetCurrIntDt()
        {
            // Eight digits (yyyyMMdd) fit in an int.
            return int.Parse(DateTime.Now.ToString("yyyyMMdd"));
        }

        /// <summary>
        /// Json에서 읽어들임
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static UsbPolicy LoadPolicy(string path)
        {
            // File.ReadAllText throws if the file is missing; the out overload checks File.Exists
            // before calling this.
            string json = File.ReadAllText(path);
            return JsonConvert.DeserializeObject<UsbPolicy>(json);
        }

        public static void SavePolicy(string path, UsbPolicy policy)
        {
            // JSON으로 저장 (Formatting.Indented 옵션을 사용해 가독성을 높임)
            string json = JsonConvert.SerializeObject(policy, Formatting.Indented);
            // Replaces any existing file's whole content.
            File.WriteAllText(path, json);
        }

        //Json에서 읽어들이고, DB보다 장치 개수가 적으면 DB의 목록으로 대체
        public static void LoadPolicy(out UsbPolicy up)
        {
            // Needs G.InitG to have run first, because usbSecuritySetting is null until then.
            string saveJsonPath = EnsureTrailingBackslash(G.usbSecuritySetting.saveFilePath) + G.saveJustFileNM;
            if (File.Exists(saveJsonPath))
                up = LoadPolicy(saveJsonPath);
            else
                up = new UsbPolicy();

            UsbPolicy upFormDB = new UsbPolicy();
            upFormDB.AllowList = UsbDevice.GetAllowListFromDB();
            // Only the counts are compared, not the devices. If the JSON has 3 devices and the
            // database has 5, the user is warned and the list is taken from the database. If the
            // JSON has 5 and the database 3, or both have the same count with different devices,
            // the JSON list stays. Only AllowList is replaced, so path values read from the JSON
            // remain.
            if (up.AllowList.Count < upFormDB.AllowList.Count)
            {
                MessageBox.Show("JSON에서 읽어들인 장치 개수와 DB에서 읽어들인 장치 개수가 다릅니다. JSON을 다시 저장해 주세요.");
                up.AllowList = upFormDB.AllowList;
            }
        }

        //lstWhiteDeviceId, lstReadOnlyDeviceId, dtDevice 수정
        public static void GetDataTableFromAllowList(UsbPolicy _up, ref List<string> _lst_ReadOnlyId, ref List<string> _lst_whiteDeviceId, ref DataTable _dt_Device
            , DataGridView _DGV_Device)
        {
            // The caller's lists are cleared so that, after the call, they hold exactly the
            // devices in _up.
            _lst_ReadOnlyId.Clear();
            _lst_whiteDeviceId.Clear();

            // The schema is built only on the first call. Later calls reuse the same columns and
            // clear only the rows, and the ref parameter hands a newly built table back to the
            // caller.
            if (_dt_Device == null)
            {
                _dt_Device = new DataTable();
                _dt_Device.Columns.Add("Name", typeof(string));
                _dt_Device.Columns.Add("GroupName", typeof(string));
                _dt_Device.Columns.Add("VID", typeof(string));
                _dt_Device.Columns.Add("PID", typeof(string));
                _dt_Device.Columns.Add("SERIAL", typeof(string));
                _dt_Device.Columns.Add("Access", typeof(string));
                _dt_Device.Columns.Add("Allow", typeof(bool));
                _dt_Device.Columns.Add("DeviceID", typeof(string));
            }
            else
                _dt_Device.Rows.Clear();
            DataRow dr = null;
            for (int i = 0; i < _up.AllowList.Count; i++)
            {
                UsbDevice ud = _up.AllowList[i];
                dr = _dt_Device.NewRow();
                dr["Name"] = ud.Name;
                dr["DeviceID"] = ud.DeviceID;
                dr["VID"] = ud.VID;
                dr["PID"] = ud.PID;
                dr["SERIAL"] = ud.Serial;
                // Rows come only from AllowList, so Allow is set to true for each of them.
                dr["Allow"] = true;
                dr["Access"] = ud.Access;
                dr["GroupName"] = ud.GroupName;
                _dt_Device.Rows.Add(dr);

                _lst_whiteDeviceId.Add(ud.DeviceID);

                // This is an exact, case-sensitive match. Any other Access value, empty included,
                // leaves the device out of the read-only list.
                if (ud.Access == "ReadOnly")
                    _lst_ReadOnlyId.Add(ud.DeviceID);
            }
            // The grid is rebound on every call, so it shows the table as just rebuilt.
            _DGV_Device.DataSource = _dt_Device;
        }

        public static void GetNewDataTableFromDeviceDt(ref DataTable _dt_Device, ref DataTable _dt_New, ref DataGridView _DGV_New)
        {
            // When there is no source table, nothing changes: _dt_New and the grid keep their
            // earlier values.
            if (_dt_Device == null) return;

            // DataTable.Clone copies the columns but no rows, so _dt_New starts empty with the
            // same layout as the device table.
            _dt_New = _dt_Device.Clone();
            _DGV_New.DataSource = _dt_New;
        }

        public static void Btn_SelectFolder_Click(TextBox TB_savePath)
        {
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                // Starting at MyComputer lets the user browse every drive.
                folderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;

                DialogResult userChoice = folderBrowserDialog.ShowDialog();
                if (userChoice == DialogResult.OK)
                {
                    // The trailing backslash lets later code append a file name directly.
                    TB_savePath.Text = Common.EnsureTrailingBackslash(folderBrowserDialog.SelectedPath);
                }
                else
                {
                    // User canceled the dialog, do nothing
                }
            }
        }

        //1 - json가 저장될 위치 변경시
        //2 - 로그 폴더 위치
        public static void Btn_SaveFilePath_Click(SavePathType pathType, TextBox TB_SavePath)
        {
            // Empty text skips the existence check, since it means "reset to the default folder".
            // For a folder that does not exist, answering No returns before anything is written to
            // the database.
            if (TB_SavePath.Text != "" && !Directory.Exists(TB_SavePath.Text))
            {
                if (DialogResult.Yes != MessageBox.Show(TB_SavePath.Text + " 폴더가 존재하지 않습니다. 그래도 저장하시겠습니까?", "저장 확인",
                            MessageBoxButtons.YesNo))
                    return;
            }

            // Any pathType other than JsonPath maps to the logFilePath key.
            string resKey = pathType == SavePathType.JsonPath ? "saveFilePath" : "logFilePath";
            // The database stores the text as typed, empty included, and the default folder is
            // substituted only in memory. This matches InitUsbSecuritySettingFromDic, so a restart
            // resolves the same folder. The UPDATE needs an existing key row, which
            // GetAllUsbSecuritySetting_Dic creates at startup.
            if (Common.ExecuteQuery(UsbSecuritySetting.GetUpdateTrByResKey(resKey, TB_SavePath.Text)))
            {
                if (TB_SavePath.Text == "")       // 비워줬으면 디폴트 경로로
                {
                    if (pathType == SavePathType.JsonPath)
                        G.usbSecuritySetting.saveFilePath = G.currPath + "Settings\\";
                    else if (pathType == SavePathType.LogPath)
                        G.usbSecuritySetting.logFilePath = G.currPath + "Log\\";
                }
                else
                {
                    // The value is kept as typed, without a trailing backslash; LoadPolicy and
                    // SaveAll add one when they build the file path.
                    if (pathType == SavePathType.JsonPath)
                        G.usbSecuritySetting.saveFilePath = TB_SavePath.Text;
                    else if (pathType == SavePathType.LogPath)
                        G.usbSecuritySetting.logFilePath = TB_SavePath.Text;
                }
                MessageBox.Show("설정 저장 경로를 설정하였습니다.");
            }
            else
            {
                MessageBox.Show("저장하지 못했습니다.");
            }
        }

        public static void Create_BtnRightImg(Button Btn_Save, System.Drawing.Image img, System.Drawing.Size size)
        {
            // Creates a new scaled Bitmap on every call without releasing the previous image;
            // Dispose_BtnImg does the release.
            Btn_Save.Image = new System.Drawing.Bitmap(img, size);
            Btn_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            Btn_Save.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            Btn_Save.TextImageRelation = TextImageRelation.TextBeforeImage;
        }

        public static void Create_SaveBtnImg(Button Btn_Save)
        {
            // Uses a fixed 20x20 diskette image on the left of the text, the mirror of
            // Create_BtnRightImg's layout.
            Btn_Save.Image = new System.Drawing.Bitmap(Resources.diskette, new System.Drawing.Size(20, 20));
            Btn_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            Btn_Save.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            Btn_Save.TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public static void Dispose_BtnImg(Button btn)
        {
            // Clearing Image after disposing stops the button from drawing a disposed bitmap, and
            // a second call does nothing.
            if (btn.Image != null)
            {
                btn.Image.Dispose();
                btn.Image = null;
            }
        }

        //json파일에 기록 및 테이블 갱신
        public static bool SaveAll(UsbPolicy _up)
        {
            try
            {
                // The folder is created before the null check, so it exists even when the method
                // returns false for a null _up. CreateDirectory also creates any missing parent
                // folders.
                if (!System.IO.Directory.Exists(G.usbSecuritySetting.saveFilePath))
                {
                    System.IO.Directory.CreateDirectory(G.usbSecuritySetting.saveFilePath);
                }

                if (_up == null)
                {
                    MessageBox.Show("화이트 리스트 목록 객체가 Null입니다. 확인 바랍니다.");
                    return false;
                }

                // Builds the same path that LoadPolicy(out) reads from.
                string saveJsonPath = EnsureTrailingBackslash(G.usbSecuritySetting.saveFilePath) + G.saveJustFileNM;

                // Copies the current log folder into the policy so the JSON file carries it.
                _up.logFilePath = G.usbSecuritySetting.logFilePath;

                Queue<TrArgs> qTrargs = new Queue<TrArgs>();

                // The delete is queued first so that, after the inserts, the table holds exactly
                // the AllowList entries.
                qTrargs.Enqueue(UsbDevice.GetAllDeleteTr());

                for (int i = 0; i < _up.AllowList.Count; i++)
                {
                    // udId is renumbered to each device's list position: three devices get 0, 1
                    // and 2 whatever their old ids were, so the constructor's -1 never reaches the
                    // table. Two entries with the same DeviceID break the unique index at insert.
                    _up.AllowList[i].udId = i;
                    qTrargs.Enqueue(_up.AllowList[i].GetInsertTr());
                }

                // The JSON file is written after the renumbering and before the database is
                // touched. If the database step fails afterwards, the file already holds the new
                // list while the table keeps the old one.
                Common.SavePolicy(saveJsonPath, _up);

                if (Common.ExecuteQuery(qTrargs))
                {
                    MessageBox.Show("저장하였습니다.");
                    return true;
                }
                else
                {
                    MessageBox.Show("DB 저장에 실패했습니다.");
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception in the try block, from creating the folder, writing the file or
                // running the query, shows its own message followed by this fixed text.
                MessageBox.Show(ex.Message);
                MessageBox.Show("JSON 저장에 실패했습니다.");
                return false;
            }
        }
    }

    /// <summary>
    /// DB : UsbDevice 테이블, Json : AllowList에 들어가는 Class
    /// </summary>
    public class UsbPolicy
    {
        /// <summary>
        /// Starts as an empty list, so Count works before any load, and a JSON document without
        /// AllowList leaves it empty.
        /// </summary>
        public List<UsbDevice> AllowList { get; set; } = new List<UsbDevice>();
        public string saveFilePath { get; set; } = string.Empty;
        public string logFilePath { get; set; } = string.Empty;
    }

    /// <summary>
    /// UsbPolicy Class의 AllowList 내부 객체. DB Table과 매칭
    /// </summary>
    public class UsbDevice
    {
        /// <summary>
        /// Json.NET serializes public fields as well as properties, so udId, regDt and modDt are
        /// written to the JSON too. udId stays -1 until SaveAll renumbers it.
        /// </summary>
        public int udId;
        public int regDt;
        public long modDt;
        public string DeviceID { get; set; }
        public string Name { get; set; }
        public string VID { get; set; }
        public string PID { get; set; }
        public string Serial { get; set; }
        public string Access { get; set; }
        public string GroupName { get; set; }

        /// <summary>
        /// Every string starts empty rather than null. regDt and modDt are taken from the same
        /// DateTime, so their dates agree.
        /// </summary>
        public UsbDevice()
        {
            DeviceID = string.Empty;
            Name = string.Empty;
            VID = string.Empty;
            PID = string.Empty;
            Serial = string.Empty;
            Access = string.Empty;
            GroupName = string.Empty;

            udId = -1;
            DateTime dt = DateTime.Now;
            regDt = int.Parse(dt.ToString("yyyyMMdd"));
            modDt = long.Parse(dt.ToString("yyyyMMddHHmmss"));
        }

        /// <summary>
        /// The parameter names match the placeholders one for one, and every table column is
        /// supplied.
        /// </summary>
        public TrArgs GetInsertTr()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("INSERT INTO UsbDevice (udId, regDt, modDt, DeviceID, Name, VID, PID, Serial, Access, GroupName) VALUES(");
            sb.Append("@_udId, @_regDt, @_modDt, @_DeviceID, @_Name, @_VID, @_PID, @_Serial, @_Access, @_GroupName ");
            sb.Append("); ");

            Dictionary<string, object> dicParam = new Dictionary<string, object>();
            dicParam.Add("@_udId", udId);
            dicParam.Add("@_regDt", regDt);
            dicParam.Add("@_modDt", modDt);
            dicParam.Add("@_DeviceID", DeviceID);
            dicParam.Add("@_Name", Name);
            dicParam.Add("@_VID", VID);
            dicParam.Add("@_PID", PID);
            dicParam.Add("@_Serial", Serial);
            dicParam.Add("@_Access", Access);
            dicParam.Add("@_GroupName", GroupName);

            return new TrArgs(sb.ToString(), dicParam);
        }

        /// <summary>
        /// Has no WHERE clause, so it removes every row; the parameter dictionary is empty but not
        /// null.
        /// </summary>
        public static TrArgs GetAllDeleteTr()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("DELETE FROM UsbDevice ");

            Dictionary<string, object> dicParam = new Dictionary<string, object>();

            return new TrArgs(sb.ToString(), dicParam);
        }

        /// <summary>
        /// Has no ORDER BY, so the row order is whatever SQLite returns.
        /// </summary>
        public static DataTable GetAllUsbDeviceDt()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("SELECT * FROM ");
            sb.Append(" UsbDevice ");
            TrArgs TR = new TrArgs(sb.ToString(), null);
            DataTable dt = DataAccess.GetSeleteDt(TR);
            return dt;
        }

        /// <summary>
        /// Builds one UsbDevice per row through GetDataFromDataRow; an empty table gives an empty
        /// list.
        /// </summary>
        public static List<UsbDevice> GetAllowListFromDB()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("SELECT * FROM ");
            sb.Append(" UsbDevice ");
            TrArgs TR = new TrArgs(sb.ToString(), null);
            DataTable dt = DataAccess.GetSeleteDt(TR);

            List<UsbDevice> devList = new List<UsbDevice>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                UsbDevice ud = new UsbDevice();
                ud.GetDataFromDataRow(dt.Rows[i]);
                devList.Add(ud);
            }
            return devList;
        }

        public void GetDataFromDataRow(DataRow row)
        {
            // A SQL NULL arrives as DBNull, whose ToString is empty, so NULL numeric columns
            // become -1 and NULL text becomes "". Non-numeric text makes int.Parse throw. Text
            // columns are not trimmed here, unlike in UsbSecuritySetting.GetDataFromDataRow.
            udId = row["udId"] == null ? -1 : row["udId"].ToString().Trim() == "" ? -1 : int.Parse(row["udId"].ToString().Trim());
            DeviceID = row["DeviceID"] == null ? "" : row["DeviceID"].ToString();
            Name = row["Name"] == null ? "" : row["Name"].ToString();
            VID = row["VID"] == null ? "" : row["VID"].ToString();
            PID = row["PID"] == null ? "" : row["PID"].ToString();
            Serial = row["Serial"] == null ? "" : row["Serial"].ToString();
            Access = row["Access"] == null ? "" : row["Access"].ToString();
            GroupName = row["GroupName"] == null ? "" : row["GroupName"].ToString();

            regDt = row["regDt"] == null ? -1 : row["regDt"].ToString().Trim() == "" ? -1 : int.Parse(row["regDt"].ToString().Trim());
            modDt = row["modDt"] == null ? -1 : row["modDt"].ToString().Trim() == "" ? -1 : long.Parse(row["modDt"].ToString().Trim());
        }
    }

    /// <summary>
    /// 사용자 설정, 설정 세이브 경로 등을 저장
    /// </summary>
    public class UsbSecuritySetting
    {
        /// <summary>
        /// Mirrors one row of the key/value settings table.
        /// </summary>
        public string resKey;
        public string resValue;
        public int regDt;
        public long modDt;

        public UsbSecuritySetting()
        {
            resKey = string.Empty;
            resValue = string.Empty;

            DateTime dt = DateTime.Now;
            regDt = int.Parse(dt.ToString("yyyyMMdd"));
            modDt = long.Parse(dt.ToString("yyyyMMddHHmmss"));
        }

        public TrArgs GetInsertTr()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("INSERT INTO UsbSecuritySetting (resKey, resValue, regDt, modDt) VALUES(");
            sb.Append("@_resKey, @_resValue, @_regDt, @_modDt ");
            sb.Append("); ");

            Dictionary<string, object> dicParam = new Dictionary<string, object>();
            dicParam.Add("@_resKey", resKey);
            dicParam.Add("@_resValue", resValue);
            dicParam.Add("@_regDt", regDt);
            dicParam.Add("@_modDt", modDt);

            return new TrArgs(sb.ToString(), dicParam);
        }

        /// <summary>
        /// Changes only resValue and modDt and leaves regDt as it was. When no row has this key,
        /// nothing is changed.
        /// </summary>
        public static TrArgs GetUpdateTrByResKey(string _resKey, string _resValue)
        {
            var sb = new System.Text.StringBuilder();

            sb.Append("UPDATE UsbSecuritySetting ");
            sb.Append("SET resValue = @_resValue, modDt = @_modDt ");
            sb.Append("WHERE resKey = @_resKey ");

            Dictionary<string, object> dicParam = new Dictionary<string, object>();
            dicParam.Add("@_resKey", _resKey);
            dicParam.Add("@_resValue", _resValue);
            dicParam.Add("@_modDt", Common.GetCurrLongDT());

            return new TrArgs(sb.ToString(), dicParam);
        }

        /// <summary>
        /// resKey is the primary key, so this removes at most one row.
        /// </summary>
        public static TrArgs GetDeleteTrByResKey(string _resKey)
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("DELETE FROM UsbSecuritySetting ");
            sb.Append("WHERE resKey = @_resKey ");

            Dictionary<string, object> dicParam = new Dictionary<string, object>();
            dicParam.Add("@_resKey", _resKey);

            return new TrArgs(sb.ToString(), dicParam);
        }

        public static DataTable GetAllUsbSecuritySettingDt()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("SELECT * FROM ");
            sb.Append(" UsbSecuritySetting ");
            TrArgs TR = new TrArgs(sb.ToString(), null);
            DataTable dt = DataAccess.GetSeleteDt(TR);
            return dt;
        }

        //UsbSecuritySetting 테이블에 Key가 없을 때 insert 후, (key, value)를 Dictionary에 추가
        public static void InsertKeyValue_AddToDic(Dictionary<string, string> _dic_resKey_resValue, string _resKey, string _resValue)
        {
            // The dictionary entry is set after the insert whether or not the insert succeeded, so
            // the in-memory settings still get the default if the database write fails.
            string sql = @"INSERT INTO UsbSecuritySetting
(resKey, resValue, regDt, modDt) VALUES ";

            DateTime dt = DateTime.Now;
            int regDt = int.Parse(dt.ToString("yyyyMMdd"));
            long modDt = long.Parse(dt.ToString("yyyyMMddHHmmss"));

            sql = sql + "(@_resKey, @_resValue, @_regDt, @_modDt) ";

            Dictionary<string, object> dicParam = new Dictionary<string, object>();
            dicParam.Add("@_resKey", _resKey);
            dicParam.Add("@_resValue", _resValue);
            dicParam.Add("@_regDt", regDt);
            dicParam.Add("@_modDt", modDt);

            if (!Common.ExecuteQuery(new TrArgs(sql, dicParam)))
                MessageBox.Show(sql + " 처리에 실패했습니다.");
            _dic_resKey_resValue[_resKey] = _resValue;
        }

        public static Dictionary<string, string> GetAllUsbSecuritySetting_Dic()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("SELECT * FROM ");
            sb.Append(" UsbSecuritySetting ");
            TrArgs TR = new TrArgs(sb.ToString(), null);
            DataTable dt = DataAccess.GetSeleteDt(TR);

            Dictionary<string, string> dic = new Dictionary<string, string>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Keys and values are trimmed, and rows with a blank key are skipped. Because
                // resKey is the primary key, no key can appear twice.
                string resKey = dt.Rows[i]["resKey"] == null ? "" : dt.Rows[i]["resKey"].ToString().Trim();
                string resValue = dt.Rows[i]["resValue"] == null ? "" : dt.Rows[i]["resValue"].ToString().Trim();
                if (resKey != "")
                    dic[resKey] = resValue;
            }

            // Makes sure both path keys exist, with an empty value meaning "use the default
            // folder", so that the later UPDATE in Btn_SaveFilePath_Click finds a row.
            string key = "";
            string defaultValue = "";
            key = "saveFilePath";
            defaultValue = "";
            if (!dic.ContainsKey(key))
                InsertKeyValue_AddToDic(dic, key, defaultValue);

            key = "logFilePath";
            defaultValue = "";
            if (!dic.ContainsKey(key))
                InsertKeyValue_AddToDic(dic, key, defaultValue);

            return dic;
        }


        /// <summary>
        /// Returns at most one row, because resKey is the primary key.
        /// </summary>
        public static DataTable GetUsbSecuritySettingDt(string _resKey)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("SELECT USS.* FROM ");
            sb.Append(" UsbSecuritySetting USS ");
            sb.Append(" WHERE USS.resKey = @_resKey ");

            Dictionary<string, object> dicParam = new Dictionary<string, object>();
            dicParam.Add("@_resKey", _resKey);
            TrArgs TR = new TrArgs(sb.ToString(), dicParam);

            DataTable dt = DataAccess.GetSeleteDt(TR);
            return dt;
        }

        public void GetDataFromDataRow(DataRow row)
        {
            // Unlike UsbDevice's reader, this one trims the text values.
            resKey = row["resKey"] == null ? "" : row["resKey"].ToString().Trim();
            resValue = row["resValue"] == null ? "" : row["resValue"].ToString().Trim();

            regDt = row["regDt"] == null ? -1 : row["regDt"].ToString().Trim() == "" ? -1 : int.Parse(row["regDt"].ToString().Trim());
            modDt = row["modDt"] == null ? -1 : row["modDt"].ToString().Trim() == "" ? -1 : long.Parse(row["modDt"].ToString().Trim());
        }
    }

    /// <summary>
    /// Json 비사용.
    /// 단순 Args
    /// </summary>
    public class UsbSecuritySettingArgs
    {
        /// <summary>
        /// Holds the resolved folders, with defaults already applied, rather than the raw database
        /// values.
        /// </summary>
        public string saveFilePath;
        public string logFilePath;

        public UsbSecuritySettingArgs()
        {
            saveFilePath = "";
            logFilePath = "";
        }
    }

    public class TrArgs
    {
        /// <summary>
        /// dicParam can be null, as in the SELECT queries that take no parameters.
        /// </summary>
        public string sql;
        public Dictionary<string, object> dicParam;
        /// <summary>
        /// Set to null by the two-argument constructor.
        /// </summary>
        public List<System.Data.SQLite.SQLiteParameter> list_sqliteParameters;

        public TrArgs(string _sql, Dictionary<string, object> _dicParam)
        {
            this.sql = _sql;
            this.dicParam = _dicParam;
            this.list_sqliteParameters = null;
        }

        public TrArgs(string _sql, Dictionary<string, object> _dicParam, List<System.Data.SQLite.SQLiteParameter> _list_sqliteParameters)
        {
            this.sql = _sql;
            this.dicParam = _dicParam;
            this.list_sqliteParameters = _list_sqliteParameters;
        }
    }

    public static class G
    {
        /// <summary>
        /// Captures the working directory once, when the type initializes; every path derived from
        /// it stays fixed after that.
        /// </summary>
        public static string currPath = Environment.CurrentDirectory + "\\";
        public static string dbFileFullPath = currPath + "DB\\UsbSecurity.db";
        public static string strConn = "Data Source=" + dbFileFullPath + ";";

        /// <summary>
        /// Stays null until Init_UsbSecuritySetting runs.
        /// </summary>
        public static UsbSecuritySettingArgs usbSecuritySetting;

        /// <summary>
        /// Needs the UsbSecuritySetting table to exist, and must run before any code reads
        /// usbSecuritySetting.
        /// </summary>
        public static void InitG()
        {
            Init_UsbSecuritySetting();
        }

        public static void Init_UsbSecuritySetting()
        {
            // Reuses an existing instance, so code holding a reference to it sees the updated
            // values.
            if (usbSecuritySetting == null) usbSecuritySetting = new UsbSecuritySettingArgs();

            dic_resKey_resValue = UsbSecuritySetting.GetAllUsbSecuritySetting_Dic();
            InitUsbSecuritySettingFromDic();
        }

        /// <summary>
        /// usbSecuritySetting 객체에 값 쓰는 메소드
        /// </summary>
        public static void InitUsbSecuritySettingFromDic()
        {
            string setKeyValue = string.Empty;

            setKeyValue = "saveFilePath";
            // A missing, empty or whitespace-only value falls back to a folder under currPath. For
            // example, if currPath is "D:\App\", saveFilePath becomes "D:\App\Settings\".
            if (dic_resKey_resValue.ContainsKey(setKeyValue))
            {
                usbSecuritySetting.saveFilePath = dic_resKey_resValue[setKeyValue];
                if (usbSecuritySetting.saveFilePath.Trim() == "")
                    usbSecuritySetting.saveFilePath = currPath + "Settings\\";
            }
            else
            {
                usbSecuritySetting.saveFilePath = currPath + "Settings\\";
            }

            setKeyValue = "logFilePath";
            if (dic_resKey_resValue.ContainsKey(setKeyValue))
            {
                usbSecuritySetting.logFilePath = dic_resKey_resValue[setKeyValue];
                if (usbSecuritySetting.logFilePath.Trim() == "")
                    usbSecuritySetting.logFilePath = currPath + "Log\\";
            }
            else
            {
                usbSecuritySetting.logFilePath = currPath + "Log\\";
            }
        }

        /// <summary>
        /// The file name is joined to the resolved saveFilePath to form the JSON path used for both
        /// load and save.
        /// </summary>
        public static string saveJustFileNM = "usbAllow.json";
        public static readonly object dbLock = new object();
        public static bool b_isFirstTime = false;
        public static Dictionary<string, string> dic_resKey_resValue = null;
    }

    /// <summary>
    /// JsonPath selects the saveFilePath key and LogPath selects logFilePath.
    /// </summary>
    public enum SavePathType
    {
        JsonPath = 0,
        LogPath = 1,
    }
}
