namespace LaserScanning.Maintenance
{
    partial class frmRegistreraCliffSettings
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
            this.components = new System.ComponentModel.Container();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tabCtr = new System.Windows.Forms.TabControl();
            this.tabPageCliffSettings = new System.Windows.Forms.TabPage();
            this.grbCliffSettings = new System.Windows.Forms.GroupBox();
            this.cmbMinLength = new System.Windows.Forms.ComboBox();
            this.cmbMinHeight = new System.Windows.Forms.ComboBox();
            this.numMaxGRID = new System.Windows.Forms.NumericUpDown();
            this.numMinAngle = new System.Windows.Forms.NumericUpDown();
            this.lblMaxGRID = new System.Windows.Forms.Label();
            this.lblMinLength = new System.Windows.Forms.Label();
            this.lblMinHeight = new System.Windows.Forms.Label();
            this.lblMinAngle = new System.Windows.Forms.Label();
            this.grbCommon = new System.Windows.Forms.GroupBox();
            this.chbActiveSetting = new System.Windows.Forms.CheckBox();
            this.txbCreatedWhen = new System.Windows.Forms.TextBox();
            this.lblCreatedWhen = new System.Windows.Forms.Label();
            this.txbVersion = new System.Windows.Forms.TextBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.txbUpdatedBy = new System.Windows.Forms.TextBox();
            this.lblUpdatedBy = new System.Windows.Forms.Label();
            this.txbUpdatedWhen = new System.Windows.Forms.TextBox();
            this.lblUpdatedWhen = new System.Windows.Forms.Label();
            this.txbCreatedBy = new System.Windows.Forms.TextBox();
            this.lblCreatedBy = new System.Windows.Forms.Label();
            this.txbName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.btnDefault = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabCtr.SuspendLayout();
            this.tabPageCliffSettings.SuspendLayout();
            this.grbCliffSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxGRID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinAngle)).BeginInit();
            this.grbCommon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(488, 324);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 17;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(326, 324);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 15;
            this.btnDelete.Text = "Ta bort";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(569, 324);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "Avbryt";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(407, 324);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 16;
            this.btnSave.Text = "Spara";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tabCtr
            // 
            this.tabCtr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtr.Controls.Add(this.tabPageCliffSettings);
            this.tabCtr.Location = new System.Drawing.Point(2, 1);
            this.tabCtr.Name = "tabCtr";
            this.tabCtr.SelectedIndex = 0;
            this.tabCtr.Size = new System.Drawing.Size(656, 310);
            this.tabCtr.TabIndex = 19;
            // 
            // tabPageCliffSettings
            // 
            this.tabPageCliffSettings.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageCliffSettings.Controls.Add(this.grbCliffSettings);
            this.tabPageCliffSettings.Controls.Add(this.grbCommon);
            this.tabPageCliffSettings.Controls.Add(this.btnDefault);
            this.tabPageCliffSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageCliffSettings.Name = "tabPageCliffSettings";
            this.tabPageCliffSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCliffSettings.Size = new System.Drawing.Size(648, 284);
            this.tabPageCliffSettings.TabIndex = 0;
            this.tabPageCliffSettings.Text = "Cliff settings";
            // 
            // grbCliffSettings
            // 
            this.grbCliffSettings.Controls.Add(this.cmbMinLength);
            this.grbCliffSettings.Controls.Add(this.cmbMinHeight);
            this.grbCliffSettings.Controls.Add(this.numMaxGRID);
            this.grbCliffSettings.Controls.Add(this.numMinAngle);
            this.grbCliffSettings.Controls.Add(this.lblMaxGRID);
            this.grbCliffSettings.Controls.Add(this.lblMinLength);
            this.grbCliffSettings.Controls.Add(this.lblMinHeight);
            this.grbCliffSettings.Controls.Add(this.lblMinAngle);
            this.grbCliffSettings.Location = new System.Drawing.Point(6, 77);
            this.grbCliffSettings.Name = "grbCliffSettings";
            this.grbCliffSettings.Size = new System.Drawing.Size(634, 167);
            this.grbCliffSettings.TabIndex = 22;
            this.grbCliffSettings.TabStop = false;
            this.grbCliffSettings.Text = "Inställningar för branter";
            // 
            // cmbMinLength
            // 
            this.cmbMinLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMinLength.FormattingEnabled = true;
            this.cmbMinLength.Location = new System.Drawing.Point(91, 93);
            this.cmbMinLength.Name = "cmbMinLength";
            this.cmbMinLength.Size = new System.Drawing.Size(65, 21);
            this.cmbMinLength.TabIndex = 9;
            this.cmbMinLength.SelectedIndexChanged += new System.EventHandler(this.cmb_SelectedIndexChanged);
            // 
            // cmbMinHeight
            // 
            this.cmbMinHeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMinHeight.FormattingEnabled = true;
            this.cmbMinHeight.Location = new System.Drawing.Point(91, 61);
            this.cmbMinHeight.Name = "cmbMinHeight";
            this.cmbMinHeight.Size = new System.Drawing.Size(65, 21);
            this.cmbMinHeight.TabIndex = 8;
            this.cmbMinHeight.SelectedIndexChanged += new System.EventHandler(this.cmb_SelectedIndexChanged);
            // 
            // numMaxGRID
            // 
            this.numMaxGRID.Location = new System.Drawing.Point(253, 129);
            this.numMaxGRID.Name = "numMaxGRID";
            this.numMaxGRID.Size = new System.Drawing.Size(56, 20);
            this.numMaxGRID.TabIndex = 7;
            this.numMaxGRID.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMaxGRID.ValueChanged += new System.EventHandler(this.num_ValueChanged);
            // 
            // numMinAngle
            // 
            this.numMinAngle.Location = new System.Drawing.Point(91, 30);
            this.numMinAngle.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numMinAngle.Name = "numMinAngle";
            this.numMinAngle.Size = new System.Drawing.Size(61, 20);
            this.numMinAngle.TabIndex = 4;
            this.numMinAngle.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMinAngle.ValueChanged += new System.EventHandler(this.num_ValueChanged);
            // 
            // lblMaxGRID
            // 
            this.lblMaxGRID.AutoSize = true;
            this.lblMaxGRID.Location = new System.Drawing.Point(12, 131);
            this.lblMaxGRID.Name = "lblMaxGRID";
            this.lblMaxGRID.Size = new System.Drawing.Size(235, 13);
            this.lblMaxGRID.TabIndex = 3;
            this.lblMaxGRID.Text = "Max avstånd för att binda ihop brant (GRID cell):";
            // 
            // lblMinLength
            // 
            this.lblMinLength.AutoSize = true;
            this.lblMinLength.Location = new System.Drawing.Point(12, 96);
            this.lblMinLength.Name = "lblMinLength";
            this.lblMinLength.Size = new System.Drawing.Size(56, 13);
            this.lblMinLength.TabIndex = 2;
            this.lblMinLength.Text = "Min längd:";
            // 
            // lblMinHeight
            // 
            this.lblMinHeight.AutoSize = true;
            this.lblMinHeight.Location = new System.Drawing.Point(12, 64);
            this.lblMinHeight.Name = "lblMinHeight";
            this.lblMinHeight.Size = new System.Drawing.Size(50, 13);
            this.lblMinHeight.TabIndex = 1;
            this.lblMinHeight.Text = "Min höjd:";
            // 
            // lblMinAngle
            // 
            this.lblMinAngle.AutoSize = true;
            this.lblMinAngle.Location = new System.Drawing.Point(12, 32);
            this.lblMinAngle.Name = "lblMinAngle";
            this.lblMinAngle.Size = new System.Drawing.Size(61, 13);
            this.lblMinAngle.TabIndex = 0;
            this.lblMinAngle.Text = "Min lutning:";
            // 
            // grbCommon
            // 
            this.grbCommon.Controls.Add(this.chbActiveSetting);
            this.grbCommon.Controls.Add(this.txbCreatedWhen);
            this.grbCommon.Controls.Add(this.lblCreatedWhen);
            this.grbCommon.Controls.Add(this.txbVersion);
            this.grbCommon.Controls.Add(this.lblVersion);
            this.grbCommon.Controls.Add(this.txbUpdatedBy);
            this.grbCommon.Controls.Add(this.lblUpdatedBy);
            this.grbCommon.Controls.Add(this.txbUpdatedWhen);
            this.grbCommon.Controls.Add(this.lblUpdatedWhen);
            this.grbCommon.Controls.Add(this.txbCreatedBy);
            this.grbCommon.Controls.Add(this.lblCreatedBy);
            this.grbCommon.Controls.Add(this.txbName);
            this.grbCommon.Controls.Add(this.lblName);
            this.grbCommon.Location = new System.Drawing.Point(6, 6);
            this.grbCommon.Name = "grbCommon";
            this.grbCommon.Size = new System.Drawing.Size(634, 65);
            this.grbCommon.TabIndex = 21;
            this.grbCommon.TabStop = false;
            this.grbCommon.Text = "Allmänt";
            // 
            // chbActiveSetting
            // 
            this.chbActiveSetting.AutoSize = true;
            this.chbActiveSetting.Location = new System.Drawing.Point(143, 40);
            this.chbActiveSetting.Name = "chbActiveSetting";
            this.chbActiveSetting.Size = new System.Drawing.Size(99, 17);
            this.chbActiveSetting.TabIndex = 3;
            this.chbActiveSetting.Text = "Aktiv inställning";
            this.chbActiveSetting.UseVisualStyleBackColor = true;
            this.chbActiveSetting.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // txbCreatedWhen
            // 
            this.txbCreatedWhen.Location = new System.Drawing.Point(320, 38);
            this.txbCreatedWhen.Name = "txbCreatedWhen";
            this.txbCreatedWhen.ReadOnly = true;
            this.txbCreatedWhen.Size = new System.Drawing.Size(103, 20);
            this.txbCreatedWhen.TabIndex = 11;
            // 
            // lblCreatedWhen
            // 
            this.lblCreatedWhen.AutoSize = true;
            this.lblCreatedWhen.Location = new System.Drawing.Point(252, 42);
            this.lblCreatedWhen.Name = "lblCreatedWhen";
            this.lblCreatedWhen.Size = new System.Drawing.Size(68, 13);
            this.lblCreatedWhen.TabIndex = 10;
            this.lblCreatedWhen.Text = "Skapad den:";
            // 
            // txbVersion
            // 
            this.txbVersion.Location = new System.Drawing.Point(50, 39);
            this.txbVersion.Name = "txbVersion";
            this.txbVersion.ReadOnly = true;
            this.txbVersion.Size = new System.Drawing.Size(74, 20);
            this.txbVersion.TabIndex = 9;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(6, 42);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(45, 13);
            this.lblVersion.TabIndex = 8;
            this.lblVersion.Text = "Version:";
            // 
            // txbUpdatedBy
            // 
            this.txbUpdatedBy.Location = new System.Drawing.Point(520, 13);
            this.txbUpdatedBy.Name = "txbUpdatedBy";
            this.txbUpdatedBy.ReadOnly = true;
            this.txbUpdatedBy.Size = new System.Drawing.Size(100, 20);
            this.txbUpdatedBy.TabIndex = 7;
            this.txbUpdatedBy.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblUpdatedBy
            // 
            this.lblUpdatedBy.AutoSize = true;
            this.lblUpdatedBy.Location = new System.Drawing.Point(433, 16);
            this.lblUpdatedBy.Name = "lblUpdatedBy";
            this.lblUpdatedBy.Size = new System.Drawing.Size(81, 13);
            this.lblUpdatedBy.TabIndex = 6;
            this.lblUpdatedBy.Text = "Uppdaterad av:";
            // 
            // txbUpdatedWhen
            // 
            this.txbUpdatedWhen.Location = new System.Drawing.Point(520, 39);
            this.txbUpdatedWhen.Name = "txbUpdatedWhen";
            this.txbUpdatedWhen.ReadOnly = true;
            this.txbUpdatedWhen.Size = new System.Drawing.Size(100, 20);
            this.txbUpdatedWhen.TabIndex = 5;
            // 
            // lblUpdatedWhen
            // 
            this.lblUpdatedWhen.AutoSize = true;
            this.lblUpdatedWhen.Location = new System.Drawing.Point(433, 41);
            this.lblUpdatedWhen.Name = "lblUpdatedWhen";
            this.lblUpdatedWhen.Size = new System.Drawing.Size(87, 13);
            this.lblUpdatedWhen.TabIndex = 4;
            this.lblUpdatedWhen.Text = "Uppdaterad den:";
            // 
            // txbCreatedBy
            // 
            this.txbCreatedBy.Location = new System.Drawing.Point(320, 13);
            this.txbCreatedBy.Name = "txbCreatedBy";
            this.txbCreatedBy.Size = new System.Drawing.Size(103, 20);
            this.txbCreatedBy.TabIndex = 2;
            this.txbCreatedBy.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblCreatedBy
            // 
            this.lblCreatedBy.AutoSize = true;
            this.lblCreatedBy.Location = new System.Drawing.Point(252, 16);
            this.lblCreatedBy.Name = "lblCreatedBy";
            this.lblCreatedBy.Size = new System.Drawing.Size(62, 13);
            this.lblCreatedBy.TabIndex = 2;
            this.lblCreatedBy.Text = "Skapad av:";
            // 
            // txbName
            // 
            this.txbName.Location = new System.Drawing.Point(50, 13);
            this.txbName.Name = "txbName";
            this.txbName.Size = new System.Drawing.Size(185, 20);
            this.txbName.TabIndex = 1;
            this.txbName.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(6, 16);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(38, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Namn:";
            // 
            // btnDefault
            // 
            this.btnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDefault.Location = new System.Drawing.Point(563, 250);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(75, 23);
            this.btnDefault.TabIndex = 20;
            this.btnDefault.Text = "Default";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // frmRegistreraCliffSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(656, 359);
            this.Controls.Add(this.tabCtr);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRegistreraCliffSettings";
            this.Text = "frmRegistreraCliffSettings";
            this.tabCtr.ResumeLayout(false);
            this.tabPageCliffSettings.ResumeLayout(false);
            this.grbCliffSettings.ResumeLayout(false);
            this.grbCliffSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxGRID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinAngle)).EndInit();
            this.grbCommon.ResumeLayout(false);
            this.grbCommon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TabControl tabCtr;
        private System.Windows.Forms.TabPage tabPageCliffSettings;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.GroupBox grbCommon;
        private System.Windows.Forms.CheckBox chbActiveSetting;
        private System.Windows.Forms.TextBox txbCreatedWhen;
        private System.Windows.Forms.Label lblCreatedWhen;
        private System.Windows.Forms.TextBox txbVersion;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.TextBox txbUpdatedBy;
        private System.Windows.Forms.Label lblUpdatedBy;
        private System.Windows.Forms.TextBox txbUpdatedWhen;
        private System.Windows.Forms.Label lblUpdatedWhen;
        private System.Windows.Forms.TextBox txbCreatedBy;
        private System.Windows.Forms.Label lblCreatedBy;
        private System.Windows.Forms.TextBox txbName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.GroupBox grbCliffSettings;
        private System.Windows.Forms.ComboBox cmbMinLength;
        private System.Windows.Forms.ComboBox cmbMinHeight;
        private System.Windows.Forms.NumericUpDown numMaxGRID;
        private System.Windows.Forms.NumericUpDown numMinAngle;
        private System.Windows.Forms.Label lblMaxGRID;
        private System.Windows.Forms.Label lblMinLength;
        private System.Windows.Forms.Label lblMinHeight;
        private System.Windows.Forms.Label lblMinAngle;
    }
}
