namespace USB_Security
{
    partial class F_SimpleModify
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridView DGV_DeviceEdit;
        private System.Windows.Forms.Button Btn_Close_Edit;
        private System.Windows.Forms.Button Btn_SaveAll_Edit;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGV_DeviceEdit_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGV_DeviceEdit_GroupName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGV_DeviceEdit_VID;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGV_DeviceEdit_PID;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGV_DeviceEdit_Serial;
        private System.Windows.Forms.DataGridViewCheckBoxColumn DGV_DeviceEdit_Allow;
        private System.Windows.Forms.DataGridViewComboBoxColumn DGV_DeviceEdit_Access;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGV_DeviceEdit_DeviceID;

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
            this.panel3 = new System.Windows.Forms.Panel();
            this.DGV_DeviceEdit = new System.Windows.Forms.DataGridView();
            this.DGV_DeviceEdit_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGV_DeviceEdit_GroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGV_DeviceEdit_VID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGV_DeviceEdit_PID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGV_DeviceEdit_Serial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGV_DeviceEdit_Allow = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.DGV_DeviceEdit_Access = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.DGV_DeviceEdit_DeviceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Btn_Close_Edit = new System.Windows.Forms.Button();
            this.Btn_SaveAll_Edit = new System.Windows.Forms.Button();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_DeviceEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.panel3.Controls.Add(this.DGV_DeviceEdit);
            this.panel3.Location = new System.Drawing.Point(-2, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1024, 872);
            this.panel3.TabIndex = 15;
            // 
            // DGV_DeviceEdit
            // 
            this.DGV_DeviceEdit.AllowDrop = true;
            this.DGV_DeviceEdit.AllowUserToAddRows = false;
            this.DGV_DeviceEdit.BackgroundColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("굴림", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.DGV_DeviceEdit.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGV_DeviceEdit.ColumnHeadersHeight = 28;
            this.DGV_DeviceEdit.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DGV_DeviceEdit_Name,
            this.DGV_DeviceEdit_GroupName,
            this.DGV_DeviceEdit_VID,
            this.DGV_DeviceEdit_PID,
            this.DGV_DeviceEdit_Serial,
            this.DGV_DeviceEdit_Allow,
            this.DGV_DeviceEdit_Access,
            this.DGV_DeviceEdit_DeviceID});
            this.DGV_DeviceEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV_DeviceEdit.Location = new System.Drawing.Point(0, 0);
            this.DGV_DeviceEdit.Name = "DGV_DeviceEdit";
            this.DGV_DeviceEdit.RowHeadersVisible = false;
            this.DGV_DeviceEdit.RowTemplate.Height = 23;
            this.DGV_DeviceEdit.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DGV_DeviceEdit.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV_DeviceEdit.Size = new System.Drawing.Size(1024, 872);
            this.DGV_DeviceEdit.TabIndex = 11;
            this.DGV_DeviceEdit.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_DeviceEdit_CellValueChanged);
            this.DGV_DeviceEdit.CurrentCellDirtyStateChanged += new System.EventHandler(this.DGV_DeviceEdit_CurrentCellDirtyStateChanged);
            // 
            // DGV_DeviceEdit_Name
            // 
            this.DGV_DeviceEdit_Name.DataPropertyName = "Name";
            this.DGV_DeviceEdit_Name.HeaderText = "이름";
            this.DGV_DeviceEdit_Name.Name = "DGV_DeviceEdit_Name";
            this.DGV_DeviceEdit_Name.ReadOnly = true;
            this.DGV_DeviceEdit_Name.Width = 150;
            // 
            // DGV_DeviceEdit_GroupName
            // 
            this.DGV_DeviceEdit_GroupName.DataPropertyName = "GroupName";
            this.DGV_DeviceEdit_GroupName.HeaderText = "그룹";
            this.DGV_DeviceEdit_GroupName.Name = "DGV_DeviceEdit_GroupName";
            this.DGV_DeviceEdit_GroupName.Width = 50;
            // 
            // DGV_DeviceEdit_VID
            // 
            this.DGV_DeviceEdit_VID.DataPropertyName = "VID";
            this.DGV_DeviceEdit_VID.HeaderText = "VID";
            this.DGV_DeviceEdit_VID.Name = "DGV_DeviceEdit_VID";
            this.DGV_DeviceEdit_VID.ReadOnly = true;
            this.DGV_DeviceEdit_VID.Width = 40;
            // 
            // DGV_DeviceEdit_PID
            // 
            this.DGV_DeviceEdit_PID.DataPropertyName = "PID";
            this.DGV_DeviceEdit_PID.HeaderText = "PID";
            this.DGV_DeviceEdit_PID.Name = "DGV_DeviceEdit_PID";
            this.DGV_DeviceEdit_PID.ReadOnly = true;
            this.DGV_DeviceEdit_PID.Width = 40;
            // 
            // DGV_DeviceEdit_Serial
            // 
            this.DGV_DeviceEdit_Serial.DataPropertyName = "Serial";
            this.DGV_DeviceEdit_Serial.HeaderText = "Serial";
            this.DGV_DeviceEdit_Serial.Name = "DGV_DeviceEdit_Serial";
            this.DGV_DeviceEdit_Serial.ReadOnly = true;
            // 
            // DGV_DeviceEdit_Allow
            // 
            this.DGV_DeviceEdit_Allow.DataPropertyName = "Allow";
            this.DGV_DeviceEdit_Allow.HeaderText = "허용";
            this.DGV_DeviceEdit_Allow.MinimumWidth = 40;
            this.DGV_DeviceEdit_Allow.Name = "DGV_DeviceEdit_Allow";
            this.DGV_DeviceEdit_Allow.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DGV_DeviceEdit_Allow.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.DGV_DeviceEdit_Allow.Width = 40;
            // 
            // DGV_DeviceEdit_Access
            // 
            this.DGV_DeviceEdit_Access.DataPropertyName = "Access";
            this.DGV_DeviceEdit_Access.HeaderText = "접근권한";
            this.DGV_DeviceEdit_Access.Items.AddRange(new object[] {
            "None",
            "ReadOnly",
            "FullAccess"});
            this.DGV_DeviceEdit_Access.Name = "DGV_DeviceEdit_Access";
            this.DGV_DeviceEdit_Access.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DGV_DeviceEdit_Access.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // DGV_DeviceEdit_DeviceID
            // 
            this.DGV_DeviceEdit_DeviceID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.DGV_DeviceEdit_DeviceID.DataPropertyName = "DeviceID";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.DGV_DeviceEdit_DeviceID.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGV_DeviceEdit_DeviceID.HeaderText = "장치 ID";
            this.DGV_DeviceEdit_DeviceID.Name = "DGV_DeviceEdit_DeviceID";
            this.DGV_DeviceEdit_DeviceID.ReadOnly = true;
            this.DGV_DeviceEdit_DeviceID.Width = 69;
            // 
            // Btn_Close_Edit
            // 
            this.Btn_Close_Edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Close_Edit.BackgroundImage = global::USB_Security.Properties.Resources.close;
            this.Btn_Close_Edit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Btn_Close_Edit.Location = new System.Drawing.Point(967, 879);
            this.Btn_Close_Edit.Name = "Btn_Close_Edit";
            this.Btn_Close_Edit.Size = new System.Drawing.Size(46, 46);
            this.Btn_Close_Edit.TabIndex = 73;
            this.Btn_Close_Edit.UseVisualStyleBackColor = true;
            this.Btn_Close_Edit.Click += new System.EventHandler(this.Btn_Close_Edit_Click);
            // 
            // Btn_SaveAll_Edit
            // 
            this.Btn_SaveAll_Edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_SaveAll_Edit.BackgroundImage = global::USB_Security.Properties.Resources.diskette;
            this.Btn_SaveAll_Edit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Btn_SaveAll_Edit.Location = new System.Drawing.Point(915, 879);
            this.Btn_SaveAll_Edit.Name = "Btn_SaveAll_Edit";
            this.Btn_SaveAll_Edit.Size = new System.Drawing.Size(46, 46);
            this.Btn_SaveAll_Edit.TabIndex = 72;
            this.Btn_SaveAll_Edit.UseVisualStyleBackColor = true;
            this.Btn_SaveAll_Edit.Click += new System.EventHandler(this.Btn_SaveAll_Edit_Click);
            // 
            // F_SimpleModify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1020, 932);
            this.Controls.Add(this.Btn_Close_Edit);
            this.Controls.Add(this.Btn_SaveAll_Edit);
            this.Controls.Add(this.panel3);
            this.Name = "F_SimpleModify";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "허용 장치 수정";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.F_SimpleModify_FormClosing);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_DeviceEdit)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
