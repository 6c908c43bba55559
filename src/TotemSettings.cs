using System;
using System.Windows.Forms;
using libMain;

namespace MainProject
{
    /// <summary>
    /// The kiosk's settings. The fields stay locked until the kiosk password is entered.
    /// </summary>
    public partial class TotemSettings : Form
    {
        public TotemSettings()
        {
            InitializeComponent();
            Text = cLanguage.Get("totem_settings");
            lblPassword.Text = cLanguage.Get("password");
            btnUnlock.Text = cLanguage.Get("unlock");
            lblUploadLocalFolder.Text = cLanguage.Get("upload_local_folder");
            lblTotemPrinterName.Text = cLanguage.Get("totem_printer_name");
            lblTotemPassword.Text = cLanguage.Get("totem_password");
            btnOk.Text = cLanguage.Get("ok");
            btnCancel.Text = cLanguage.Get("cancel");
        }

        private void BtnUnlockClick(object sender, EventArgs e)
        {
            // The check and the field below share the default "1234", so with no TotemPassword
            // saved, "1234" unlocks. The compare is exact and untrimmed.
            if (txtPassword.Text != Session.GetStr("TotemPassword", "1234"))
            {
                cForm.ShowError(Text, cLanguage.Get("wrong_password"));
                return;
            }
            txtUploadLocalFolder.Text = Session.GetStr("UploadLocalFolder", String.Empty);
            txtTotemPrinterName.Text = Session.GetStr("TotemPrinterName", String.Empty);
            txtTotemPassword.Text = Session.GetStr("TotemPassword", "1234");
            // The fields and OK are enabled only here; a wrong password returns above and leaves
            // them locked.
            txtUploadLocalFolder.Enabled = txtTotemPrinterName.Enabled = txtTotemPassword.Enabled = btnOk.Enabled = true;
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            Session.UpdateStr("UploadLocalFolder", txtUploadLocalFolder.Text.Trim());
            Session.UpdateStr("TotemPrinterName", txtTotemPrinterName.Text.Trim());
            // The password is saved untrimmed, as the unlock check compares it exactly.
            Session.UpdateStr("TotemPassword", txtTotemPassword.Text);
            // This writes every setting held in memory, not only these three.
            Session.Save();
            Close();
        }
    }
}
