/*
 * Shows text in a read-only, fixed-width, non-wrapping box that fills the window and scrolls both
 * ways; callers fill it through txtErrors.
 */
using System.Windows.Forms;

namespace LunarReport
{
    /// <summary>
    /// Shows the problems that VerifyReportData finds in the current report.
    /// </summary>
    public class ErrorReport : Form
    {
        internal TextBox txtErrors;

        public ErrorReport()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txtErrors = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtErrors
            // 
            this.txtErrors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtErrors.Font = new System.Drawing.Font("Courier New", 9F);
            this.txtErrors.Multiline = true;
            this.txtErrors.Name = "txtErrors";
            this.txtErrors.ReadOnly = true;
            this.txtErrors.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtErrors.WordWrap = false;
            // 
            // ErrorReport
            // 
            this.ClientSize = new System.Drawing.Size(640, 300);
            this.Controls.Add(this.txtErrors);
            this.Name = "ErrorReport";
            this.Text = "Errors in the report";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
