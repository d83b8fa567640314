namespace LaserScanning
{
  partial class frmOCADCliffSettings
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
      this.grbOCADCliffSettings = new System.Windows.Forms.GroupBox();
      this.cmbOCADCodeBigCliff = new System.Windows.Forms.ComboBox();
      this.cmbOCADCodeSmalCliff = new System.Windows.Forms.ComboBox();
      this.txbOCADCodeSlopeLines = new System.Windows.Forms.TextBox();
      this.ckbSaveSlopeLines = new System.Windows.Forms.CheckBox();
      this.cmbOCADHeightLimitBigSmalCliff = new System.Windows.Forms.ComboBox();
      this.lblOCADCodeBigCliff = new System.Windows.Forms.Label();
      this.lblOCADCodeSmalCliff = new System.Windows.Forms.Label();
      this.lblBigSmalCliffLimit = new System.Windows.Forms.Label();
      this.btnOK = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.grbOCADCliffSettings.SuspendLayout();
      this.SuspendLayout();
      // 
      // grbOCADCliffSettings
      // 
      this.grbOCADCliffSettings.Controls.Add(this.ckbSaveSlopeLines);
      this.grbOCADCliffSettings.Controls.Add(this.lblOCADCodeBigCliff);
      this.grbOCADCliffSettings.Controls.Add(this.lblOCADCodeSmalCliff);
      this.grbOCADCliffSettings.Controls.Add(this.lblBigSmalCliffLimit);
      this.grbOCADCliffSettings.Controls.Add(this.cmbOCADCodeBigCliff);
      this.grbOCADCliffSettings.Controls.Add(this.cmbOCADCodeSmalCliff);
      this.grbOCADCliffSettings.Controls.Add(this.txbOCADCodeSlopeLines);
      this.grbOCADCliffSettings.Controls.Add(this.cmbOCADHeightLimitBigSmalCliff);
      this.grbOCADCliffSettings.Location = new System.Drawing.Point(12, 12);
      this.grbOCADCliffSettings.Name = "grbOCADCliffSettings";
      this.grbOCADCliffSettings.Size = new System.Drawing.Size(307, 132);
      this.grbOCADCliffSettings.TabIndex = 0;
      this.grbOCADCliffSettings.TabStop = false;
      this.grbOCADCliffSettings.Text = "OCAD kod för branter";
      // 
      // cmbOCADCodeBigCliff
      // 
      this.cmbOCADCodeBigCliff.FormattingEnabled = true;
      this.cmbOCADCodeBigCliff.Location = new System.Drawing.Point(228, 72);
      this.cmbOCADCodeBigCliff.Name = "cmbOCADCodeBigCliff";
      this.cmbOCADCodeBigCliff.Size = new System.Drawing.Size(63, 21);
      this.cmbOCADCodeBigCliff.TabIndex = 7;
      // 
      // cmbOCADCodeSmalCliff
      // 
      this.cmbOCADCodeSmalCliff.FormattingEnabled = true;
      this.cmbOCADCodeSmalCliff.Location = new System.Drawing.Point(228, 45);
      this.cmbOCADCodeSmalCliff.Name = "cmbOCADCodeSmalCliff";
      this.cmbOCADCodeSmalCliff.Size = new System.Drawing.Size(63, 21);
      this.cmbOCADCodeSmalCliff.TabIndex = 6;
      // 
      // txbOCADCodeSlopeLines
      // 
      this.txbOCADCodeSlopeLines.Enabled = false;
      this.txbOCADCodeSlopeLines.Location = new System.Drawing.Point(228, 99);
      this.txbOCADCodeSlopeLines.Name = "txbOCADCodeSlopeLines";
      this.txbOCADCodeSlopeLines.Size = new System.Drawing.Size(63, 20);
      this.txbOCADCodeSlopeLines.TabIndex = 5;
      // 
      // ckbSaveSlopeLines
      // 
      this.ckbSaveSlopeLines.AutoSize = true;
      this.ckbSaveSlopeLines.Location = new System.Drawing.Point(9, 101);
      this.ckbSaveSlopeLines.Name = "ckbSaveSlopeLines";
      this.ckbSaveSlopeLines.Size = new System.Drawing.Size(144, 17);
      this.ckbSaveSlopeLines.TabIndex = 4;
      this.ckbSaveSlopeLines.Text = "Spara lutlinjer till OCAD fil";
      this.ckbSaveSlopeLines.UseVisualStyleBackColor = true;
      // 
      // cmbOCADHeightLimitBigSmalCliff
      // 
      this.cmbOCADHeightLimitBigSmalCliff.FormattingEnabled = true;
      this.cmbOCADHeightLimitBigSmalCliff.Location = new System.Drawing.Point(228, 18);
      this.cmbOCADHeightLimitBigSmalCliff.Name = "cmbOCADHeightLimitBigSmalCliff";
      this.cmbOCADHeightLimitBigSmalCliff.Size = new System.Drawing.Size(63, 21);
      this.cmbOCADHeightLimitBigSmalCliff.TabIndex = 3;
      // 
      // lblOCADCodeBigCliff
      // 
      this.lblOCADCodeBigCliff.AutoSize = true;
      this.lblOCADCodeBigCliff.Location = new System.Drawing.Point(6, 75);
      this.lblOCADCodeBigCliff.Name = "lblOCADCodeBigCliff";
      this.lblOCADCodeBigCliff.Size = new System.Drawing.Size(143, 13);
      this.lblOCADCodeBigCliff.TabIndex = 2;
      this.lblOCADCodeBigCliff.Text = "OCAD kod opasserbar brant:";
      // 
      // lblOCADCodeSmalCliff
      // 
      this.lblOCADCodeSmalCliff.AutoSize = true;
      this.lblOCADCodeSmalCliff.Location = new System.Drawing.Point(6, 48);
      this.lblOCADCodeSmalCliff.Name = "lblOCADCodeSmalCliff";
      this.lblOCADCodeSmalCliff.Size = new System.Drawing.Size(137, 13);
      this.lblOCADCodeSmalCliff.TabIndex = 1;
      this.lblOCADCodeSmalCliff.Text = "OCAD kod passerbar brant:";
      // 
      // lblBigSmalCliffLimit
      // 
      this.lblBigSmalCliffLimit.AutoSize = true;
      this.lblBigSmalCliffLimit.Location = new System.Drawing.Point(6, 21);
      this.lblBigSmalCliffLimit.Name = "lblBigSmalCliffLimit";
      this.lblBigSmalCliffLimit.Size = new System.Drawing.Size(216, 13);
      this.lblBigSmalCliffLimit.TabIndex = 0;
      this.lblBigSmalCliffLimit.Text = "Höjdgräns mellan passerbar och opasserbar:";
      // 
      // btnOK
      // 
      this.btnOK.Location = new System.Drawing.Point(159, 153);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 1;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(244, 153);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 2;
      this.btnCancel.Text = "Avbryt";
      this.btnCancel.UseVisualStyleBackColor = true;
      // 
      // frmOCADCliffSettings
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(333, 188);
      this.Controls.Add(this.grbOCADCliffSettings);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Name = "frmOCADCliffSettings";
      this.Text = "OCAD fil, inställningar branter";
      this.grbOCADCliffSettings.ResumeLayout(false);
      this.grbOCADCliffSettings.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.GroupBox grbOCADCliffSettings;
    private System.Windows.Forms.CheckBox ckbSaveSlopeLines;
    private System.Windows.Forms.Label lblOCADCodeBigCliff;
    private System.Windows.Forms.Label lblOCADCodeSmalCliff;
    private System.Windows.Forms.Label lblBigSmalCliffLimit;
    private System.Windows.Forms.ComboBox cmbOCADCodeBigCliff;
    private System.Windows.Forms.ComboBox cmbOCADCodeSmalCliff;
    private System.Windows.Forms.TextBox txbOCADCodeSlopeLines;
    private System.Windows.Forms.ComboBox cmbOCADHeightLimitBigSmalCliff;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;

  }
}
