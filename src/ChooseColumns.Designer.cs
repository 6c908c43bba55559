namespace MainProject
{
    partial class ChooseColumns
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ChooseColumns
            // 
            this.ClientSize = new System.Drawing.Size(240, 120);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ChooseColumns";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
