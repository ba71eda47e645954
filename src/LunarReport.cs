/*
 * Edits a lunar occultation report held in LunarObservations.OccMain and includes a helper that
 * downloads a file over HTTP. Header text boxes write straight into OccMain through their
 * TextChanged handlers and set EditsNotSaved, unless UpdatingData is set while DisplayReport fills
 * them. Opening replaces OccMain with a deserialized XML report and records CurrentSourceFile,
 * saving serializes it back, and closing the form asks first through UnsavedDataNeedsToBeSaved.
 * Submitting checks for events and mail settings before handing the report to Emails.
 * HttpDownloader streams a response to disk in chunks, pumping UI messages so that CancelFlag can
 * be set meanwhile, then optionally unpacks a zip or gzip.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net.Mail;
using System.Windows.Forms;
using System.Net;
using System.Xml;
using System.Xml.Serialization;

namespace LunarReport
{
    public partial class ObservationsEditor : System.Windows.Forms.Form
    {
        /// <summary>
        /// At construction only the report list is filled; the header fields and the sites, names
        /// and events lists stay empty until DisplayReport is called with both flags, as OpenReport
        /// does.
        /// </summary>
        public ObservationsEditor()
        {
            InitializeComponent();
            DisplayReport(false, false);
        }

        /// <summary>
        /// Shows OccMain. The report list is always refreshed. ShowHeader also fills the header
        /// fields, and ShowLists the sites, names and events lists.
        /// </summary>
        internal void DisplayReport(bool ShowHeader, bool ShowLists)
        {
            if (ShowHeader)
            {
                // UpdatingData makes the TextChanged handlers return early, so filling the fields
                // neither writes back into OccMain nor marks the report as edited; it must be
                // cleared again after the last field.
                UpdatingData = true;
                txtPlace.Text = LunarObservations.OccMain.Place;
                txtAddress.Text = LunarObservations.OccMain.Address;
                txtEmail.Text = LunarObservations.OccMain.EMail;
                txtMessage.Text = LunarObservations.OccMain.Message;
                txtRepresentative.Text = LunarObservations.OccMain.Representative;
                txtReported.Text = LunarObservations.OccMain.Reported;
                UpdatingData = false;
            }
            if (ShowLists)
            {
                // Each list is cleared before AddRange so that repeated refreshes do not duplicate
                // entries.
                lstNames.Items.Clear();
                lstNames.Items.AddRange(LunarObservations.OccMain.Observers.ToArray());
                lstEvents.Items.Clear();
                lstEvents.Items.AddRange(LunarObservations.OccMain.Events.ToArray());
                // This refreshes the report list as well.
                DisplaySitesInEditor(0);
                // Returning here skips the refresh below, which DisplaySitesInEditor has already
                // done through DisplayReport(false, false).
                return;
            }
            lstReport.Items.Clear();
            lstReport.Items.AddRange(LunarObservations.OccMain.ReportLines().ToArray());
        }

        /// <summary>
        /// Fills the sites list, selects the site at Selected (kept in range), and refreshes the
        /// report list.
        /// </summary>
        internal void DisplaySitesInEditor(int Selected)
        {
            lstSites.Items.Clear();
            lstSites.Items.AddRange(LunarObservations.OccMain.Telescopes.ToArray());
            // Only the upper end is clamped: with 3 sites a Selected of 3 becomes 2, and with no
            // sites it becomes -1, which leaves nothing selected.
            if (Selected >= lstSites.Items.Count) Selected = lstSites.Items.Count - 1;
            lstSites.SelectedIndex = Selected;
            DisplayReport(false, false);
        }

        /// <summary>
        /// Asks whether unsaved edits are to be saved. Returns true when the editor must stay
        /// open: Cancel, or a save that was not made.
        /// </summary>
        internal bool UnsavedDataNeedsToBeSaved()
        {
            // Without pending edits the caller may proceed at once, without asking.
            if (!EditsNotSaved) return false;
            DialogResult Answer = MessageBox.Show("The report has edits that have not been saved.\r\n\r\nDo you want to save them?",
                "Unsaved edits", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (Answer == DialogResult.No) return false;
            // SaveReport clears EditsNotSaved only when it writes the file, so a cancelled save
            // dialog keeps the flag true and the editor stays open; Cancel reaches the return with
            // the flag still true as well.
            if (Answer == DialogResult.Yes) SaveReport();
            return EditsNotSaved;
        }

        /// <summary>
        /// Pairs of description and pattern separated by bars; the first pair is the one shown when
        /// the dialog opens.
        /// </summary>
        private const string ReportFileFilter = "Occultation reports (*.xml)|*.xml|All files (*.*)|*.*";

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog Dialog = new OpenFileDialog();
            Dialog.Filter = ReportFileFilter;
            if (Dialog.ShowDialog() == DialogResult.OK)
                OpenReport(Dialog.FileName);
        }

        internal void OpenReport(string FileName)
        {
            try
            {
                // OccMain is replaced only after Deserialize returns, and the using block closes
                // the file even if it throws.
                using (FileStream Stream = File.OpenRead(FileName))
                    LunarObservations.OccMain = (OccultationReport)new XmlSerializer(typeof(OccultationReport)).Deserialize(Stream);
            }
            catch (Exception ex)
            {
                MessageBox.Show(FileName + " is not an occultation report\r\n\r\n" + ex.Message, "Open failed",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // On failure the current report, its source file and the edit flag are all left as
                // they were.
                return;
            }
            LunarObservations.CurrentSourceFile = FileName;
            EditsNotSaved = false;
            // A newly loaded report changes every header field and list, so both flags are set.
            DisplayReport(true, true);
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveReport();
        }

        /// <summary>
        /// Writes OccMain to CurrentSourceFile, asking for a name when there is none. Line ends are
        /// written as entities so that the message keeps them.
        /// </summary>
        internal void SaveReport()
        {
            // An empty CurrentSourceFile means the report has no file yet; cancelling the dialog
            // returns without writing and leaves EditsNotSaved unchanged.
            if (LunarObservations.CurrentSourceFile == "")
            {
                SaveFileDialog Dialog = new SaveFileDialog();
                Dialog.Filter = ReportFileFilter;
                if (Dialog.ShowDialog() != DialogResult.OK)
                    return;
                LunarObservations.CurrentSourceFile = Dialog.FileName;
            }
            XmlWriterSettings Format = new XmlWriterSettings();
            Format.Indent = true;
            // Raw CR LF pairs in text would be normalized to LF by an XML reader; as character
            // entities the CR is read back too.
            Format.NewLineHandling = NewLineHandling.Entitize;
            // XmlWriter.Create with a path creates or overwrites the file; if Serialize throws,
            // the exception leaves this method and EditsNotSaved stays true.
            using (XmlWriter Writer = XmlWriter.Create(LunarObservations.CurrentSourceFile, Format))
                new XmlSerializer(typeof(OccultationReport)).Serialize(Writer, LunarObservations.OccMain);
            EditsNotSaved = false;
        }

        private void cmdMoveSiteDown_Click(object sender, System.EventArgs e)
        {
            int i = lstSites.SelectedIndex;
            if (i < 0)
                return;
            LunarObservations.OccMain.MoveSiteDown(i);
            EditsNotSaved = true;

            // The selection follows the moved site from i to i + 1; when i was the last site,
            // DisplaySitesInEditor clamps it back to i.
            DisplaySitesInEditor(i + 1);

        }

        private void submitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (LunarObservations.OccMain.Events.Count < 1)
            {
                MessageBox.Show("There are no events in the editor to report", "No events", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            SetEmailAndServer settings;
            // The non-short-circuit OR evaluates both settings; either one shorter than five
            // characters counts as unset and opens the settings dialog, whose Cancel abandons the
            // submission.
            if (LunarReport.Properties.Settings.Default.FTP_AnonymousPassword.Length < 5 |
                LunarReport.Properties.Settings.Default.EMailServerName.Length < 5)
            {
                settings = new SetEmailAndServer();
                if (settings.ShowDialog() == DialogResult.Cancel)
                    return;
            }


            // Button2 makes No the default, so pressing Enter does not send the report.
            if (MessageBox.Show("There are " + LunarObservations.OccMain.Events.Count .ToString()+ 
                " events in the editor to report\r\n\r\nDo you want to report these events?", "Confirm report",
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;

            string s = Emails.Email_Observation_Report();
            // The returned text is taken as an error message when longer than five characters;
            // anything shorter, such as an empty string, counts as success.
            if (s.Length > 5)
            {
                MessageBox.Show(s, "Failed email", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
           
            MessageBox.Show("Report has been Emailed" +
                "\r\n\r\nYou should receive a BCC copy in your email" +
                "\r\n\r\nPlease do not send your observations to any other reporting address." +
                "\r\nThat will only create confusion when the observations are combined."

                , "Successful email", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);


        }

        private void downloadCurrentEmailAddressesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Emails.GetCurrentAddresses();
        }

        private void cmdGetPlace_Click(object sender, System.EventArgs e)
        {
            // Copying the stored default into the field fires txtPlace_TextChanged, which writes
            // it into OccMain and marks the report as edited; the other Get buttons work the same
            // way.
            txtPlace.Text = LunarReport.Properties.Settings.Default.ILOC_Place;
        }

        private void cmdSetPlace_Click(object sender, System.EventArgs e)
        {
            // The field becomes the new default, and the tooltips of both the Set and Get buttons
            // are updated to show it; the other Set buttons follow the same pattern.
            LunarReport.Properties.Settings.Default.ILOC_Place = txtPlace.Text;
            toolTip.SetToolTip(cmdSetPlace, "Current default = " + LunarReport.Properties.Settings.Default.ILOC_Place);
            toolTip.SetToolTip(cmdGetPlace, "Current default = " + LunarReport.Properties.Settings.Default.ILOC_Place);
        }

        private void cmdGetAddress_Click(object sender, System.EventArgs e)
        {
            txtAddress.Text = LunarReport.Properties.Settings.Default.ILOC_Address;

        }

        private void cmdSetAddress_Click(object sender, System.EventArgs e)
        {
            LunarReport.Properties.Settings.Default.ILOC_Address = txtAddress.Text;
            toolTip.SetToolTip(cmdSetAddress, "Current default = " + LunarReport.Properties.Settings.Default.ILOC_Address);
            toolTip.SetToolTip(cmdGetAddress, "Current default = " + LunarReport.Properties.Settings.Default.ILOC_Address);

        }


        private void cmdGetEMail_Click(object sender, System.EventArgs e)
        {
            txtEmail.Text = LunarReport.Properties.Settings.Default.ILOC_Email;

        }

        private void cmdSetEmail_Click(object sender, System.EventArgs e)
        {
            LunarReport.Properties.Settings.Default.ILOC_Email = txtEmail.Text;
            toolTip.SetToolTip(cmdSetEmail, "Current default = " + LunarReport.Properties.Settings.Default.ILOC_Email);
            toolTip.SetToolTip(cmdGetEMail, "Current default = " + LunarReport.Properties.Settings.Default.ILOC_Email);

        }

        private void cmdGetRep_Click(object sender, System.EventArgs e)
        {
            txtRepresentative.Text = LunarReport.Properties.Settings.Default.ILOC_Representative;

        }

        private void cmdSetRep_Click(object sender, System.EventArgs e)
        {
            LunarReport.Properties.Settings.Default.ILOC_Representative = txtRepresentative.Text;
            toolTip.SetToolTip(cmdSetRep, "Current default = " + LunarReport.Properties.Settings.Default.ILOC_Representative);
            toolTip.SetToolTip(cmdGetRep, "Current default = " + LunarReport.Properties.Settings.Default.ILOC_Representative );

        }

        private void cmdGetReported_Click(object sender, System.EventArgs e)
        {
            txtReported.Text = LunarReport.Properties.Settings.Default.ILOC_ReportedTo;

        }

        private void cmdSetReported_Click(object sender, System.EventArgs e)
        {
            LunarReport.Properties.Settings.Default.ILOC_ReportedTo = txtReported.Text;
            toolTip.SetToolTip(cmdSetReported, "Current default = " + LunarReport.Properties.Settings.Default.ILOC_ReportedTo);
            toolTip.SetToolTip(cmdGetReported, "Current default = " + LunarReport.Properties.Settings.Default.ILOC_ReportedTo);

        }


        private void txtPlace_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Trailing spaces are not counted: "Sydney  " has length 6 after TrimEnd, so 44 is
            // shown; the count goes negative past 50 characters, since nothing here limits the
            // length.
            lblCharsLeft.Text = (50- txtPlace.Text.TrimEnd().Length).ToString();
        }


        private void txtPlace_Enter(object sender, System.EventArgs e)
        {
            lblCharsLeft.Text = (50 - txtPlace.Text.TrimEnd().Length).ToString();
        }

        private void txtPlace_TextChanged(object sender, System.EventArgs e)
        {
            if (UpdatingData)
                return;
            lblCharsLeft.Text = (50 - txtPlace.Text.TrimEnd().Length).ToString();
            // Place is stored trimmed at both ends, while the other header fields are stored
            // exactly as typed.
            LunarObservations.OccMain.Place = txtPlace.Text.Trim();
            EditsNotSaved = true;

        }



        private void txtAddress_TextChanged(object sender, System.EventArgs e)
        {
            if (UpdatingData)
                return;
            LunarObservations.OccMain.Address = txtAddress.Text;
            EditsNotSaved = true;

        }

        private void txtEmail_TextChanged(object sender, System.EventArgs e)
        {
            if (UpdatingData)
                return;
            LunarObservations.OccMain.EMail = txtEmail.Text;
            EditsNotSaved = true;

        }

        private void txtMessage_TextChanged(object sender, System.EventArgs e)
        {
            if (UpdatingData)
                return;
            // One Replace pass collapses blank lines: "a\r\n\r\nb" becomes "a\r\nb", but three
            // breaks in a row become two, because matches do not overlap; the text box itself
            // keeps the original text.
            LunarObservations.OccMain.Message = txtMessage.Text.Replace("\r\n\r\n", "\r\n");
            EditsNotSaved = true;

        }


        private void txtRepresentative_TextChanged(object sender, System.EventArgs e)
        {
            if (UpdatingData)
                return;
            LunarObservations.OccMain.Representative = txtRepresentative.Text;
            EditsNotSaved = true;
        }

        private void txtReported_TextChanged(object sender, System.EventArgs e)
        {
            if (UpdatingData)
                return;
            LunarObservations.OccMain.Reported = txtReported.Text;
            EditsNotSaved = true;
        }

        private void grpHeader_Leave(object sender, System.EventArgs e)
        {
            // Leaving the header group refreshes the report list so that header edits appear in
            // the report lines.
            DisplayReport(false, false);
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Settings s = new Settings();
            s.ShowDialog();
        }

        private void ObservationsEditor_Resize(object sender, System.EventArgs e)
        {
            // Each group keeps a fixed margin to the form and each list a fixed margin to its
            // group: a form height of 700 gives groups of 590, lists of 230 and a report list of
            // 594.
            grpEvents.Height = this.Height - 110;
            lstEvents.Height = grpEvents.Height - 360;

            grpSites.Height = this.Height - 110;
            lstSites.Height = grpSites.Height - 360;

            grpNames.Height = this.Height - 110;
            lstNames.Height = grpNames.Height - 360;

            lstReport.Height = this.Height - 106;

        }

        private void helpToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The help file is looked up in the application folder.
            Help.ShowHelp(this, LunarObservations.AppPath + "\\LunarReport.chm", LunarObservations.Help_Navigator, "Lunar Occultations - Editor");
        }

        private void verifyDataEntryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LunarObservations.VerifyReportData(true);
        }

        private void ObservationsEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled when the user chose Cancel or a chosen save was not made.
            if (UnsavedDataNeedsToBeSaved())
                e.Cancel = true;
        }

    }

    /// <summary>
    /// Downloads one file over HTTP, optionally unpacking it, with a cancel flag shared through
    /// static state.
    /// </summary>
    class HttpDownloader
    {
        /// <summary>
        /// CancelFlag is static, so every download in progress shares it; it can only change during
        /// the Application.DoEvents calls in the read loop.
        /// </summary>
        internal static bool CancelFlag;

        /// <summary>
        /// Returns true only when the whole file was received, unpacked if asked, without an
        /// exception or a cancel; it reports the outcome to the user itself.
        /// </summary>
        internal static bool DownloadHTTP(string httpAddress_WithoutFileName, string FileName, 
            string FinalDestination, bool unzip, bool gunzip)
        {
            HttpWebResponse httpResponse = null;
            System.IO.Stream httpStream = null;
            System.IO.Stream outputStream = null;

            string DownloadFile;
            string httpFile;
            bool success = false;

            // The base and the file name are joined with exactly one slash: "dir/" or "dir" with
            // "a.zip" both give "dir/a.zip".
            if (httpAddress_WithoutFileName.EndsWith("/"))
                httpFile = httpAddress_WithoutFileName + FileName;
            else
                httpFile = httpAddress_WithoutFileName + "/" + FileName;

            try
            {
                HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(httpFile);
                httpRequest.Method = "GET";

                httpResponse = (HttpWebResponse)httpRequest.GetResponse();

                httpStream = httpResponse.GetResponseStream();

                // An archive is written to the application folder under its own name before
                // unpacking; a plain file goes straight to FinalDestination.
                if (unzip | gunzip)
                    DownloadFile = LunarObservations.AppPath + "\\" + FileName;
                else
                    DownloadFile = FinalDestination;

                // remove any existing file from disk
                if (File.Exists(DownloadFile))
                    File.Delete(DownloadFile);

                // start the downloading
                outputStream = File.OpenWrite(DownloadFile);
                // The flag is reset only after the output file is opened, so a cancel left over
                // from an earlier download does not stop this one.
                CancelFlag = false;

                byte[] buffer = new byte[4096];
                int bytesRead = 0;

                // Read returns 0 only at the end of the response stream, which ends the loop; each
                // pass writes at most 4096 bytes.
                while ((bytesRead = httpStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    outputStream.Write(buffer, 0, bytesRead);

                    // if the download wasn't canceled, continue and check for any events that need to be processed
                   Application.DoEvents();

                    // Cancellation is checked after each chunk and leaves the partly written file
                    // on disk.
                    if (CancelFlag)
                        break;
                }

                // An archive is kept in the application folder and unpacked to its final destination:
                // a zip's files into that folder, a gzip's content into that file.
                if (!CancelFlag & (unzip | gunzip))
                {
                    // The download must be closed before ZipFile.OpenRead or File.OpenRead reopens
                    // it; the second Close in the finally block is harmless.
                    outputStream.Close();
                    if (unzip)
                    {
                        // CreateDirectory does nothing when the folder already exists; zip entries
                        // are flattened into it by Name alone, directory entries (empty Name) are
                        // skipped, and existing files are overwritten.
                        Directory.CreateDirectory(FinalDestination);
                        using (ZipArchive Archive = ZipFile.OpenRead(DownloadFile))
                            foreach (ZipArchiveEntry Entry in Archive.Entries)
                                if (Entry.Name != "") Entry.ExtractToFile(Path.Combine(FinalDestination, Entry.Name), true);
                    }
                    else
                        using (GZipStream Unzipped = new GZipStream(File.OpenRead(DownloadFile), CompressionMode.Decompress))
                        using (FileStream Output = File.Create(FinalDestination))
                            Unzipped.CopyTo(Output);
                }

                // A cancelled download returns false even though no exception occurred.
                success = true;
                if (CancelFlag)
                {
                    success = false;
                }
            }
            catch (Exception ex)
            {
                // After an exception success stays false; the cancel message below appears only if
                // CancelFlag happens to be set.
                MessageBox.Show(ex.Message, "Download has failed.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                // Whatever was opened is closed here, whether the download succeeded, was
                // cancelled or threw.
                if (httpStream != null)
                {
                    httpStream.Close();
                }
                if (outputStream != null)
                {
                    outputStream.Close();
                }
                if (httpResponse != null)
                {
                    httpResponse.Close();
                }
            }

            if (success)
            {
                // The cursor is reset to the default only when the download succeeded.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(FileName + " successfully downloaded", "Success", MessageBoxButtons.OK);
            }
            else
                if (CancelFlag)
            {
                MessageBox.Show(FileName + " - download cancelled", "Cancelled", MessageBoxButtons.OK);
            }

            return success;

        }
    }
}
