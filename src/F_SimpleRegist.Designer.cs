namespace USB_Security
{
    partial class F_SimpleRegist
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.PN_RegMain = new System.Windows.Forms.Panel();
            this.PN_Center = new System.Windows.Forms.Panel();
            this.Btn_Reset = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.PN_LeftBottom = new System.Windows.Forms.Panel();
            this.PN_Bottom = new System.Windows.Forms.Panel();
            this.TB_GroupName = new System.Windows.Forms.TextBox();
            this.LB_GroupName_Str = new System.Windows.Forms.Label();
            this.Btn_SaveAll = new System.Windows.Forms.Button();
            this.PN_Confirm = new System.Windows.Forms.Panel();
            this.Btn_Next = new System.Windows.Forms.Button();
            this.PN_Cancel = new System.Windows.Forms.Panel();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.PN_Top = new System.Windows.Forms.Panel();
            this.LB_Info = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.Btn_Close = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.Btn_AddWhiteList = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.Btn_RegAllWL = new System.Windows.Forms.Button();
            this.Btn_RegistAllWhiteList = new System.Windows.Forms.Button();
            this.PN_DeviceList = new System.Windows.Forms.Panel();
            this.DGV_Device = new System.Windows.Forms.DataGridView();
            this.DGV_Device_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGV_Device_GroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGV_Device_VID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGV_Device_PID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGV_Device_Serial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGV_Device_Allow = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.DGV_Device_Access = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.DGV_Device_DeviceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PN_RegMain.SuspendLayout();
            this.PN_Center.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.PN_Bottom.SuspendLayout();
            this.PN_Confirm.SuspendLayout();
            this.PN_Cancel.SuspendLayout();
            this.PN_Top.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.PN_DeviceList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Device)).BeginInit();
            this.SuspendLayout();
            // 
            // PN_RegMain
            // 
            this.PN_RegMain.AutoScroll = true;
            this.PN_RegMain.Controls.Add(this.PN_Center);
            this.PN_RegMain.Controls.Add(this.groupBox2);
            this.PN_RegMain.Controls.Add(this.PN_DeviceList);
            this.PN_RegMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PN_RegMain.Location = new System.Drawing.Point(0, 0);
            this.PN_RegMain.Name = "PN_RegMain";
            this.PN_RegMain.Size = new System.Drawing.Size(959, 916);
            this.PN_RegMain.TabIndex = 34;
            // 
            // PN_Center
            // 
            this.PN_Center.Controls.Add(this.Btn_Reset);
            this.PN_Center.Controls.Add(this.tableLayoutPanel1);
            this.PN_Center.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PN_Center.Location = new System.Drawing.Point(0, 319);
            this.PN_Center.Name = "PN_Center";
            this.PN_Center.Size = new System.Drawing.Size(959, 388);
            this.PN_Center.TabIndex = 32;
            // 
            // Btn_Reset
            // 
            this.Btn_Reset.Font = new System.Drawing.Font("굴림", 15F);
            this.Btn_Reset.Location = new System.Drawing.Point(838, 11);
            this.Btn_Reset.Name = "Btn_Reset";
            this.Btn_Reset.Size = new System.Drawing.Size(103, 44);
            this.Btn_Reset.TabIndex = 69;
            this.Btn_Reset.Text = "초기화";
            this.Btn_Reset.UseVisualStyleBackColor = true;
            this.Btn_Reset.Click += new System.EventHandler(this.Btn_Reset_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.PN_Top, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(17, 64);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(924, 316);
            this.tableLayoutPanel1.TabIndex = 31;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tableLayoutPanel2.Controls.Add(this.PN_LeftBottom, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.PN_Bottom, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.Btn_SaveAll, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.PN_Confirm, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.PN_Cancel, 4, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 239);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(918, 74);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // PN_LeftBottom
            // 
            this.PN_LeftBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PN_LeftBottom.Location = new System.Drawing.Point(3, 3);
            this.PN_LeftBottom.Name = "PN_LeftBottom";
            this.PN_LeftBottom.Size = new System.Drawing.Size(241, 68);
            this.PN_LeftBottom.TabIndex = 1;
            // 
            // PN_Bottom
            // 
            this.PN_Bottom.Controls.Add(this.TB_GroupName);
            this.PN_Bottom.Controls.Add(this.LB_GroupName_Str);
            this.PN_Bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PN_Bottom.Location = new System.Drawing.Point(250, 3);
            this.PN_Bottom.Name = "PN_Bottom";
            this.PN_Bottom.Size = new System.Drawing.Size(269, 68);
            this.PN_Bottom.TabIndex = 0;
            // 
            // TB_GroupName
            // 
            this.TB_GroupName.Font = new System.Drawing.Font("굴림", 18F);
            this.TB_GroupName.Location = new System.Drawing.Point(94, 20);
            this.TB_GroupName.Name = "TB_GroupName";
            this.TB_GroupName.Size = new System.Drawing.Size(165, 35);
            this.TB_GroupName.TabIndex = 65;
            this.TB_GroupName.Text = "기본";
            // 
            // LB_GroupName_Str
            // 
            this.LB_GroupName_Str.AutoSize = true;
            this.LB_GroupName_Str.Font = new System.Drawing.Font("굴림", 12F);
            this.LB_GroupName_Str.Location = new System.Drawing.Point(12, 30);
            this.LB_GroupName_Str.Name = "LB_GroupName_Str";
            this.LB_GroupName_Str.Size = new System.Drawing.Size(76, 16);
            this.LB_GroupName_Str.TabIndex = 64;
            this.LB_GroupName_Str.Text = "그룹 이름";
            // 
            // Btn_SaveAll
            // 
            this.Btn_SaveAll.BackgroundImage = global::USB_Security.Properties.Resources.diskette;
            this.Btn_SaveAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Btn_SaveAll.Dock = System.Windows.Forms.DockStyle.Right;
            this.Btn_SaveAll.Location = new System.Drawing.Point(533, 3);
            this.Btn_SaveAll.Name = "Btn_SaveAll";
            this.Btn_SaveAll.Size = new System.Drawing.Size(68, 68);
            this.Btn_SaveAll.TabIndex = 66;
            this.Btn_SaveAll.UseVisualStyleBackColor = true;
            this.Btn_SaveAll.Click += new System.EventHandler(this.Btn_SaveAll_Click);
            // 
            // PN_Confirm
            // 
            this.PN_Confirm.Controls.Add(this.Btn_Next);
            this.PN_Confirm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PN_Confirm.Location = new System.Drawing.Point(607, 3);
            this.PN_Confirm.Name = "PN_Confirm";
            this.PN_Confirm.Size = new System.Drawing.Size(150, 68);
            this.PN_Confirm.TabIndex = 2;
            // 
            // Btn_Next
            // 
            this.Btn_Next.BackColor = System.Drawing.Color.Green;
            this.Btn_Next.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Next.Font = new System.Drawing.Font("맑은 고딕", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Btn_Next.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.Btn_Next.Location = new System.Drawing.Point(0, 0);
            this.Btn_Next.Name = "Btn_Next";
            this.Btn_Next.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.Btn_Next.Size = new System.Drawing.Size(150, 68);
            this.Btn_Next.TabIndex = 0;
            this.Btn_Next.Text = "   확인";
            this.Btn_Next.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Btn_Next.UseVisualStyleBackColor = false;
            this.Btn_Next.Click += new System.EventHandler(this.Btn_Next_Click);
            // 
            // PN_Cancel
            // 
            this.PN_Cancel.Controls.Add(this.Btn_Cancel);
            this.PN_Cancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PN_Cancel.Location = new System.Drawing.Point(763, 3);
            this.PN_Cancel.Name = "PN_Cancel";
            this.PN_Cancel.Size = new System.Drawing.Size(152, 68);
            this.PN_Cancel.TabIndex = 3;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.BackColor = System.Drawing.Color.Firebrick;
            this.Btn_Cancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Cancel.Font = new System.Drawing.Font("맑은 고딕", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Btn_Cancel.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.Btn_Cancel.Location = new System.Drawing.Point(0, 0);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.Btn_Cancel.Size = new System.Drawing.Size(152, 68);
            this.Btn_Cancel.TabIndex = 1;
            this.Btn_Cancel.Text = "   취소";
            this.Btn_Cancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Btn_Cancel.UseVisualStyleBackColor = false;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // PN_Top
            // 
            this.PN_Top.Controls.Add(this.LB_Info);
            this.PN_Top.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PN_Top.Location = new System.Drawing.Point(3, 3);
            this.PN_Top.Name = "PN_Top";
            this.PN_Top.Size = new System.Drawing.Size(918, 230);
            this.PN_Top.TabIndex = 1;
            // 
            // LB_Info
            // 
            this.LB_Info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LB_Info.Font = new System.Drawing.Font("맑은 고딕", 15F);
            this.LB_Info.Location = new System.Drawing.Point(0, 0);
            this.LB_Info.Name = "LB_Info";
            this.LB_Info.Size = new System.Drawing.Size(918, 230);
            this.LB_Info.TabIndex = 0;
            this.LB_Info.Text = "                        ";
            this.LB_Info.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.Btn_Close);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.Btn_AddWhiteList);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.Btn_RegAllWL);
            this.groupBox2.Controls.Add(this.Btn_RegistAllWhiteList);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox2.Font = new System.Drawing.Font("맑은 고딕", 15F, System.Drawing.FontStyle.Bold);
            this.groupBox2.Location = new System.Drawing.Point(0, 707);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(959, 209);
            this.groupBox2.TabIndex = 30;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "관리자 로그인 (허용 장비 등록)";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("굴림", 9F);
            this.label14.Location = new System.Drawing.Point(299, 152);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(139, 12);
            this.label14.TabIndex = 68;
            this.label14.Text = "6. 허용 목록 파일로 저장";
            // 
            // Btn_Close
            // 
            this.Btn_Close.BackgroundImage = global::USB_Security.Properties.Resources.close;
            this.Btn_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Btn_Close.Location = new System.Drawing.Point(507, 141);
            this.Btn_Close.Name = "Btn_Close";
            this.Btn_Close.Size = new System.Drawing.Size(46, 46);
            this.Btn_Close.TabIndex = 67;
            this.Btn_Close.UseVisualStyleBackColor = true;
            this.Btn_Close.Click += new System.EventHandler(this.Btn_Close_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("굴림", 9F);
            this.label9.Location = new System.Drawing.Point(13, 152);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(255, 24);
            this.label9.TabIndex = 25;
            this.label9.Text = "4. 허용할 경우, 체크\r\n5  READONLY로 허용할 경우, ReadOnly 선택";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("굴림", 9F);
            this.label5.Location = new System.Drawing.Point(13, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(239, 12);
            this.label5.TabIndex = 17;
            this.label5.Text = "1. USB 연결 전 모든 장치 정보 등록을 누름";
            // 
            // Btn_AddWhiteList
            // 
            this.Btn_AddWhiteList.Font = new System.Drawing.Font("굴림", 9F);
            this.Btn_AddWhiteList.Location = new System.Drawing.Point(296, 112);
            this.Btn_AddWhiteList.Name = "Btn_AddWhiteList";
            this.Btn_AddWhiteList.Size = new System.Drawing.Size(258, 23);
            this.Btn_AddWhiteList.TabIndex = 20;
            this.Btn_AddWhiteList.Text = "3. USB 연결 후 허용할 장비 표시";
            this.Btn_AddWhiteList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Btn_AddWhiteList.UseVisualStyleBackColor = true;
            this.Btn_AddWhiteList.Click += new System.EventHandler(this.Btn_AddWhiteList_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("굴림", 9F);
            this.label2.Location = new System.Drawing.Point(13, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(219, 12);
            this.label2.TabIndex = 19;
            this.label2.Text = "2. 모두 허용할 리스트에 등록 버튼 선택";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("굴림", 9F);
            this.label6.Location = new System.Drawing.Point(13, 117);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(241, 24);
            this.label6.TabIndex = 19;
            this.label6.Text = "3. 등록할 메모리 스틱 USB에 삽입 후\r\n    USB 연결 후 허용할 장비 표시 버튼 선택";
            // 
            // Btn_RegAllWL
            // 
            this.Btn_RegAllWL.Font = new System.Drawing.Font("굴림", 9F);
            this.Btn_RegAllWL.Location = new System.Drawing.Point(297, 84);
            this.Btn_RegAllWL.Name = "Btn_RegAllWL";
            this.Btn_RegAllWL.Size = new System.Drawing.Size(257, 23);
            this.Btn_RegAllWL.TabIndex = 24;
            this.Btn_RegAllWL.Text = "2. 추가 장비를 허용 리스트에 등록";
            this.Btn_RegAllWL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Btn_RegAllWL.UseVisualStyleBackColor = true;
            this.Btn_RegAllWL.Click += new System.EventHandler(this.Btn_RegAllWL_Click);
            // 
            // Btn_RegistAllWhiteList
            // 
            this.Btn_RegistAllWhiteList.Font = new System.Drawing.Font("굴림", 9F);
            this.Btn_RegistAllWhiteList.Location = new System.Drawing.Point(296, 25);
            this.Btn_RegistAllWhiteList.Name = "Btn_RegistAllWhiteList";
            this.Btn_RegistAllWhiteList.Size = new System.Drawing.Size(258, 23);
            this.Btn_RegistAllWhiteList.TabIndex = 18;
            this.Btn_RegistAllWhiteList.Text = "1. 연결된 USB장치 목록 표시";
            this.Btn_RegistAllWhiteList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Btn_RegistAllWhiteList.UseVisualStyleBackColor = true;
            this.Btn_RegistAllWhiteList.Click += new System.EventHandler(this.Btn_RegistAllWhiteList_Click);
            // 
            // PN_DeviceList
            // 
            this.PN_DeviceList.Controls.Add(this.DGV_Device);
            this.PN_DeviceList.Dock = System.Windows.Forms.DockStyle.Top;
            this.PN_DeviceList.Location = new System.Drawing.Point(0, 0);
            this.PN_DeviceList.Name = "PN_DeviceList";
            this.PN_DeviceList.Size = new System.Drawing.Size(959, 319);
            this.PN_DeviceList.TabIndex = 12;
            this.PN_DeviceList.Visible = false;
            // 
            // DGV_Device
            // 
            this.DGV_Device.AllowDrop = true;
            this.DGV_Device.AllowUserToAddRows = false;
            this.DGV_Device.BackgroundColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("굴림", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.DGV_Device.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGV_Device.ColumnHeadersHeight = 28;
            this.DGV_Device.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DGV_Device_Name,
            this.DGV_Device_GroupName,
            this.DGV_Device_VID,
            this.DGV_Device_PID,
            this.DGV_Device_Serial,
            this.DGV_Device_Allow,
            this.DGV_Device_Access,
            this.DGV_Device_DeviceID});
            this.DGV_Device.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV_Device.Location = new System.Drawing.Point(0, 0);
            this.DGV_Device.Name = "DGV_Device";
            this.DGV_Device.RowHeadersVisible = false;
            this.DGV_Device.RowTemplate.Height = 23;
            this.DGV_Device.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DGV_Device.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGV_Device.Size = new System.Drawing.Size(959, 319);
            this.DGV_Device.TabIndex = 11;
            this.DGV_Device.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_Device_CellValueChanged);
            this.DGV_Device.CurrentCellDirtyStateChanged += new System.EventHandler(this.DGV_Device_CurrentCellDirtyStateChanged);
            // 
            // DGV_Device_Name
            // 
            this.DGV_Device_Name.DataPropertyName = "Name";
            this.DGV_Device_Name.HeaderText = "이름";
            this.DGV_Device_Name.Name = "DGV_Device_Name";
            this.DGV_Device_Name.ReadOnly = true;
            this.DGV_Device_Name.Width = 150;
            // 
            // DGV_Device_GroupName
            // 
            this.DGV_Device_GroupName.DataPropertyName = "GroupName";
            this.DGV_Device_GroupName.HeaderText = "그룹";
            this.DGV_Device_GroupName.Name = "DGV_Device_GroupName";
            this.DGV_Device_GroupName.Visible = false;
            this.DGV_Device_GroupName.Width = 50;
            // 
            // DGV_Device_VID
            // 
            this.DGV_Device_VID.DataPropertyName = "VID";
            this.DGV_Device_VID.HeaderText = "VID";
            this.DGV_Device_VID.Name = "DGV_Device_VID";
            this.DGV_Device_VID.ReadOnly = true;
            this.DGV_Device_VID.Width = 40;
            // 
            // DGV_Device_PID
            // 
            this.DGV_Device_PID.DataPropertyName = "PID";
            this.DGV_Device_PID.HeaderText = "PID";
            this.DGV_Device_PID.Name = "DGV_Device_PID";
            this.DGV_Device_PID.ReadOnly = true;
            this.DGV_Device_PID.Width = 40;
            // 
            // DGV_Device_Serial
            // 
            this.DGV_Device_Serial.DataPropertyName = "Serial";
            this.DGV_Device_Serial.HeaderText = "Serial";
            this.DGV_Device_Serial.Name = "DGV_Device_Serial";
            this.DGV_Device_Serial.ReadOnly = true;
            // 
            // DGV_Device_Allow
            // 
            this.DGV_Device_Allow.DataPropertyName = "Allow";
            this.DGV_Device_Allow.HeaderText = "허용";
            this.DGV_Device_Allow.MinimumWidth = 40;
            this.DGV_Device_Allow.Name = "DGV_Device_Allow";
            this.DGV_Device_Allow.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DGV_Device_Allow.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.DGV_Device_Allow.Visible = false;
            this.DGV_Device_Allow.Width = 40;
            // 
            // DGV_Device_Access
            // 
            this.DGV_Device_Access.DataPropertyName = "Access";
            this.DGV_Device_Access.HeaderText = "접근권한";
            this.DGV_Device_Access.Items.AddRange(new object[] {
            "None",
            "ReadOnly",
            "FullAccess"});
            this.DGV_Device_Access.Name = "DGV_Device_Access";
            this.DGV_Device_Access.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DGV_Device_Access.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // DGV_Device_DeviceID
            // 
            this.DGV_Device_DeviceID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.DGV_Device_DeviceID.DataPropertyName = "DeviceID";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.DGV_Device_DeviceID.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGV_Device_DeviceID.HeaderText = "장치 ID";
            this.DGV_Device_DeviceID.Name = "DGV_Device_DeviceID";
            this.DGV_Device_DeviceID.ReadOnly = true;
            this.DGV_Device_DeviceID.Width = 69;
            // 
            // F_SimpleRegist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(959, 916);
            this.Controls.Add(this.PN_RegMain);
            this.Name = "F_SimpleRegist";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "간단 장치 등록";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.F_SimpleRegist_FormClosing);
            this.PN_RegMain.ResumeLayout(false);
            this.PN_Center.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.PN_Bottom.ResumeLayout(false);
            this.PN_Bottom.PerformLayout();
            this.PN_Confirm.ResumeLayout(false);
            this.PN_Cancel.ResumeLayout(false);
            this.PN_Top.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.PN_DeviceList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Device)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Panel PN_RegMain;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button Btn_Close;
        private System.Windows.Forms.Button Btn_SaveAll;
        private System.Windows.Forms.TextBox TB_GroupName;
        private System.Windows.Forms.Label LB_GroupName_Str;

        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button Btn_AddWhiteList;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button Btn_RegAllWL;
        private System.Windows.Forms.Button Btn_RegistAllWhiteList;
        private System.Windows.Forms.Panel PN_DeviceList;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGV_Device_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGV_Device_GroupName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGV_Device_VID;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGV_Device_PID;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGV_Device_Serial;
        private System.Windows.Forms.DataGridViewCheckBoxColumn DGV_Device_Allow;
        private System.Windows.Forms.DataGridViewComboBoxColumn DGV_Device_Access;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGV_Device_DeviceID;
        private System.Windows.Forms.DataGridView DGV_Device;
        private System.Windows.Forms.Button Btn_Reset;
        private System.Windows.Forms.Panel PN_Center;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel PN_LeftBottom;
        private System.Windows.Forms.Panel PN_Bottom;
        private System.Windows.Forms.Panel PN_Top;
        private System.Windows.Forms.Panel PN_Confirm;
        private System.Windows.Forms.Panel PN_Cancel;
        private System.Windows.Forms.Label LB_Info;
        private System.Windows.Forms.Button Btn_Next;
        private System.Windows.Forms.Button Btn_Cancel;
    }
}
