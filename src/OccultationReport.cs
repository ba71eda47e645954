/*
 * Holds one occultation report in memory and turns it into the fixed-column text lines used for
 * display and mailing. OccultationReport owns three ordered lists of sites, observers and events.
 * ReportLines writes the header and then calls ToString on each item in list order. Each item's
 * ToString builds one line from fixed-width pieces, using LunarObservations helpers for numbers,
 * angles and the datum name. Public fields and XmlAttribute markings let XmlSerializer write and
 * read the whole report.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LunarReport
{
    /// <summary>
    /// One report of lunar occultation observations: the header, the sites (telescopes), the
    /// observers and the timed events. A report file is this class written with XmlSerializer.
    /// </summary>
    public class OccultationReport
    {
        /// <summary>
        /// The six header fields become the first six lines of ReportLines, in a different order:
        /// Message comes last.
        /// </summary>
        public string Place = "";
        public string Address = "";
        public string EMail = "";
        public string Message = "";
        public string Representative = "";
        public string Reported = "";

        /// <summary>
        /// ReportLines writes the items in list order, and MoveSiteDown changes only the order of
        /// Telescopes.
        /// </summary>
        public List<ILOCTelescope> Telescopes = new List<ILOCTelescope>();
        public List<ILOCObserver> Observers = new List<ILOCObserver>();
        public List<ILOCEvent> Events = new List<ILOCEvent>();

        /// <summary>
        /// Swaps the site at Index with the one after it. The last site stays where it is.
        /// </summary>
        public void MoveSiteDown(int Index)
        {
            // Valid indexes run from 0 to Count - 2. With two sites, Index 0 swaps them; Index 1
            // (the last site), any negative index and any index past the end return with nothing
            // changed.
            if (Index < 0 | Index >= Telescopes.Count - 1) return;
            ILOCTelescope Site = Telescopes[Index];
            Telescopes[Index] = Telescopes[Index + 1];
            Telescopes[Index + 1] = Site;
        }

        /// <summary>
        /// The report as text: the header, then one line per site, observer and event. The report
        /// list and the email show these same lines.
        /// </summary>
        public List<string> ReportLines()
        {
            // Layout: six header lines, a blank line and the "Sites" heading come first, so the
            // first site is at index 8. The first observer is at 10 + sites, and the first event
            // is at 12 + sites + observers.
            List<string> Lines = new List<string>();
            Lines.Add("Place: " + Place);
            Lines.Add("Address: " + Address);
            Lines.Add("Email: " + EMail);
            Lines.Add("Representative: " + Representative);
            Lines.Add("Reported to: " + Reported);
            Lines.Add("Message: " + Message);
            Lines.Add("");
            Lines.Add("Sites");
            foreach (ILOCTelescope T in Telescopes) Lines.Add(T.ToString());
            Lines.Add("");
            Lines.Add("Observers");
            foreach (ILOCObserver O in Observers) Lines.Add(O.ToString());
            Lines.Add("");
            Lines.Add("Events");
            foreach (ILOCEvent E in Events) Lines.Add(E.ToString());
            return Lines;
        }
    }

    /// <summary>
    /// A site. Codes are one letter; an unset code is a single space. Aperture and focal length
    /// are in cm, the altitude in metres.
    /// </summary>
    public class ILOCTelescope
    {
        [XmlAttribute] public string TelescopeCodeForEvent = " ";
        [XmlAttribute] public string TelescopeType = " ";
        [XmlAttribute] public string MountType = " ";
        [XmlAttribute] public string DriveType = " ";
        /// <summary>
        /// ToString writes this with four integer columns and one decimal, so 20 becomes "  20.0".
        /// </summary>
        [XmlAttribute] public double Aperture;
        [XmlAttribute] public double FocalLength;
        [XmlAttribute] public int LongDeg;
        [XmlAttribute] public int LongMin;
        [XmlAttribute] public double LongSec;
        [XmlAttribute] public int LatDeg;
        [XmlAttribute] public int LatMin;
        [XmlAttribute] public double LatSec;
        [XmlAttribute] public int DatumNumber;
        [XmlAttribute] public int Altitude;
        [XmlAttribute] public string VerticalDatum = " ";

        public override string ToString()
        {
            double X, Y, Z, f, EarthRadius;
            string DatumName;
            LunarObservations.GetDatumParameters(DatumNumber, out X, out Y, out Z, out f, out EarthRadius, out DatumName);
            // Pieces are joined without separators, so each column's place depends on the fixed
            // width of every piece before it. Example: 151° 12' 36" becomes 151 + 12/60 + 36/3600
            // = 151.21, which DEGtoDMS then writes with a four-column degree field and one decimal
            // on the seconds.
            return TelescopeCodeForEvent + " " + TelescopeType + MountType + DriveType +
                LunarObservations.FormatNumber(Aperture, 4, 1) + LunarObservations.FormatNumber(FocalLength, 5, 1) +
                LunarObservations.DEGtoDMS(LongDeg + LongMin / 60.0 + LongSec / 3600.0, 4, 1, false) +
                LunarObservations.DEGtoDMS(LatDeg + LatMin / 60.0 + LatSec / 3600.0, 4, 1, false) +
                String.Format("{0,6}", Altitude) + VerticalDatum + " " + DatumName;
        }
    }

    /// <summary>
    /// One observer, written by ToString as the one-character code, a space, then the name.
    /// </summary>
    public class ILOCObserver
    {
        [XmlAttribute] public string ObserverCodeForEvent = " ";
        [XmlAttribute] public string ObserverName = "";

        public override string ToString()
        {
            return ObserverCodeForEvent + " " + ObserverName;
        }
    }

    /// <summary>
    /// A timed event. One-letter codes are strings; an unset optional code is a single space.
    /// </summary>
    public class ILOCEvent
    {
        [XmlAttribute] public int SeqNumber;
        [XmlAttribute] public int Year;
        [XmlAttribute] public int Month;
        [XmlAttribute] public int Day;
        [XmlAttribute] public int Hour;
        [XmlAttribute] public int Minute;
        [XmlAttribute] public double Second;
        [XmlAttribute] public string StarCat = " ";
        [XmlAttribute] public int StarNumber;
        [XmlAttribute] public string WDS = " ";
        [XmlAttribute] public string OccEvent = " ";
        [XmlAttribute] public string Limb = " ";
        [XmlAttribute] public string GrazeFlag = " ";
        [XmlAttribute] public double PE;
        [XmlAttribute] public string PEApplication = " ";
        [XmlAttribute] public string MethodRecording1 = " ";
        [XmlAttribute] public string MethodRecording2 = " ";
        [XmlAttribute] public string MethodTiming = " ";
        [XmlAttribute] public double Accuracy;
        /// <summary>
        /// Certainty, and the Stability, Transparency and Circumstances values written near the
        /// end, have no padding. The columns after them keep their places only while each value has
        /// one digit.
        /// </summary>
        [XmlAttribute] public int Certainty;
        [XmlAttribute] public double SignalToNoise;
        [XmlAttribute] public string DoubleStarComponent = " ";
        [XmlAttribute] public double Duration;
        [XmlAttribute] public string LightLevel = " ";
        [XmlAttribute] public int Stability;
        [XmlAttribute] public int Transparency;
        [XmlAttribute] public int Circumstances;
        [XmlAttribute] public int Temperature;

        public override string ToString()
        {
            // SeqNumber takes three columns and the date and time fields are right-aligned in
            // widths 4, 2, 2, 2 and 2, so 7 becomes "  7". Second gets three integer columns and
            // two decimals, as "  5.25". Unset one-letter codes stay single spaces, which keeps
            // the later columns in place.
            return String.Format("{0,3} {1,4} {2,2} {3,2} {4,2} {5,2}", SeqNumber, Year, Month, Day, Hour, Minute) +
                LunarObservations.FormatNumber(Second, 3, 2) + " " + StarCat + String.Format("{0,6}", StarNumber) + WDS +
                " " + OccEvent + Limb + GrazeFlag + LunarObservations.FormatNumber(PE, 2, 2) + PEApplication +
                " " + MethodRecording1 + MethodRecording2 + MethodTiming + LunarObservations.FormatNumber(Accuracy, 2, 2) +
                String.Format(" {0}", Certainty) + LunarObservations.FormatNumber(SignalToNoise, 2, 1) + DoubleStarComponent +
                LunarObservations.FormatNumber(Duration, 2, 2) + LightLevel +
                String.Format(" {0}{1}{2}{3,4}", Stability, Transparency, Circumstances, Temperature);
        }
    }
}
