/*
 * Drives ObservationsEditor by opening the sample report, setting controls found by name, and
 * calling its private event handlers by reflection. The editor keeps its report in the static
 * LunarObservations.OccMain and its unsaved flag in the static EditsNotSaved, so the tests check
 * those statics directly. CloseMessageBoxes lets code that opens modal prompts run unattended. One
 * test starts the whole program in a separate process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LunarReport;
using Xunit;

public class EditorTests
{
    /// <summary>
    /// The sample report is looked for beside the test assembly.
    /// </summary>
    internal static readonly string SampleFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SampleReport.xml");

    /// <summary>
    /// Opening a report replaces LunarObservations.OccMain, so the returned report is the shared
    /// one that the editor and the other helpers work on.
    /// </summary>
    internal static OccultationReport Sample()
    {
        ObservationsEditor Editor = new ObservationsEditor();
        Editor.OpenReport(SampleFile);
        return LunarObservations.OccMain;
    }

    static T Find<T>(Form Editor, string Name) where T : Control
    {
        // Searches all nested controls; Single throws when the name matches no control or more
        // than one.
        return (T)Editor.Controls.Find(Name, true).Single();
    }

    static void Click(Form Editor, string Handler)
    {
        // NonPublic with Instance finds the editor's private handlers, which get a null sender and
        // empty event args.
        typeof(ObservationsEditor).GetMethod(Handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .Invoke(Editor, new object[] { null, EventArgs.Empty });
    }

    /// <summary>Closes each message box that opens on this thread, as Cancel would.</summary>
    internal static Timer CloseMessageBoxes()
    {
        // A Windows Forms timer ticks on this thread's message loop, which a modal dialog keeps
        // pumping, so it can close the dialog from inside that loop. ToList copies the forms first
        // because closing a form changes Application.OpenForms. Disposing the returned timer stops
        // it.
        Timer Closer = new Timer();
        Closer.Interval = 300;
        Closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.Close(); };
        Closer.Start();
        return Closer;
    }

    [Fact]
    public void Program_starts_and_keeps_running()
    {
        string Exe = typeof(ObservationsEditor).Assembly.Location;
        // Runs the built assembly under mono as a separate process. The test passes if the process
        // is still running after five seconds, and the process is then killed.
        using (Process Program = Process.Start(new ProcessStartInfo("mono", "\"" + Exe + "\"") { UseShellExecute = false }))
        {
            bool Exited = Program.WaitForExit(5000);
            if (!Exited) Program.Kill();
            Assert.False(Exited);
        }
    }

    [Fact]
    public void Open_shows_the_report_and_Save_writes_it_back()
    {
        ObservationsEditor Editor = new ObservationsEditor();
        Editor.OpenReport(SampleFile);
        Assert.Equal(SampleFile, LunarObservations.CurrentSourceFile);
        Assert.Equal("Sydney Observatory group", Find<TextBox>(Editor, "txtPlace").Text);
        Assert.Equal(2, Find<ListBox>(Editor, "lstSites").Items.Count);
        Assert.Equal(2, Find<ListBox>(Editor, "lstNames").Items.Count);
        Assert.Equal(2, Find<ListBox>(Editor, "lstEvents").Items.Count);
        Assert.Equal(LunarObservations.OccMain.ReportLines(), Find<ListBox>(Editor, "lstReport").Items.Cast<string>());

        Find<TextBox>(Editor, "txtMessage").Text = "Line one\r\nLine two";
        string Copy = Path.GetTempFileName();
        // Pointing CurrentSourceFile at a temporary file makes SaveReport write there and leaves
        // the sample untouched.
        LunarObservations.CurrentSourceFile = Copy;
        Editor.SaveReport();
        Assert.False(ObservationsEditor.EditsNotSaved);
        var Saved = LunarObservations.OccMain.ReportLines();

        // Reopening the copy checks the round trip: the lines match, an unset drive code stays a
        // single space, and the two-line message keeps its line break.
        Editor.OpenReport(Copy);
        Assert.Equal(Saved, LunarObservations.OccMain.ReportLines());
        Assert.Equal(" ", LunarObservations.OccMain.Telescopes[1].DriveType);
        Assert.Equal("Line one\r\nLine two", Find<TextBox>(Editor, "txtMessage").Text);
        File.Delete(Copy);
    }

    [Fact]
    public void Header_edit_reaches_the_report_and_is_unsaved()
    {
        ObservationsEditor Editor = new ObservationsEditor();
        Editor.OpenReport(SampleFile);
        Find<TextBox>(Editor, "txtPlace").Text = "Parkes";
        Assert.Equal("Parkes", LunarObservations.OccMain.Place);
        Assert.True(ObservationsEditor.EditsNotSaved);
        // After the header group's Leave handler runs, the first line of the report list shows the
        // new place.
        Click(Editor, "grpHeader_Leave");
        Assert.Equal("Place: Parkes", Find<ListBox>(Editor, "lstReport").Items[0]);

        // With edits pending the check returns true; the timer closes any prompt it shows, as
        // Cancel would.
        using (CloseMessageBoxes())
            Assert.True(Editor.UnsavedDataNeedsToBeSaved());
        ObservationsEditor.EditsNotSaved = false;
        Assert.False(Editor.UnsavedDataNeedsToBeSaved());
    }

    [Fact]
    public void Header_default_is_set_and_got()
    {
        ObservationsEditor Editor = new ObservationsEditor();
        TextBox Place = Find<TextBox>(Editor, "txtPlace");
        Place.Text = "Siding Spring";
        // Set keeps the place box's text as a default, and Get puts it back after the box has been
        // cleared.
        Click(Editor, "cmdSetPlace_Click");
        Place.Text = "";
        Click(Editor, "cmdGetPlace_Click");
        Assert.Equal("Siding Spring", Place.Text);
    }

    [Fact]
    public void Move_site_down_swaps_and_keeps_the_last_in_place()
    {
        ObservationsEditor Editor = new ObservationsEditor();
        Editor.OpenReport(SampleFile);
        ListBox Sites = Find<ListBox>(Editor, "lstSites");
        Sites.SelectedIndex = 0;
        Click(Editor, "cmdMoveSiteDown_Click");
        Assert.Equal(new[] { "B", "A" }, LunarObservations.OccMain.Telescopes.Select(t => t.TelescopeCodeForEvent));
        Assert.Equal(1, Sites.SelectedIndex);
        Assert.StartsWith("B ", (string)Find<ListBox>(Editor, "lstReport").Items[8]);
        Assert.True(ObservationsEditor.EditsNotSaved);

        // A second click, now on the last site, changes nothing.
        Click(Editor, "cmdMoveSiteDown_Click");
        Assert.Equal(new[] { "B", "A" }, LunarObservations.OccMain.Telescopes.Select(t => t.TelescopeCodeForEvent));
        Assert.Equal(1, Sites.SelectedIndex);
    }

    [Fact]
    public void Settings_dialog_shows_the_program_settings_only()
    {
        LunarReport.Settings Dialog = new LunarReport.Settings();
        Dialog.Show();
        GridItem Top = Dialog.Controls.OfType<PropertyGrid>().Single().SelectedGridItem;
        while (Top.Parent != null) Top = Top.Parent;
        string[] Shown = Top.GridItems.Cast<GridItem>().SelectMany(g => g.GridItems.Cast<GridItem>()).Select(g => g.Label).ToArray();
        Assert.Equal(8, Shown.Length);
        Assert.Contains("EmailAddressServer", Shown);
        Dialog.Dispose();
    }

    [Fact]
    public void Resize_makes_the_lists_taller()
    {
        ObservationsEditor Editor = new ObservationsEditor();
        // The editor's resize handling sets these list heights from the form height; the expected
        // values hold for a height of 1200.
        Editor.Height = 1200;
        Assert.Equal(1094, Find<ListBox>(Editor, "lstReport").Height);
        Assert.Equal(730, Find<ListBox>(Editor, "lstEvents").Height);
    }
}
