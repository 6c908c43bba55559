using System;
using System.Windows.Forms;
using libMain;

namespace MainProject
{
    /// <summary>
    /// The kiosk's on-screen keyboard, where the customer types the name that the order is filed
    /// under.
    /// </summary>
    public partial class Keyboard : Form
    {
        /// <summary>True when the customer closed the keyboard with Esc.</summary>
        public Boolean EscPressed = false;

        public Keyboard()
        {
            InitializeComponent();
            Text = cLanguage.Get("keyboard_title");
            btnOk.Text = cLanguage.Get("ok");
            btnEsc.Text = cLanguage.Get("esc");

            foreach (Char c in "1234567890QWERTYUIOPASDFGHJKLZXCVBNM")
                AddKey(c.ToString(), c.ToString());
            AddKey(cLanguage.Get("space"), " ");
            Button back = AddKey(cLanguage.Get("backspace"), null);
            back.Width = 120;
        }

        /// <summary>A key that types text into txtResult, or with null text takes the last character away.</summary>
        private Button AddKey(String caption, String text)
        {
            Button key = new Button();
            key.Text = caption;
            key.Size = new System.Drawing.Size(text == " " ? 240 : 56, 56);
            key.Click += delegate
            {
                if (text != null) txtResult.AppendText(text);
                else if (txtResult.Text.Length > 0) txtResult.Text = txtResult.Text.Substring(0, txtResult.Text.Length - 1);
            };
            keysPanel.Controls.Add(key);
            return key;
        }

        private void BtnEscClick(object sender, EventArgs e)
        {
            EscPressed = true;
            Close();
        }
    }
}
