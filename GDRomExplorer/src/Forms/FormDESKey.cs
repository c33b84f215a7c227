/*
 * Shows a fixed dialog with one text box of at most 16 characters. OK parses the trimmed text with
 * DESKey.Parse, and only a successful parse sets Key and closes the dialog with OK. A
 * FormatException instead shows its message and leaves the dialog open for another try. Cancel and
 * Escape close it with Cancel, which AskForKey turns into null.
 */
using System;
using System.Windows.Forms;

using SEGATools.Encrypt;

namespace GDRomExplorer.Forms
{
    /// <summary>
    /// Asks for a DES key of 16 hexadecimal digits; the button names the task it starts.
    /// </summary>
    public class FormDESKey : Form
    {
        private Label lbKey;
        private TextBox tbKey;
        private Button btOk;
        private Button btCancel;

        /// <summary>
        /// The key entered, set when the dialog ends with OK.
        /// </summary>
        public DESKey Key { get; private set; }

        public FormDESKey(String buttonLabel)
        {
            InitializeComponent();
            btOk.Text = buttonLabel;
        }

        /// <returns>the key or null if the user cancelled</returns>
        public static DESKey AskForKey(IWin32Window owner, String buttonLabel)
        {
            using(FormDESKey form = new FormDESKey(buttonLabel))
            {
                // Key is read before the using block disposes the form.
                return form.ShowDialog(owner) == DialogResult.OK ? form.Key : null;
            }
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            try
            {
                Key = DESKey.Parse(tbKey.Text.Trim());
                // Setting DialogResult closes the modal dialog; this line is skipped when Parse
                // throws, so a closed dialog always has Key set.
                DialogResult = DialogResult.OK;
            }
            catch(FormatException exception)
            {
                MessageBox.Show(this, exception.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.lbKey = new Label();
            this.tbKey = new TextBox();
            this.btOk = new Button();
            this.btCancel = new Button();
            this.SuspendLayout();
            // 
            // lbKey
            // 
            this.lbKey.AutoSize = true;
            this.lbKey.Location = new System.Drawing.Point(12, 15);
            this.lbKey.Name = "lbKey";
            this.lbKey.Text = "DES key (16 hexadecimal digits):";
            // 
            // tbKey
            // 
            this.tbKey.Location = new System.Drawing.Point(15, 35);
            this.tbKey.MaxLength = 16;
            this.tbKey.Name = "tbKey";
            this.tbKey.Size = new System.Drawing.Size(257, 20);
            this.tbKey.TabIndex = 0;
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(116, 65);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 1;
            this.btOk.Click += new EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(197, 65);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Cancel";
            // 
            // FormDESKey
            // 
            this.AcceptButton = this.btOk;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(284, 100);
            this.Controls.Add(this.lbKey);
            this.Controls.Add(this.tbKey);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDESKey";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "DES key";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
