namespace USB_Security
{
    partial class MainForm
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
            this.LB_Device = new System.Windows.Forms.Label();
            this.DGV_Device = new System.Windows.Forms.DataGridView();
            this.LB_New = new System.Windows.Forms.Label();
            this.DGV_New = new System.Windows.Forms.DataGridView();
            this.Btn_SimpleRegist = new System.Windows.Forms.Button();
            this.Btn_SimpleModify = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.LB_JsonPath = new System.Windows.Forms.Label();
            this.TB_JsonPath = new System.Windows.Forms.TextBox();
            this.Btn_SelectJsonPath = new System.Windows.Forms.Button();
            this.Btn_SaveJsonPath = new System.Windows.Forms.Button();
            this.LB_LogPath = new System.Windows.Forms.Label();
            this.TB_LogPath = new System.Windows.Forms.TextBox();
            this.Btn_SelectLogPath = new System.Windows.Forms.Button();
            this.Btn_SaveLogPath = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Device)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_New)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LB_Device
            // 
            this.LB_Device.AutoSize = true;
            this.LB_Device.Location = new System.Drawing.Point(12, 12);
            this.LB_Device.Name = "LB_Device";
            this.LB_Device.Size = new System.Drawing.Size(85, 12);
            this.LB_Device.TabIndex = 0;
            this.LB_Device.Text = "허용 장치 목록";
            // 
            // DGV_Device
            // 
            this.DGV_Device.AllowUserToAddRows = false;
            this.DGV_Device.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.DGV_Device.ColumnHeadersHeight = 28;
            this.DGV_Device.Location = new System.Drawing.Point(12, 32);
            this.DGV_Device.Name = "DGV_Device";
            this.DGV_Device.ReadOnly = true;
            this.DGV_Device.RowHeadersVisible = false;
            this.DGV_Device.RowTemplate.Height = 23;
            this.DGV_Device.Size = new System.Drawing.Size(976, 260);
            this.DGV_Device.TabIndex = 1;
            // 
            // LB_New
            // 
            this.LB_New.AutoSize = true;
            this.LB_New.Location = new System.Drawing.Point(12, 304);
            this.LB_New.Name = "LB_New";
            this.LB_New.Size = new System.Drawing.Size(97, 12);
            this.LB_New.TabIndex = 2;
            this.LB_New.Text = "새로 연결된 장치";
            // 
            // DGV_New
            // 
            this.DGV_New.AllowUserToAddRows = false;
            this.DGV_New.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.DGV_New.ColumnHeadersHeight = 28;
            this.DGV_New.Location = new System.Drawing.Point(12, 324);
            this.DGV_New.Name = "DGV_New";
            this.DGV_New.ReadOnly = true;
            this.DGV_New.RowHeadersVisible = false;
            this.DGV_New.RowTemplate.Height = 23;
            this.DGV_New.Size = new System.Drawing.Size(976, 200);
            this.DGV_New.TabIndex = 3;
            // 
            // Btn_SimpleRegist
            // 
            this.Btn_SimpleRegist.Location = new System.Drawing.Point(12, 536);
            this.Btn_SimpleRegist.Name = "Btn_SimpleRegist";
            this.Btn_SimpleRegist.Size = new System.Drawing.Size(150, 40);
            this.Btn_SimpleRegist.TabIndex = 4;
            this.Btn_SimpleRegist.Text = "간단 장치 등록";
            this.Btn_SimpleRegist.UseVisualStyleBackColor = true;
            this.Btn_SimpleRegist.Click += new System.EventHandler(this.Btn_SimpleRegist_Click);
            // 
            // Btn_SimpleModify
            // 
            this.Btn_SimpleModify.Location = new System.Drawing.Point(172, 536);
            this.Btn_SimpleModify.Name = "Btn_SimpleModify";
            this.Btn_SimpleModify.Size = new System.Drawing.Size(150, 40);
            this.Btn_SimpleModify.TabIndex = 5;
            this.Btn_SimpleModify.Text = "허용 장치 수정";
            this.Btn_SimpleModify.UseVisualStyleBackColor = true;
            this.Btn_SimpleModify.Click += new System.EventHandler(this.Btn_SimpleModify_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.LB_JsonPath);
            this.groupBox1.Controls.Add(this.TB_JsonPath);
            this.groupBox1.Controls.Add(this.Btn_SelectJsonPath);
            this.groupBox1.Controls.Add(this.Btn_SaveJsonPath);
            this.groupBox1.Controls.Add(this.LB_LogPath);
            this.groupBox1.Controls.Add(this.TB_LogPath);
            this.groupBox1.Controls.Add(this.Btn_SelectLogPath);
            this.groupBox1.Controls.Add(this.Btn_SaveLogPath);
            this.groupBox1.Location = new System.Drawing.Point(12, 588);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(976, 110);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "저장 경로 설정";
            // 
            // LB_JsonPath
            // 
            this.LB_JsonPath.AutoSize = true;
            this.LB_JsonPath.Location = new System.Drawing.Point(16, 32);
            this.LB_JsonPath.Name = "LB_JsonPath";
            this.LB_JsonPath.Size = new System.Drawing.Size(93, 12);
            this.LB_JsonPath.TabIndex = 0;
            this.LB_JsonPath.Text = "정책(JSON) 폴더";
            // 
            // TB_JsonPath
            // 
            this.TB_JsonPath.Location = new System.Drawing.Point(130, 28);
            this.TB_JsonPath.Name = "TB_JsonPath";
            this.TB_JsonPath.Size = new System.Drawing.Size(600, 21);
            this.TB_JsonPath.TabIndex = 1;
            // 
            // Btn_SelectJsonPath
            // 
            this.Btn_SelectJsonPath.Location = new System.Drawing.Point(740, 24);
            this.Btn_SelectJsonPath.Name = "Btn_SelectJsonPath";
            this.Btn_SelectJsonPath.Size = new System.Drawing.Size(90, 30);
            this.Btn_SelectJsonPath.TabIndex = 2;
            this.Btn_SelectJsonPath.Text = "폴더 선택";
            this.Btn_SelectJsonPath.UseVisualStyleBackColor = true;
            this.Btn_SelectJsonPath.Click += new System.EventHandler(this.Btn_SelectJsonPath_Click);
            // 
            // Btn_SaveJsonPath
            // 
            this.Btn_SaveJsonPath.Location = new System.Drawing.Point(840, 24);
            this.Btn_SaveJsonPath.Name = "Btn_SaveJsonPath";
            this.Btn_SaveJsonPath.Size = new System.Drawing.Size(90, 30);
            this.Btn_SaveJsonPath.TabIndex = 3;
            this.Btn_SaveJsonPath.Text = "저장";
            this.Btn_SaveJsonPath.UseVisualStyleBackColor = true;
            this.Btn_SaveJsonPath.Click += new System.EventHandler(this.Btn_SaveJsonPath_Click);
            // 
            // LB_LogPath
            // 
            this.LB_LogPath.AutoSize = true;
            this.LB_LogPath.Location = new System.Drawing.Point(16, 70);
            this.LB_LogPath.Name = "LB_LogPath";
            this.LB_LogPath.Size = new System.Drawing.Size(57, 12);
            this.LB_LogPath.TabIndex = 4;
            this.LB_LogPath.Text = "로그 폴더";
            // 
            // TB_LogPath
            // 
            this.TB_LogPath.Location = new System.Drawing.Point(130, 66);
            this.TB_LogPath.Name = "TB_LogPath";
            this.TB_LogPath.Size = new System.Drawing.Size(600, 21);
            this.TB_LogPath.TabIndex = 5;
            // 
            // Btn_SelectLogPath
            // 
            this.Btn_SelectLogPath.Location = new System.Drawing.Point(740, 62);
            this.Btn_SelectLogPath.Name = "Btn_SelectLogPath";
            this.Btn_SelectLogPath.Size = new System.Drawing.Size(90, 30);
            this.Btn_SelectLogPath.TabIndex = 6;
            this.Btn_SelectLogPath.Text = "폴더 선택";
            this.Btn_SelectLogPath.UseVisualStyleBackColor = true;
            this.Btn_SelectLogPath.Click += new System.EventHandler(this.Btn_SelectLogPath_Click);
            // 
            // Btn_SaveLogPath
            // 
            this.Btn_SaveLogPath.Location = new System.Drawing.Point(840, 62);
            this.Btn_SaveLogPath.Name = "Btn_SaveLogPath";
            this.Btn_SaveLogPath.Size = new System.Drawing.Size(90, 30);
            this.Btn_SaveLogPath.TabIndex = 7;
            this.Btn_SaveLogPath.Text = "저장";
            this.Btn_SaveLogPath.UseVisualStyleBackColor = true;
            this.Btn_SaveLogPath.Click += new System.EventHandler(this.Btn_SaveLogPath_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 710);
            this.Controls.Add(this.LB_Device);
            this.Controls.Add(this.DGV_Device);
            this.Controls.Add(this.LB_New);
            this.Controls.Add(this.DGV_New);
            this.Controls.Add(this.Btn_SimpleRegist);
            this.Controls.Add(this.Btn_SimpleModify);
            this.Controls.Add(this.groupBox1);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "USB 보안";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Device)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_New)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Label LB_Device;
        private System.Windows.Forms.DataGridView DGV_Device;
        private System.Windows.Forms.Label LB_New;
        private System.Windows.Forms.DataGridView DGV_New;
        private System.Windows.Forms.Button Btn_SimpleRegist;
        private System.Windows.Forms.Button Btn_SimpleModify;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label LB_JsonPath;
        private System.Windows.Forms.TextBox TB_JsonPath;
        private System.Windows.Forms.Button Btn_SelectJsonPath;
        private System.Windows.Forms.Button Btn_SaveJsonPath;
        private System.Windows.Forms.Label LB_LogPath;
        private System.Windows.Forms.TextBox TB_LogPath;
        private System.Windows.Forms.Button Btn_SelectLogPath;
        private System.Windows.Forms.Button Btn_SaveLogPath;
    }
}
