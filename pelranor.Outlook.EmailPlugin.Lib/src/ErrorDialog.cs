/*
 * Shows a modal error box with a message, a caption and a details text that the Copy button puts
 * on the clipboard; Show returns the dialog result of the button the user picks.
 */
using System;
using System.Windows.Forms;

namespace pelranor.Outlook.EmailPlugin.Lib
{
    public partial class ErrorDialog : Form
    {
        private string _details;

        private ErrorDialog()
        {
            InitializeComponent();
        }

        public static DialogResult Show(string text, string caption, string details)
        {
            // The object initializer sets the fields after the constructor has built the controls,
            // and the dialog is disposed as soon as ShowDialog returns.
            using (var msgDlg = new ErrorDialog()
                {
                    _tbMessage = {Text = text},
                    Text = caption,
                    _details = details
                })
            return msgDlg.ShowDialog();
        }

        private void _btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Null or empty details make SetText throw, which the catch absorbs like any other
                // clipboard error.
                Clipboard.SetText(_details);
            }
            catch
            {
               // I give up, user is on his own
            }
        }
    }
}
