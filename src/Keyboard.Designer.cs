namespace MainProject
{
    partial class Keyboard
    {
        public System.Windows.Forms.TextBox txtResult;
        private System.Windows.Forms.FlowLayoutPanel keysPanel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnEsc;

        private void InitializeComponent()
        {
            this.txtResult = new System.Windows.Forms.TextBox();
            this.keysPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnEsc = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtResult
            // 
            this.txtResult.Font = new System.Drawing.Font("Tahoma", 20F);
            this.txtResult.Location = new System.Drawing.Point(12, 12);
            this.txtResult.Name = "txtResult";
            this.txtResult.Size = new System.Drawing.Size(620, 40);
            // 
            // keysPanel
            // 
            this.keysPanel.Location = new System.Drawing.Point(12, 60);
            this.keysPanel.Name = "keysPanel";
            this.keysPanel.Size = new System.Drawing.Size(620, 320);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(412, 390);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 50);
            // 
            // btnEsc
            // 
            this.btnEsc.Location = new System.Drawing.Point(532, 390);
            this.btnEsc.Name = "btnEsc";
            this.btnEsc.Size = new System.Drawing.Size(100, 50);
            this.btnEsc.Click += new System.EventHandler(this.BtnEscClick);
            // 
            // Keyboard
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnEsc;
            this.ClientSize = new System.Drawing.Size(644, 452);
            this.Controls.Add(this.txtResult);
            this.Controls.Add(this.keysPanel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnEsc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Keyboard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
