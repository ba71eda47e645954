/*
 * Checks the LunarObservations calculation and formatting helpers against fixed values. It also
 * checks VerifyReportData through the ErrorReport window that it opens. Parallel running is turned
 * off because tests share the static report, the application path and the open forms.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using LunarReport;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CalculationTests
{
    [Fact]
    public void JD_from_Date_switches_calendar_in_October_1582()
    {
        Assert.Equal(2451545.0, LunarObservations.JD_from_Date(2000, 1, 1.5));
        // These two days follow one another across the Julian-to-Gregorian calendar change, so
        // their Julian Dates differ by exactly one.
        Assert.Equal(2299160.5, LunarObservations.JD_from_Date(1582, 10, 15));
        Assert.Equal(2299159.5, LunarObservations.JD_from_Date(1582, 10, 4));
    }

    [Fact]
    public void DEGtoDMS_rounds_carries_and_signs()
    {
        // 10.9999999 is 10° 59' 59.99964", whose seconds round to 60.0 and carry into minutes and
        // then degrees, giving 11° 0' 0.0".
        Assert.Equal("  11  0  0.0", LunarObservations.DEGtoDMS(10.9999999, 4, 1, false));
        // A negative angle gets a leading "-", and zero decimals leave no decimal point.
        Assert.Equal("- 33 30  0", LunarObservations.DEGtoDMS(-33.5, 4, 0, false));
        // With the last argument true there is no seconds field, so 151.5 is written as 151
        // degrees and 30.00 minutes.
        Assert.Equal(" 151 30.00", LunarObservations.DEGtoDMS(151.5, 4, 2, true));
    }

    [Fact]
    public void Number_and_text_formats()
    {
        Assert.Equal("  7.", LunarObservations.FormatNumber(7, 3, 0));
        Assert.Equal(" 3.142", LunarObservations.FormatNumber(3.14159, 2, 3));
        Assert.Equal(3, LunarObservations.DecimalPlaces(" 12.500 "));
        Assert.Equal(0, LunarObservations.DecimalPlaces("42"));
        Assert.Equal(-1, LunarObservations.DecimalPlaces("."));
        Assert.Equal("Australian Square", LunarObservations.ProperCase("AUSTRALIAN SQUARE"));
        Assert.Equal("McCarthy-Smith", LunarObservations.ProperCase("MCCARTHY-SMITH"));
    }

    [Fact]
    public void Datum_corrections_follow_Molodensky()
    {
        double dLong, dLat;
        // Datum 0 gives no shift in either direction at this point.
        LunarObservations.GetDatumToWGS84Corrections(0, 2.6, 0.6, 100, out dLong, out dLat);
        Assert.Equal(0, dLong, 9);
        Assert.Equal(0, dLat, 9);

        // ED1950 (a 6378388, f 1/297, shift -87 -98 -121 m) at 45N 0E, height 0: M = 6367587 m,
        // N = 6389135 m. Latitude: (61.52 - 85.56 - 0.85 da term - 90.53 df term) / M = -3.739".
        // Longitude: -98 / (N cos 45) = -4.474".
        LunarObservations.GetDatumToWGS84Corrections(16, 0, Math.PI / 4, 0, out dLong, out dLat);
        Assert.InRange(dLat, -3.744, -3.734);
        Assert.InRange(dLong, -4.479, -4.469);
    }

    static string Verify(OccultationReport Report)
    {
        LunarObservations.OccMain = Report;
        LunarObservations.VerifyReportData(true);
        // Single fails unless exactly one ErrorReport is visible, so any window left open by an
        // earlier check has to be closed first.
        return Application.OpenForms.OfType<ErrorReport>().Single(f => f.Visible).txtErrors.Text;
    }

    [Fact]
    public void Verify_lists_each_bad_line_and_reopens_when_closed()
    {
        OccultationReport Report = EditorTests.Sample();
        // With the second site's aperture set to 20, the sample passes every check.
        Report.Telescopes[1].Aperture = 20;
        Assert.Equal("No errors detected in the current observations", Verify(Report));

        Report.Telescopes[0].TelescopeType = "Z";
        Report.Observers[1].ObserverName = "Brown";
        Report.Events[0].Second = 60;
        Report.Events[1].MethodRecording1 = " ";
        // Closing the first window lets the next check open a new one, which Verify then finds.
        Application.OpenForms.OfType<ErrorReport>().Single().Close();
        string[] Lines = Verify(Report).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
        // Skip(1) leaves out the window's first line; each later line names the item at fault and
        // its problem.
        Assert.Equal(new[] { "Tel A, TelType(Z)", "Obs B, Brown {N. Nnnnnn}",
            "Line 1, Sec(60)", "Line 2, First (left) MethodBox empty" }, Lines.Skip(1));
        Application.OpenForms.OfType<ErrorReport>().Single().Close();
    }
}
