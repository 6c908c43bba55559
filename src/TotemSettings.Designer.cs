namespace MainProject
{
    partial class TotemSettings
    {
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button btnUnlock;
        private System.Windows.Forms.Label lblUploadLocalFolder;
        private System.Windows.Forms.Label lblTotemPrinterName;
        private System.Windows.Forms.Label lblTotemPassword;
        private System.Windows.Forms.TextBox txtUploadLocalFolder;
        private System.Windows.Forms.TextBox txtTotemPrinterName;
        private System.Windows.Forms.TextBox txtTotemPassword;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;

        private void InitializeComponent()
        {
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnUnlock = new System.Windows.Forms.Button();
            this.lblUploadLocalFolder = new System.Windows.Forms.Label();
            this.lblTotemPrinterName = new System.Windows.Forms.Label();
            this.lblTotemPassword = new System.Windows.Forms.Label();
            this.txtUploadLocalFolder = new System.Windows.Forms.TextBox();
            this.txtTotemPrinterName = new System.Windows.Forms.TextBox();
            this.txtTotemPassword = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // password
            // 
            this.lblPassword.Location = new System.Drawing.Point(12, 15);
            this.lblPassword.Size = new System.Drawing.Size(140, 20);
            this.txtPassword.Location = new System.Drawing.Point(160, 12);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(130, 22);
            this.txtPassword.UseSystemPasswordChar = true;
            this.btnUnlock.Location = new System.Drawing.Point(300, 10);
            this.btnUnlock.Name = "btnUnlock";
            this.btnUnlock.Size = new System.Drawing.Size(110, 26);
            this.btnUnlock.Click += new System.EventHandler(this.BtnUnlockClick);
            // 
            // locked fields
            // 
            this.lblUploadLocalFolder.Location = new System.Drawing.Point(12, 60);
            this.lblUploadLocalFolder.Size = new System.Drawing.Size(140, 20);
            this.lblTotemPrinterName.Location = new System.Drawing.Point(12, 90);
            this.lblTotemPrinterName.Size = new System.Drawing.Size(140, 20);
            this.lblTotemPassword.Location = new System.Drawing.Point(12, 120);
            this.lblTotemPassword.Size = new System.Drawing.Size(140, 20);
            this.txtUploadLocalFolder.Enabled = false;
            this.txtUploadLocalFolder.Location = new System.Drawing.Point(160, 57);
            this.txtUploadLocalFolder.Name = "txtUploadLocalFolder";
            this.txtUploadLocalFolder.Size = new System.Drawing.Size(250, 22);
            this.txtTotemPrinterName.Enabled = false;
            this.txtTotemPrinterName.Location = new System.Drawing.Point(160, 87);
            this.txtTotemPrinterName.Name = "txtTotemPrinterName";
            this.txtTotemPrinterName.Size = new System.Drawing.Size(250, 22);
            this.txtTotemPassword.Enabled = false;
            this.txtTotemPassword.Location = new System.Drawing.Point(160, 117);
            this.txtTotemPassword.Name = "txtTotemPassword";
            this.txtTotemPassword.Size = new System.Drawing.Size(250, 22);
            // 
            // btnOk
            // 
            this.btnOk.Enabled = false;
            this.btnOk.Location = new System.Drawing.Point(230, 155);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(85, 28);
            this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(325, 155);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 28);
            // 
            // TotemSettings
            // 
            this.AcceptButton = this.btnUnlock;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(424, 195);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblPassword, this.txtPassword, this.btnUnlock,
            this.lblUploadLocalFolder, this.lblTotemPrinterName, this.lblTotemPassword,
            this.txtUploadLocalFolder, this.txtTotemPrinterName, this.txtTotemPassword,
            this.btnOk, this.btnCancel});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "TotemSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
