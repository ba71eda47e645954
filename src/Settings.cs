/*
 * Lets the user edit the program's settings in a property grid. BrowsableAttributes limits the
 * grid to user-scoped settings, and every change is saved when the window closes.
 */
using System.Configuration;
using System.Windows.Forms;

namespace LunarReport
{
    /// <summary>
    /// Shows and edits the program's settings, and saves them when closed.
    /// </summary>
    public class Settings : Form
    {
        private PropertyGrid grdSettings;

        public Settings()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.grdSettings = new System.Windows.Forms.PropertyGrid();
            this.SuspendLayout();
            // 
            // grdSettings
            // 
            this.grdSettings.BrowsableAttributes = new System.ComponentModel.AttributeCollection(new UserScopedSettingAttribute());
            this.grdSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSettings.Name = "grdSettings";
            this.grdSettings.SelectedObject = LunarReport.Properties.Settings.Default;
            // 
            // Settings
            // 
            this.ClientSize = new System.Drawing.Size(500, 400);
            this.Controls.Add(this.grdSettings);
            this.Name = "Settings";
            this.Text = "Settings";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Settings_FormClosed);
            this.ResumeLayout(false);
        }

        private void Settings_FormClosed(object sender, FormClosedEventArgs e)
        {
            LunarReport.Properties.Settings.Default.Save();
        }
    }
}
