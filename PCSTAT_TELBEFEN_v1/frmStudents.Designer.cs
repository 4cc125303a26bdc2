namespace PCSTAT_TELBEFEN_v1
{
    partial class frmStudents
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblUserType = new System.Windows.Forms.Label();
            this.cboUserType = new System.Windows.Forms.ComboBox();
            this.lblStdCode = new System.Windows.Forms.Label();
            this.txtStdCode = new System.Windows.Forms.TextBox();
            this.lblIdCard = new System.Windows.Forms.Label();
            this.txtIdCard = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblGender = new System.Windows.Forms.Label();
            this.cboGender = new System.Windows.Forms.ComboBox();
            this.lblFaculty = new System.Windows.Forms.Label();
            this.txtFaculty = new System.Windows.Forms.TextBox();
            this.lblBranch = new System.Windows.Forms.Label();
            this.txtBranch = new System.Windows.Forms.TextBox();
            this.lblStdType = new System.Windows.Forms.Label();
            this.txtStdType = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblConnect = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblUserType
            // 
            this.lblUserType.ForeColor = System.Drawing.Color.Lime;
            this.lblUserType.Location = new System.Drawing.Point(12, 15);
            this.lblUserType.Name = "lblUserType";
            this.lblUserType.Size = new System.Drawing.Size(180, 23);
            this.lblUserType.TabIndex = 0;
            this.lblUserType.Text = "ประเภทผู้ใช้ (user_type)";
            // 
            // cboUserType
            // 
            this.cboUserType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUserType.Items.AddRange(new object[] {
            "นักศึกษา",
            "อาจารย์",
            "เจ้าหน้าที่",
            "ผู้ดูแลระบบ",
            "บุคคลภายนอก"});
            this.cboUserType.Location = new System.Drawing.Point(198, 12);
            this.cboUserType.Name = "cboUserType";
            this.cboUserType.Size = new System.Drawing.Size(274, 20);
            this.cboUserType.TabIndex = 1;
            // 
            // lblStdCode
            // 
            this.lblStdCode.ForeColor = System.Drawing.Color.Lime;
            this.lblStdCode.Location = new System.Drawing.Point(12, 45);
            this.lblStdCode.Name = "lblStdCode";
            this.lblStdCode.Size = new System.Drawing.Size(180, 23);
            this.lblStdCode.TabIndex = 2;
            this.lblStdCode.Text = "รหัส (std_code)";
            // 
            // txtStdCode
            // 
            this.txtStdCode.Location = new System.Drawing.Point(198, 42);
            this.txtStdCode.Name = "txtStdCode";
            this.txtStdCode.Size = new System.Drawing.Size(274, 20);
            this.txtStdCode.TabIndex = 3;
            // 
            // lblIdCard
            // 
            this.lblIdCard.ForeColor = System.Drawing.Color.Lime;
            this.lblIdCard.Location = new System.Drawing.Point(12, 75);
            this.lblIdCard.Name = "lblIdCard";
            this.lblIdCard.Size = new System.Drawing.Size(180, 23);
            this.lblIdCard.TabIndex = 4;
            this.lblIdCard.Text = "เลขบัตรประชาชน (std_idcard)";
            // 
            // txtIdCard
            // 
            this.txtIdCard.Location = new System.Drawing.Point(198, 72);
            this.txtIdCard.Name = "txtIdCard";
            this.txtIdCard.Size = new System.Drawing.Size(274, 20);
            this.txtIdCard.TabIndex = 5;
            // 
            // lblName
            // 
            this.lblName.ForeColor = System.Drawing.Color.Lime;
            this.lblName.Location = new System.Drawing.Point(12, 105);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(180, 23);
            this.lblName.TabIndex = 6;
            this.lblName.Text = "ชื่อ-นามสกุล (std_name)";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(198, 102);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(274, 20);
            this.txtName.TabIndex = 7;
            // 
            // lblGender
            // 
            this.lblGender.ForeColor = System.Drawing.Color.Lime;
            this.lblGender.Location = new System.Drawing.Point(12, 135);
            this.lblGender.Name = "lblGender";
            this.lblGender.Size = new System.Drawing.Size(180, 23);
            this.lblGender.TabIndex = 8;
            this.lblGender.Text = "เพศ (gender)";
            // 
            // cboGender
            // 
            this.cboGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGender.Items.AddRange(new object[] {
            "ชาย",
            "หญิง"});
            this.cboGender.Location = new System.Drawing.Point(198, 132);
            this.cboGender.Name = "cboGender";
            this.cboGender.Size = new System.Drawing.Size(274, 20);
            this.cboGender.TabIndex = 9;
            // 
            // lblFaculty
            // 
            this.lblFaculty.ForeColor = System.Drawing.Color.Lime;
            this.lblFaculty.Location = new System.Drawing.Point(12, 165);
            this.lblFaculty.Name = "lblFaculty";
            this.lblFaculty.Size = new System.Drawing.Size(180, 23);
            this.lblFaculty.TabIndex = 10;
            this.lblFaculty.Text = "คณะ (fac_name)";
            // 
            // txtFaculty
            // 
            this.txtFaculty.Location = new System.Drawing.Point(198, 162);
            this.txtFaculty.Name = "txtFaculty";
            this.txtFaculty.Size = new System.Drawing.Size(274, 20);
            this.txtFaculty.TabIndex = 11;
            // 
            // lblBranch
            // 
            this.lblBranch.ForeColor = System.Drawing.Color.Lime;
            this.lblBranch.Location = new System.Drawing.Point(12, 195);
            this.lblBranch.Name = "lblBranch";
            this.lblBranch.Size = new System.Drawing.Size(180, 23);
            this.lblBranch.TabIndex = 12;
            this.lblBranch.Text = "สาขา (branch_name)";
            // 
            // txtBranch
            // 
            this.txtBranch.Location = new System.Drawing.Point(198, 192);
            this.txtBranch.Name = "txtBranch";
            this.txtBranch.Size = new System.Drawing.Size(274, 20);
            this.txtBranch.TabIndex = 13;
            // 
            // lblStdType
            // 
            this.lblStdType.ForeColor = System.Drawing.Color.Lime;
            this.lblStdType.Location = new System.Drawing.Point(12, 225);
            this.lblStdType.Name = "lblStdType";
            this.lblStdType.Size = new System.Drawing.Size(180, 23);
            this.lblStdType.TabIndex = 14;
            this.lblStdType.Text = "ประเภทนักศึกษา (std_type)";
            // 
            // txtStdType
            // 
            this.txtStdType.Location = new System.Drawing.Point(198, 222);
            this.txtStdType.Name = "txtStdType";
            this.txtStdType.Size = new System.Drawing.Size(274, 20);
            this.txtStdType.TabIndex = 15;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Location = new System.Drawing.Point(372, 258);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 30);
            this.btnSave.TabIndex = 16;
            this.btnSave.Text = "บันทึก Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.ForeColor = System.Drawing.Color.Lime;
            this.lblStatus.Location = new System.Drawing.Point(12, 296);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(460, 40);
            this.lblStatus.TabIndex = 17;
            // 
            // lblConnect
            // 
            this.lblConnect.ForeColor = System.Drawing.Color.Yellow;
            this.lblConnect.Location = new System.Drawing.Point(12, 264);
            this.lblConnect.Name = "lblConnect";
            this.lblConnect.Size = new System.Drawing.Size(200, 23);
            this.lblConnect.TabIndex = 18;
            this.lblConnect.Text = "Disconnected";
            // 
            // frmStudents
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(484, 346);
            this.Controls.Add(this.lblConnect);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cboUserType);
            this.Controls.Add(this.lblUserType);
            this.Controls.Add(this.txtStdCode);
            this.Controls.Add(this.lblStdCode);
            this.Controls.Add(this.txtIdCard);
            this.Controls.Add(this.lblIdCard);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.cboGender);
            this.Controls.Add(this.lblGender);
            this.Controls.Add(this.txtFaculty);
            this.Controls.Add(this.lblFaculty);
            this.Controls.Add(this.txtBranch);
            this.Controls.Add(this.lblBranch);
            this.Controls.Add(this.txtStdType);
            this.Controls.Add(this.lblStdType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmStudents";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "เพิ่มรายชื่อนักศึกษา อาจารย์ เจ้าหน้าที่ ผู้ดูแลระบบ";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmStudents_FormClosing);
            this.Load += new System.EventHandler(this.frmStudents_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblUserType;
        private System.Windows.Forms.ComboBox cboUserType;
        private System.Windows.Forms.Label lblStdCode;
        private System.Windows.Forms.TextBox txtStdCode;
        private System.Windows.Forms.Label lblIdCard;
        private System.Windows.Forms.TextBox txtIdCard;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblGender;
        private System.Windows.Forms.ComboBox cboGender;
        private System.Windows.Forms.Label lblFaculty;
        private System.Windows.Forms.TextBox txtFaculty;
        private System.Windows.Forms.Label lblBranch;
        private System.Windows.Forms.TextBox txtBranch;
        private System.Windows.Forms.Label lblStdType;
        private System.Windows.Forms.TextBox txtStdType;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblConnect;
    }
}
