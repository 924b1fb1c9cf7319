using System.Windows.Forms;

namespace GarneVex
{
    /// <summary>
    /// Asks for the e-mail address and password of the account that IMAP Gmail and Office 365 upload to.
    /// </summary>
    public class SignIn : Form
    {
        public SignIn()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            labelEmail = new Label();
            textBoxEmail = new TextBox();
            labelPassword = new Label();
            textBoxPassword = new TextBox();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            // 
            // labelEmail
            // 
            labelEmail.AutoSize = true;
            labelEmail.Location = new System.Drawing.Point(12, 15);
            labelEmail.Name = "labelEmail";
            labelEmail.Text = "E-mail address : ";
            // 
            // textBoxEmail
            // 
            textBoxEmail.Location = new System.Drawing.Point(110, 12);
            textBoxEmail.Name = "textBoxEmail";
            textBoxEmail.Size = new System.Drawing.Size(220, 20);
            textBoxEmail.TabIndex = 0;
            // 
            // labelPassword
            // 
            labelPassword.AutoSize = true;
            labelPassword.Location = new System.Drawing.Point(12, 41);
            labelPassword.Name = "labelPassword";
            labelPassword.Text = "Password : ";
            // 
            // textBoxPassword
            // 
            textBoxPassword.Location = new System.Drawing.Point(110, 38);
            textBoxPassword.Name = "textBoxPassword";
            textBoxPassword.Size = new System.Drawing.Size(220, 20);
            textBoxPassword.TabIndex = 1;
            textBoxPassword.UseSystemPasswordChar = true;
            // 
            // buttonOK
            // 
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new System.Drawing.Point(174, 70);
            buttonOK.Name = "buttonOK";
            buttonOK.TabIndex = 2;
            buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new System.Drawing.Point(255, 70);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.TabIndex = 3;
            buttonCancel.Text = "Cancel";
            // 
            // SignIn
            // 
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(344, 105);
            Controls.Add(labelEmail);
            Controls.Add(textBoxEmail);
            Controls.Add(labelPassword);
            Controls.Add(textBoxPassword);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SignIn";
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
            PerformLayout();
        }

        private Label labelEmail;
        /// <summary>
        /// These are internal so that the caller can read the entered address and password after
        /// the dialog closes.
        /// </summary>
        internal TextBox textBoxEmail;
        private Label labelPassword;
        internal TextBox textBoxPassword;
        private Button buttonOK;
        private Button buttonCancel;
    }
}
