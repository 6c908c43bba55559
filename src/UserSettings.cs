using System;
using System.Windows.Forms;
using libMain;

namespace MainProject
{
    /// <summary>The desktop customer's details, which the desktop send writes to userinfo.txt.</summary>
    public partial class UserSettings : Form
    {
        public UserSettings()
        {
            InitializeComponent();
            Text = cLanguage.Get("user_settings");
            lblUserName.Text = cLanguage.Get("user_name");
            lblUserPhone.Text = cLanguage.Get("user_phone");
            lblUserEmail.Text = cLanguage.Get("user_email");
            btnOk.Text = cLanguage.Get("ok");
            btnCancel.Text = cLanguage.Get("cancel");

            // Missing keys show as empty fields.
            txtUserName.Text = Session.GetStr("UserName", String.Empty);
            txtUserPhone.Text = Session.GetStr("UserPhone", String.Empty);
            txtUserEmail.Text = Session.GetStr("UserEmail", String.Empty);
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            // Values are trimmed before saving. Cancel has no handler, so nothing is updated or
            // written.
            Session.UpdateStr("UserName", txtUserName.Text.Trim());
            Session.UpdateStr("UserPhone", txtUserPhone.Text.Trim());
            Session.UpdateStr("UserEmail", txtUserEmail.Text.Trim());
            // This writes the whole session.ini, not only these three keys.
            Session.Save();
            Close();
        }
    }
}
