using System;
using System.Windows.Forms;

namespace libMain
{
    /// <summary>Message boxes owned by the program's main window.</summary>
    public static class cForm
    {
        /// <summary>
        /// The owner shared by all three boxes below.
        /// </summary>
        public static IWin32Window messageOwner;

        public static void ShowInfo(String title, String text)
        {
            MessageBox.Show(messageOwner, text, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowError(String title, String text)
        {
            MessageBox.Show(messageOwner, text, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Asks a Yes/No question; true for Yes.</summary>
        public static Boolean ShowQuestion(String title, String text)
        {
            // Any answer but Yes gives false.
            return MessageBox.Show(messageOwner, text, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
