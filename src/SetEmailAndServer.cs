/*
 * Edits the two settings that mailing needs: the user's address, kept in FTP_AnonymousPassword,
 * and the SMTP server name. The boxes start from the saved values, and only OK writes them back.
 */
using System;
using System.Windows.Forms;

namespace LunarReport
{
    /// <summary>
    /// Asks for the user's email address and the SMTP server that sends the report.
    /// </summary>
    public class SetEmailAndServer : Form
    {
        private Label label1;
        private Label label2;
        private TextBox txtEmail;
        private TextBox txtServer;
        private Button cmdOK;
        private Button cmdCancel;

        public SetEmailAndServer()
        {
            InitializeComponent();
            txtEmail.Text = LunarReport.Properties.Settings.Default.FTP_AnonymousPassword;
            txtServer.Text = LunarReport.Properties.Settings.Default.EMailServerName;
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Your email address";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(150, 12);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(260, 20);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Text = "Email (SMTP) server";
            // 
            // txtServer
            // 
            this.txtServer.Location = new System.Drawing.Point(150, 42);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(260, 20);
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(254, 80);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 25);
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(335, 80);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 25);
            this.cmdCancel.Text = "Cancel";
            // 
            // SetEmailAndServer
            // 
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(424, 117);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtServer);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SetEmailAndServer";
            this.Text = "Email address and server";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // OK's DialogResult closes the dialog after this handler runs. The values are trimmed
            // and saved at once instead of waiting for the save in Program.Main when the program
            // exits.
            LunarReport.Properties.Settings.Default.FTP_AnonymousPassword = txtEmail.Text.Trim();
            LunarReport.Properties.Settings.Default.EMailServerName = txtServer.Text.Trim();
            LunarReport.Properties.Settings.Default.Save();
        }
    }
}
