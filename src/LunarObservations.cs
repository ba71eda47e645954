/*
 * Holds shared static state and helper routines for a lunar observation report: a Julian Day
 * calculation, fixed-width text formatting, datum-to-WGS84 coordinate corrections and a checker
 * for report data. GetDatumToWGS84Corrections takes ellipsoid and shift values from
 * GetDatumParameters and turns them into latitude and longitude corrections in arcseconds.
 * VerifyReportData walks the telescope, observer and event lists of the shared OccMain report and
 * collects a text line for each record that fails a format or range check. It shows the result in
 * one ErrorReport window kept in a static field and reused between calls. The formatting helpers
 * pad with String.Format alignment, so values printed one under another line up in columns.
 */
using System;
using System.Collections.Generic;

namespace LunarReport
{
    /// <summary>
    /// Every member is static or constant, so the class works as a shared module; its state lives
    /// in the static fields below and is seen by every caller.
    /// </summary>
    public class LunarObservations
    {
        public const double Radian = 180.0 / Math.PI; // 1 radian expressed in degrees
        public const double twoPi = 2.0 * Math.PI; // Pi times 2

        internal static string CurrentSourceFile = "";
        /// <summary>
        /// OccMain holds the report that VerifyReportData reads through its Telescopes, Observers
        /// and Events lists. Being a static field with an initializer, it exists from the first use
        /// of the class.
        /// </summary>
        internal static OccultationReport OccMain = new OccultationReport();
        internal static OccultationReport OccMerge = new OccultationReport();
        public static string AppPath;
        internal static System.Windows.Forms.HelpNavigator Help_Navigator = System.Windows.Forms.HelpNavigator.KeywordIndex;
        internal static string SearchText = "";
        internal static string EventCodeForIdentification = "";

        /// <summary>
        /// Returns the Julian Day for a calendar date, where day may carry a fraction and midnight
        /// gives a result ending in .5. Dates up to 1582 October 4 are taken as Julian calendar,
        /// later ones as Gregorian. Worked example, 2000 January 1.5: D2 = 81598. The first floor
        /// gives 2481941, and adding the day gives 2481942.5. Adding floor(D2/48) = 1699 and
        /// subtracting 32083.5 gives 2451558. The Gregorian term 16 - 67 + 38 = -13 then gives
        /// 2451545.0.
        /// </summary>
        public static double JD_from_Date(int Year, int Month, double day)
        {
            double D2;
            double JD;

            // D2 counts months from March of year -4800, so March is month 0 of each counted year
            // and February falls last. Adding 4800 keeps D2 positive for any later year, which the
            // floor and remainder steps below rely on.
            D2 = 12.0 * (Year + 4800) + Month - 3.0;
            // D2 % 12 is the month within the March-based year. Dividing by 12 spreads 365 days
            // over twelve months, and the 2·month + 7 term shifts the floor so that each month
            // starts on the right whole day before the day of month is added.
            JD = Math.Floor((2.0 * (D2 % 12.0) + 7.0 + 365.0 * D2) / 12.0) + day;
            // floor(D2/48) adds one leap day every 48 months, that is every four years.
            // Subtracting 32083.5 sets the zero point, and its .5 makes Julian Days begin at noon.
            JD = JD + Math.Floor(D2 / 48.0) - 32083.5;
            // From 1582 October 5 on, floor(D2/1200) removes one leap day per century and
            // floor(D2/4800) restores one every 400 years. The constant 38 aligns the two
            // calendars.
            if (Year > 1582 | (Year == 1582 & Month > 10) | (Year == 1582 & Month == 10 & day > 4))
                JD = JD + Math.Floor(D2 / 4800.0) - Math.Floor(D2 / 1200.0) + 38.0;
            return JD;
        }

        #region StringUtilities

        /// <summary>
        /// The one error window reused by VerifyReportData. It stays null until the first check
        /// that has something to show, and is replaced when showing it fails.
        /// </summary>
        private static ErrorReport Errors;

        /// <summary>
        /// Counts the characters after the first point in the trimmed text. For example, " 12.345 "
        /// gives 3, "12." and "12" give 0, and a lone "." gives -1. Any character counts, so
        /// "1.2e5" gives 3. A null X throws at Trim.
        /// </summary>
        public static int DecimalPlaces(string X)
            // Determines the number of decimal digits past the decimal point
        {
            string X2 = X.Trim();
            int I = X2.IndexOf('.');
            int Length = X2.Length;

            // The lone point is tested first because the general formula would give 0 for it,
            // while -1 marks that no digits are present at all.
            if (X2 == ".") return -1;
            if (I < 0) return 0;
            return Length - I - 1;
        }

        /// <summary>
        /// Formats an angle in degrees as fixed-width text: degrees, whole minutes and seconds with
        /// DecimalLength decimals, or, with MinutesOnly, degrees and decimal minutes. A
        /// DegreesLength outside 2..4 becomes 4, and a DecimalLength above 4 becomes 4, which keeps
        /// the Round index within its five entries. Example: 12.51 with DegreesLength 3,
        /// DecimalLength 1 and MinutesOnly false gives " 12 30 36.0".
        /// </summary>
        public static string DEGtoDMS
            (double Degree, int DegreesLength, int DecimalLength, bool MinutesOnly)
        {
            // Half a unit in the last displayed place of the seconds, or of the minutes with
            // MinutesOnly. Index 0 is half a whole unit, and index 4 is half of 0.0001.
            double[] Round = new double[] { 0.5, 0.05, 0.005, 0.0005, 0.00005 };
            string Dstr;
            double WholeMinutes = 0.0;

            if (DegreesLength < 2 | DegreesLength > 4) DegreesLength = 4;
            if (DecimalLength > 4) DecimalLength = 4;
            double Degree2, Minutes, Degrees, Seconds;
            Degree2 = Math.Abs(Degree);
            double Divisor = 1.0;
            if (!MinutesOnly) Divisor = 60.0;
            // The half unit is added to the angle itself before it is split, so a value that would
            // round up to 60 carries into the minutes and degrees. Divisor converts it into
            // degrees, dividing by 3600 for seconds or by 60 for minutes.
            Degree2 += Round[DecimalLength] / 60.0 / Divisor;
            Degrees = Math.Floor(Degree2);
            Minutes = (Degree2 - Degrees) * 60.0;
            if (!MinutesOnly)
            {
                WholeMinutes = Math.Floor(Minutes);
                // The half unit added above is taken back off, leaving the true seconds for
                // String.Format to round. Example, 12.51 with DecimalLength 1: the minutes are
                // 30.60083, and the seconds are 36.05 - 0.05 = 36.0.
                Seconds = (Minutes - WholeMinutes) * 60.0 - Round[DecimalLength];
            }
            else Seconds = Minutes - Round[DecimalLength] + 0.0000000001;

            // Degrees is a whole number here, so the text is digits only, right-aligned in
            // DegreesLength characters.
            Dstr = Convert.ToString(Degrees).PadLeft(DegreesLength);
            // The sign comes from the original Degree, so -0.5 still shows a minus even though its
            // whole degrees are 0. The first padding character is replaced, putting the minus at
            // the left edge of the field: -5.25 with DegreesLength 3 gives "- 5".
            if (Degree < 0) Dstr = Dstr.Remove(0, 1).Insert(0, "-");

            if (!MinutesOnly) Dstr += String.Format("{0,3:F0}", WholeMinutes);

            // With one or more decimals the field width is DecimalLength + 4: a space, two digits,
            // the point and the decimals. With none it is three characters, the same as the
            // minutes field.
            switch (DecimalLength)
            {
                case 0: Dstr += String.Format("{0,3:F0}", Seconds); break;
                case 1: Dstr += String.Format("{0,5:F1}", Seconds); break;
                case 2: Dstr += String.Format("{0,6:F2}", Seconds); break;
                case 3: Dstr += String.Format("{0,7:F3}", Seconds); break;
                case 4: Dstr += String.Format("{0,8:F4}", Seconds); break;
                default: Dstr += String.Format("{0,6:F2}", Seconds); break;
            }

            return Dstr;

        }

        /// <summary>
        /// Right-aligns Number in LeadingDigits + DecimalPlaces + 1 characters, the extra one being
        /// the decimal point. With DecimalPlaces 0 the value is padded to LeadingDigits and a
        /// literal point is appended, so the total is still LeadingDigits + 1: 42 with (3, 0) gives
        /// " 42.". F formatting gives an integer zero decimals, so 7 with (2, 1) gives " 7.0".
        /// Alignment never truncates, so a longer number widens the field.
        /// </summary>
        public static string FormatNumber
            (int Number, int LeadingDigits, int DecimalPlaces)
        {
            int Width = LeadingDigits + DecimalPlaces + 1;
            if (DecimalPlaces == 0)
                return String.Format("{0," + LeadingDigits.ToString() + ":F0}.", Number);
            else return String.Format("{0," + Width.ToString() + ":F" + DecimalPlaces.ToString()
                + "}", Number);
        }
        /// <summary>
        /// Same layout as the integer overload, with F rounding the double to DecimalPlaces. For
        /// example, 3.14159 with (3, 2) gives "  3.14", and 9.87 with (2, 0) carries into the
        /// leading digits as "10.".
        /// </summary>
        public static string FormatNumber
            (double Number, int LeadingDigits, int DecimalPlaces)
        {
            int Width = LeadingDigits + DecimalPlaces + 1;
            if (DecimalPlaces == 0)
                return String.Format("{0," + LeadingDigits.ToString() + ":F0}.", Number);
            else return String.Format("{0," + Width.ToString() + ":F" + DecimalPlaces.ToString()
                + "}", Number);
        }
        /// <summary>
        /// Float overload with the same width rule, so callers can pass any of the three numeric
        /// types without a cast.
        /// </summary>
        public static string FormatNumber
            (float Number, int LeadingDigits, int DecimalPlaces)
        {
            int Width = LeadingDigits + DecimalPlaces + 1;
            if (DecimalPlaces == 0)
                return String.Format("{0," + LeadingDigits.ToString() + ":F0}.", Number);
            else return String.Format("{0," + Width.ToString() + ":F" + DecimalPlaces.ToString()
                + "}", Number);
        }

        public static string ProperCase(string X)
            // Converts a word or multiword string so that initial letters are capitalized. For example "AUSTRALIAN SQUARE"
            // becomes "Australian Square", and "M°CARTHY-SMITH" becomes "M°Carthy-Smith".
        {
            int IX;
            int Length = X.Length;
            // Empty input returns at once, which also keeps the Substring(0, 1) below from
            // throwing.
            if (Length < 1) return "";
            string X2, T;
            string Delimiters = " .,-'([";
            bool NextCap = false;

            // The first character is copied as given, neither raised nor lowered, so "aBC" becomes
            // "abc".
            X2 = X.Substring(0, 1);
            for (int I = 1; I < Length; I++)
            {
                T = X.Substring(I, 1);
                if (NextCap) X2 += T.ToUpper();
                else X2 += T.ToLower();

                // The case of each character follows the one just read. After a space, point,
                // comma, hyphen, apostrophe or opening bracket the next character is raised;
                // otherwise it is lowered. So "O'NEIL" gives "O'Neil".
                NextCap = (Delimiters.Contains(T));
            }

            // Only the first "Mc" is handled. The test IX < Length - 3 requires at least two
            // characters after it, so the raised letter is never the last one. "MCCARTHY", already
            // lowered to "Mccarthy", becomes "McCarthy", while "Mcx" is left alone.
            IX = X2.IndexOf("Mc");       // Special handling of Mc ... and Mac....
            if (IX >= 0 & IX < Length - 3) X2 = X2.Substring(0, IX + 2) + X2.Substring(IX + 2, 1).ToUpper()
                + X2.Substring(IX + 3);

            // The same rule applies to the first "Mac", again needing two characters after it, so
            // "MACDONALD" becomes "MacDonald". The match is by letters alone, so any word starting
            // with "Mac" gets its fourth letter raised.
            IX = X2.IndexOf("Mac");
            if (IX >= 0 & IX < Length - 4) X2 = X2.Substring(0, IX + 3) + X2.Substring(IX + 3, 1).ToUpper()
                + X2.Substring(IX + 4);

            return X2;

        }

        #endregion

        #region DatumCorrections

        /// <summary>
        /// Longitude and Latitude are in radians, since they go straight into Math.Sin and
        /// Math.Cos. When the datum has the WGS84 ellipsoid and zero shift, every term is 0 and
        /// both corrections are 0. Example, code 29 at latitude 0, longitude 0 and altitude 0: the
        /// 176 m Z shift over a meridian radius of about 6335000 m gives about 5.7 arcsec of
        /// latitude. The 160 m Y shift over 6378206.4 m gives about 5.2 arcsec of longitude.
        /// </summary>
        public static void GetDatumToWGS84Corrections(int DatumFlag, double Longitude,
            double Latitude, double Altitude_metres,
            out double DLongitude_arcsec, out double DLatitude_arcsec)
        // On entry DatumFlag, Longitude, Latitude, and Altitude_metres must be defined.
        // On exit DLongitude_arcsec, DLatitude_arcsec are the corrections that must be applied
        // to coordinates in the given datum to get coordinates in the WGS84 datum.
        {
            double f, EarthRadius, X, Y, Z;
            double MeridianRadius, LatitudeShift_metres;
            double RadiusDifference, OneMinusFlattening, SinCosLatitude;
            double Eccentricity;
            string DatumName;

            // f and EarthRadius are the datum ellipsoid's flattening and equatorial radius. X, Y
            // and Z are axis shifts in metres, applied in the sense the formulas below use them.
            GetDatumParameters(DatumFlag, out X, out Y, out Z, out f, out EarthRadius, out DatumName);

            double FlatteningDifference, PrimeVerticalRadius;
            // The WGS84 flattening (1/298.257223563) minus the datum flattening. RadiusDifference
            // below is the difference in equatorial radius in the same sense.
            FlatteningDifference = 0.0033528106647474805 - f;
            // The first eccentricity e, not e squared, so it is multiplied by itself below.
            Eccentricity = Math.Sqrt(2.0 * f - f * f);


            RadiusDifference = 6378137 - EarthRadius;
            OneMinusFlattening = 1 - f;
            // sin φ·cos φ multiplies both ellipsoid-change terms, so at the equator only the Z
            // shift moves latitude.
            SinCosLatitude = Math.Sin(Latitude) * Math.Cos(Latitude);
            // MeridianRadius is M = a(1-e²)/(1-e²sin²φ)^1.5. PrimeVerticalRadius is the
            // prime-vertical radius N = a/(1-e²sin²φ)^0.5.
            MeridianRadius = EarthRadius * (1.0 - Eccentricity * Eccentricity);
            MeridianRadius = MeridianRadius
                / Math.Pow(1.0 - Eccentricity * Math.Sin(Latitude) * Eccentricity * Math.Sin(Latitude), 1.5);
            PrimeVerticalRadius = EarthRadius
                / Math.Pow(1.0 - Eccentricity * Math.Sin(Latitude) * Eccentricity * Math.Sin(Latitude), 0.5);
            // North shift in metres: the three axis shifts projected onto the local north
            // direction, plus the change from the datum ellipsoid to the WGS84 ellipsoid. A datum
            // with zero X, Y and Z but a different ellipsoid still gets a latitude correction from
            // the last two terms, except at the equator.
            LatitudeShift_metres = (-X * Math.Sin(Latitude) * Math.Cos(Longitude)
                - Y * Math.Sin(Latitude) * Math.Sin(Longitude) + Z * Math.Cos(Latitude)
                + RadiusDifference * PrimeVerticalRadius * Eccentricity * Eccentricity * SinCosLatitude / EarthRadius
                + FlatteningDifference * (MeridianRadius / OneMinusFlattening + PrimeVerticalRadius * OneMinusFlattening)
                * SinCosLatitude);
            // Metres divided by the meridian radius plus height give radians, and dividing by the
            // radian size of an arcsecond turns them into arcseconds.
            DLatitude_arcsec = LatitudeShift_metres / (MeridianRadius + Altitude_metres)
                / (0.0000048481);       // 1 arcsec in radians

            // The east shift in metres, divided by the radius of the latitude circle (N + h)·cos
            // φ, gives the longitude change. At latitude ±π/2 the cosine is 0 and the result is
            // not finite, so the input must lie away from the poles.
            DLongitude_arcsec = (-X * Math.Sin(Longitude) + Y * Math.Cos(Longitude))
                / (PrimeVerticalRadius + Altitude_metres) / Math.Cos(Latitude)
                / (0.0000048481);       // 1 arcsec in radians

        }

        /// <summary>
        /// Maps a datum code to its ellipsoid (flattening f and equatorial radius in metres), its
        /// X, Y, Z shift in metres and a display name. Every case assigns all six outputs, as C#
        /// requires for out parameters before return.
        /// </summary>
        public static void GetDatumParameters(int DatumFlag, out double X,
            out double Y, out double Z, out double f, out double EarthRadius, out string DatumName)
        {
            switch (DatumFlag)
            {
                // Codes 0, 10, 80, 82 and 84 to 91 all carry the WGS84 ellipsoid with zero shift,
                // as does the default, so they give no correction.
                case 0: f = 0.0033528106647474805;
                    EarthRadius = 6378137;
                    X = 0; Y = 0; Z = 0; DatumName = "WGS84"; break;
                case 10: f = 0.0033528106647474805;   // Appears same as WGS84
                    EarthRadius = 6378137;
                    X = 0; Y = 0; Z = 0; DatumName = "WGS84 - GoogleEarth"; break;
                case 12: f = 1.0 / 297.0;
                    EarthRadius = 6378388;
                    X = 0; Y = 0; Z = 0;
                    DatumName = "Christmas Isl Astro 1967"; break;
                case 13: f = 1.0 / 297.0;
                    EarthRadius = 6378388;
                    X = -134; Y = 229; Z = -29;
                    DatumName = "Chua Astro (Brazil)"; break;
                case 14: f = 1.0 / 297.0;
                    EarthRadius = 6378388;
                    X = -206; Y = 172; Z = -6;
                    DatumName = "Corrego Alegre (Brazil)"; break;
                case 15: f = 1.0 / 297.0;
                    EarthRadius = 6378388;
                    X = 211; Y = 147; Z = 111;
                    DatumName = "Easter Island Astro 1967"; break;
                case 16: f = 1.0 / 297.0;
                    EarthRadius = 6378388;
                    X = -87; Y = -98; Z = -121;
                    DatumName = "ED/ED1950/ED1979"; break;
                case 17: f = 1.0 / 297.0;
                    EarthRadius = 6378388;
                    X = -104; Y = 167; Z = -38;
                    DatumName = "Graciosa Island (Azores)"; break;
                case 18: f = 1.0 / 297.0;
                    EarthRadius = 6378388;
                    X = 230; Y = -199; Z = -752;
                    DatumName = "Gizo, Provisional DOS"; break;
                case 19: f = 0.0033900753040885176;
                    EarthRadius = 6378206.4;
                    X = -100; Y = -248; Z = 259;
                    DatumName = "Guam"; break;
                case 20: f = 1.0 / 297.0;
                    EarthRadius = 6378388;
                    X = 0; Y = 0; Z = 0;
                    DatumName = "Heard Astro 1969"; break;
                case 21: f = 0.0033900753040885176;
                    EarthRadius = 6378206.4;
                    X = 0; Y = 0; Z = 0;
                    DatumName = "Iben Astro, Navy 1947 (Truk)"; break;
                case 22: f = 0.003324449296662885;
                    EarthRadius = 6377276.345;
                    X = 295; Y = 736; Z = 257;
                    DatumName = "Indian"; break;
                case 23: f = 0.0033900753040885176;
                    EarthRadius = 6378206.4;
                    X = 0; Y = 0; Z = 0;
                    DatumName = "Isla Socorro Astro"; break;
                case 24: f = 1.0 / 297.0;
                    EarthRadius = 6378388;
                    X = 189; Y = -79; Z = -202;
                    DatumName = "Johnston Island 1961"; break;
                case 25: f = 1.0 / 297.0;
                    EarthRadius = 6378388;
                    X = 647; Y = 1777; Z = 1124;
                    DatumName = "Kusaie Astro 1962, 1965"; break;
                case 26: f = 0.0033900753040885176;
                    EarthRadius = 6378206.4;
                    X = -133; Y = -77; Z = -51;
                    DatumName = "Luzon 1911 (Philippines)"; break;
                case 27: f = 1.0 / 297.0;
                    EarthRadius = 6378388;
                    X = 403; Y = -81; Z = 277;
                    DatumName = "Midway Astro 1961"; break;
                case 28: f = 1.0 / 297.0;
                    EarthRadius = 6378388;
                    X = 84; Y = -22; Z = 209;
                    DatumName = "New Zealand 1949"; break;
                case 29: f = 0.0033900753040885176;
                    EarthRadius = 6378206.4;
                    X = -8; Y = 160; Z = 176;
                    DatumName = "NAD27/NAD1927"; break;
                case 30: f = 0.0033900753040885176;
                    EarthRadius = 6378206.4;
                    X = -2; Y = 151; Z = 181;
                    DatumName = "Cape Canaveral"; break;
                case 31: f = 0.0033900753040885176;
                    EarthRadius = 6378206.4;
                    X = -2; Y = 151; Z = 181;
                    DatumName = "White Sands*"; break;
                case 32: f = 0.003342773182174806;
                    EarthRadius = 6377397.155;
                    X = 0; Y = 0; Z = 0;
                    DatumName = "Old Bavarian*"; break;
                case 33: f = 0.0033900753040885176;
                    EarthRadius = 6378206.4;
                    X = 61; Y = -285; Z = -181;
                    DatumName = "Old Hawaiian"; break;
                case 34: f = 0.0033408506414970775;
                    EarthRadius = 6377563.396;
                    X = 375; Y = -111; Z = 431;
                    DatumName = "ORDN1936/GB1936"; break;
                case 35: f = 1.0 / 297.0;
                    EarthRadius = 6378388;
                    X = -307; Y = -92; Z = 127;
                    DatumName = "Pico de las Nieves (Canaries)"; break;
                case 36: f = 1.0 / 297.0;
                    EarthRadius = 6378388;
                    X = 185; Y = 165; Z = 42;
                    DatumName = "Pitcairn Island Astro"; break;
                case 37: f = 0.003342773182174806;
                    EarthRadius = 6377397.155;
                    X = -591; Y = -81; Z = -396;
                    DatumName = "Potsdam"; break;
                case 38: f = 1.0 / 297.0;
                    EarthRadius = 6378388;
                    X = -288; Y = 175; Z = -376;
                    DatumName = "Provisional South American 1956"; break;
                case 39: f = 1.0 / 297.0;
                    EarthRadius = 6378388;
                    X = 16; Y = 196; Z = 93;
                    DatumName = "Provisional South Chile 1963"; break;
                case 40: f = 0.003352329869259135;
                    EarthRadius = 6378245.0;
                    X = 28; Y = -130; Z = -95;
                    DatumName = "Pulkovo 1942"; break;
                case 41: f = 0.003352891869237217;
                    EarthRadius = 6378160;
                    X = -57; Y = 1; Z = -41;
                    DatumName = "SAM1969/SA69"; break;
                case 42: f = 0.003407561378699334;
                    EarthRadius = 6378249.145;
                    X = 41; Y = -220; Z = -134;
                    DatumName = "Southeast Island (Mahe)"; break;
                case 43: f = 1.0 / 297.0;
                    EarthRadius = 6378388;
                    X = -794; Y = 119; Z = -298;
                    DatumName = "South Georgia Astro"; break;
                case 44: f = 1.0 / 297.0;
                    EarthRadius = 6378388;
                    X = 0; Y = 0; Z = 0;
                    DatumName = "Swallow Islands (Solomons)"; break;
                case 45: f = 1.0 / 297.0;
                    EarthRadius = 6378388;
                    X = -189; Y = -242; Z = -91;
                    DatumName = "Tananarive"; break;
                case 46: f = 0.003342773182174806;
                    EarthRadius = 6377397.155;
                    X = -148; Y = 507; Z = 685;
                    DatumName = "Tokyo/TD"; break;
                case 47: f = 1.0 / 297.0;
                    EarthRadius = 6378388;
                    X = -632; Y = 438; Z = -609;
                    DatumName = "Tristan Astro 1968"; break;
                case 48: f = 0.003407561378699334;
                    EarthRadius = 6378249.145;
                    X = 51; Y = 391; Z = -36;
                    DatumName = "Viti Levu 1916 (Fiji)"; break;
                case 49: f = 1.0 / 297.0;
                    EarthRadius = 6378388;
                    X = 276; Y = -57; Z = 149;
                    DatumName = "Wake island Astro 1952"; break;
                case 50: f = 0.003407561378699334;
                    EarthRadius = 6378249.145;
                    X = 0; Y = 0; Z = 0;   // Not yet found
                    DatumName = "Yof Astro 1967 (Dakar)*"; break;
                case 51: f = 1.0 / 297.0;
                    EarthRadius = 6378388;
                    X = -104; Y = -129; Z = 239;
                    DatumName = "Palmer Astro 1969 (Antarctica)"; break;
                case 52: f = 1.0 / 297.0;
                    EarthRadius = 6378388;
                    X = -127; Y = -769; Z = 472;
                    DatumName = "Efate (New Hebrides)"; break;
                case 53: f = 1.0 / 297.0;
                    EarthRadius = 6378388;
                    X = 124; Y = -234; Z = -25;
                    DatumName = "Marcus Island 1965"; break;
                case 54: f = 1.0 / 297.0;
                    EarthRadius = 6378388;
                    X = 298; Y = -304; Z = -375;
                    DatumName = "Canton Astro 1966"; break;
                case 56: f = 1.0 / 297.0;
                    EarthRadius = 6378388;
                    X = 0; Y = 0; Z = 0;
                    DatumName = "Yap Island*"; break;
                case 58: f = 1.0 / 297.0;
                    EarthRadius = 6378388;
                    X = -288; Y = 175; Z = -376;
                    DatumName = "Kourou (French Guiana)"; break;
                case 59: f = 0.0033408506414970775;
                    EarthRadius = 6377563.396;
                    X = 0; Y = 0; Z = 0;
                    DatumName = "Ordnance Survay of Great Britain 1970 *"; break;
                case 60: f = 1.0 / 297.0;
                    EarthRadius = 6378388;
                    X = 164; Y = 138; Z = -189;
                    DatumName = "Qornoq (Greenland)"; break;
                case 61: f = 0.003407561378699334;
                    EarthRadius = 6378249.145;
                    X = -166; Y = -15; Z = 204;
                    DatumName = "Adindan (Ethiopia)"; break;
                case 62: f = 0.0033900753040885176;
                    EarthRadius = 6378206.4;
                    X = -115; Y = 118; Z = 426;
                    DatumName = "American Samoa 1962"; break;
                case 63: f = 0.003407561378699334;
                    EarthRadius = 6378249.145;
                    X = -136; Y = -108; Z = -292;
                    DatumName = "Arc-Cape/Cape (South Africa)"; break;
                case 64: f = 1.0 / 297.0;
                    EarthRadius = 6378388;
                    X = -148; Y = 136; Z = 90;
                    DatumName = "Campo Inchauspe (Argentine)"; break;
                case 65: f = 1.0 / 297.0;
                    EarthRadius = 6378388;
                    X = -205; Y = 107; Z = 53;
                    DatumName = "Ascension Island 1958"; break;
                case 66: f = 0.003352891869237217;
                    EarthRadius = 6378160;
                    X = -133; Y = -48; Z = 148;
                    DatumName = "Australian Geodetic/AU1966"; break;
                case 67: f = 0.0033900753040885176;
                    EarthRadius = 6378206.4;
                    X = -73; Y = -213; Z = 296;
                    DatumName = "Bermuda 1957"; break;
                case 68: f = 0.003342773182174806;
                    EarthRadius = 6377397.155;
                    X = 0; Y = 0; Z = 0;  // Not found
                    DatumName = "Berne 1898*"; break;
                case 69: f = 1.0 / 297.0;
                    EarthRadius = 6378388;
                    X = 0; Y = 0; Z = 0;  // Not found
                    DatumName = "Betio Island 1966*"; break;
                case 70: f = 1.0 / 297.0;
                    EarthRadius = 6378388;
                    X = -104; Y = -129; Z = 239;
                    DatumName = "Camp Area Astro 1961-62 USGS"; break;
                case 71: f = 0.003342773182174806;
                    EarthRadius = 6377397.155;
                    X = -377; Y = 681; Z = -50;
                    DatumName = "Batavia (Java)"; break;
                case 72: f = 1.0 / 297.0;
                    EarthRadius = 6378388;
                    X = -103; Y = -106; Z = -141;
                    DatumName = "Palestine (Israel, Jordan)"; break;
                case 73: f = 0.003342773182174806;
                    EarthRadius = 6377397.155;
                    X = 682; Y = -203; Z = 480;
                    DatumName = "Hermannskogel (Austria, Czech, Yugoslavia)"; break;
                case 74: f = 0.003324449296662885;
                    EarthRadius = 6377276.345;
                    X = -97; Y = 787; Z = 86;
                    DatumName = "Kandawala (Sri Lanka)"; break;
                case 80: f = 0.0033528106647474805;    // ETRS89 is compatible with WGS84
                    EarthRadius = 6378137;
                    X = 0; Y = 0; Z = 0; DatumName = "ETRS89 (European Terrestial Reference System)"; break;
                case 81: f = 0.0033900753040885176;
                    EarthRadius = 6378206.4;
                    X = 0; Y = 0; Z = 0; DatumName = "Amersfoort 1885 (Netherlands)"; break;
                case 82: f = 0.0033528106647474805;    // NAD83 is compatible with WGS84
                    EarthRadius = 6378137;
                    X = 0; Y = 0; Z = 0; DatumName = "NAD83/NAD1983"; break;
                case 84: f = 0.0033528106647474805;
                    EarthRadius = 6378137;
                    X = 0; Y = 0; Z = 0; DatumName = "WGS84"; break;
                case 85:    // JGD2000 is the post 2003 Japan datum (datum #2 post 2011) - same PM as WGS84, PE probably 
                    f = 0.0033528106647474805;    // 100 metres more, but this is not significant.
                    EarthRadius = 6378137;
                    X = 0; Y = 0; Z = 0; DatumName = "JGD2000"; break;
                case 86: f = 0.0033528106647474805;    // GDA94 is compatible with WGS84
                    EarthRadius = 6378137;
                    X = 0; Y = 0; Z = 0; DatumName = "GDA94"; break;
                case 87: f = 0.0033528106647474805;    // NZGD2000 is compatible with WGS84
                    EarthRadius = 6378137;
                    X = 0; Y = 0; Z = 0; DatumName = "NZGD2000"; break;
                case 88: f = 0.0033528106647474805;
                    EarthRadius = 6378137;
                    X = 0; Y = 0; Z = 0; DatumName = "NGRF2000"; break;
                case 89: f = 0.0033528106647474805;
                    EarthRadius = 6378137;
                    X = 0; Y = 0; Z = 0; DatumName = "KDG2000"; break;
                case 90: f = 0.0033528106647474805;
                    EarthRadius = 6378137;
                    X = 0; Y = 0; Z = 0; DatumName = "Hartebeesthoek94"; break;
                case 91: f = 0.0033528106647474805;
                    EarthRadius = 6378137;
                    X = 0; Y = 0; Z = 0; DatumName = "TWD94"; break;
                // Any code with no case of its own lands here, for example 1 to 9, 11, 55, 57, 75
                // to 79, 83, anything above 91 and any negative code. It gets the WGS84 ellipsoid
                // and no shift, so it yields zero correction.
                default: f = 0.0033528106647474805;
                    EarthRadius = 6378137;
                    X = 0; Y = 0; Z = 0; DatumName = "No datum"; break;
            }
        }

        #endregion

        #region ReportErrors

        /// <summary>
        /// Checks every telescope, then every observer, then every event in OccMain. It builds
        /// Error with one line for each record that has problems, listing them in check order as ",
        /// Name(value)". Example: a telescope with Mount "X" and Aperture 250 yields "Tel "
        /// followed by its code, then ", Mount(X), Aperture(250)".
        /// </summary>
        internal static void VerifyReportData(bool ShowIfNoErrors)
            // Checks the current observation report for data format and range problems.
        {
            string Error = "";
            string StrError = "";
            int I, J, K;

            for (I = 0; I < LunarObservations.OccMain.Telescopes.Count; I++)
            {
                StrError = "";
                // Single-letter fields are checked by looking the value up in a string of allowed
                // letters, where a leading space allows a blank. String.Contains is true for an
                // empty value, so an empty field passes too.
                if (!" RNCO".Contains(LunarObservations.OccMain.Telescopes[I].TelescopeType))
                    StrError += ", TelType(" + LunarObservations.OccMain.Telescopes[I].TelescopeType + ")";
                if (!" EA".Contains(LunarObservations.OccMain.Telescopes[I].MountType))
                    StrError += ", Mount(" + LunarObservations.OccMain.Telescopes[I].MountType + ")";
                if (!" DM".Contains(LunarObservations.OccMain.Telescopes[I].DriveType))
                    StrError += ", Drive(" + LunarObservations.OccMain.Telescopes[I].DriveType + ")";
                if (LunarObservations.OccMain.Telescopes[I].Aperture < 0 |
                    LunarObservations.OccMain.Telescopes[I].Aperture > 190)
                    StrError += ", Aperture(" + LunarObservations.OccMain.Telescopes[I].Aperture.ToString() + ")";
                if (LunarObservations.OccMain.Telescopes[I].FocalLength < 0 |
                    LunarObservations.OccMain.Telescopes[I].FocalLength > 800)
                    StrError += ", FL(" + LunarObservations.OccMain.Telescopes[I].FocalLength.ToString() + ")";
                // Angle parts must be non-negative. Minutes stop at 59, and seconds must be below
                // 60.
                if (LunarObservations.OccMain.Telescopes[I].LongDeg < 0 |
                    LunarObservations.OccMain.Telescopes[I].LongDeg > 180)
                    StrError += ", LongDeg(" + LunarObservations.OccMain.Telescopes[I].LongDeg.ToString() + ")";
                if (LunarObservations.OccMain.Telescopes[I].LongMin < 0 |
                    LunarObservations.OccMain.Telescopes[I].LongMin > 59)
                    StrError += ", LongMin(" + LunarObservations.OccMain.Telescopes[I].LongMin.ToString() + ")";
                if (LunarObservations.OccMain.Telescopes[I].LongSec < 0 |
                    LunarObservations.OccMain.Telescopes[I].LongSec >= 60)
                    StrError += ", LongSec(" + LunarObservations.OccMain.Telescopes[I].LongSec.ToString() + ")";
                if (LunarObservations.OccMain.Telescopes[I].LatDeg < 0 |
                    LunarObservations.OccMain.Telescopes[I].LatDeg > 180)
                    StrError += ", LatDeg(" + LunarObservations.OccMain.Telescopes[I].LatDeg.ToString() + ")";
                if (LunarObservations.OccMain.Telescopes[I].LatMin < 0 |
                    LunarObservations.OccMain.Telescopes[I].LatMin > 59)
                    StrError += ", LatMin(" + LunarObservations.OccMain.Telescopes[I].LatMin.ToString() + ")";
                if (LunarObservations.OccMain.Telescopes[I].LatSec < 0 |
                    LunarObservations.OccMain.Telescopes[I].LatSec >= 60)
                    StrError += ", LatSec(" + LunarObservations.OccMain.Telescopes[I].LatSec.ToString() + ")";
                if (LunarObservations.OccMain.Telescopes[I].DatumNumber < 0)
                    StrError += ", HorDatum(" + LunarObservations.OccMain.Telescopes[I].DatumNumber.ToString() + ")";
                // Altitude is accepted from -200 to 5000 inclusive. VerticalDatum must be E or M;
                // unlike the fields above, a space is not accepted.
                if (LunarObservations.OccMain.Telescopes[I].Altitude < -200 |
                    LunarObservations.OccMain.Telescopes[I].Altitude > 5000)
                    StrError += ", Altitude(" + LunarObservations.OccMain.Telescopes[I].Altitude.ToString() + ")";
                if (!"EM".Contains(LunarObservations.OccMain.Telescopes[I].VerticalDatum))
                    StrError += ", VerDatum(" + LunarObservations.OccMain.Telescopes[I].VerticalDatum + ")";
                // A telescope line appears only when at least one check failed. StrError is
                // cleared at the top of each pass, so problems never carry over to the next
                // record.
                if (StrError.Length > 0) Error += "Tel " + LunarObservations.OccMain.Telescopes[I].TelescopeCodeForEvent + StrError + "\r\n";

            }

            for (J = 0; J < LunarObservations.OccMain.Observers.Count; J++)
            {
                StrError = "";
                // A name must start with one character, a point and a space, as in "J. Smith".
                // Names shorter than 3 characters fail without reaching Substring, because ||
                // stops at the first true test. A failure is reported with the expected pattern,
                // for example ", John Smith {N. Nnnnnn}".
                if (LunarObservations.OccMain.Observers[J].ObserverName.Length < 3 ||
                    LunarObservations.OccMain.Observers[J].ObserverName.Substring(1, 2) != ". ")
                    Error += "Obs " + LunarObservations.OccMain.Observers[J].ObserverCodeForEvent
                        + ", " + LunarObservations.OccMain.Observers[J].ObserverName.Trim() + " {N. Nnnnnn}" + "\r\n";

            }


            for (K = 0; K < LunarObservations.OccMain.Events.Count; K++)
            {
                StrError = "";
                if (LunarObservations.OccMain.Events[K].Year < 1623 |
                    LunarObservations.OccMain.Events[K].Year > 2100)
                    StrError += ", Year(" + LunarObservations.OccMain.Events[K].Year.ToString() + ")";
                if (LunarObservations.OccMain.Events[K].Month < 1 |
                    LunarObservations.OccMain.Events[K].Month > 12)
                    StrError += ", Month(" + LunarObservations.OccMain.Events[K].Month.ToString() + ")";
                if (LunarObservations.OccMain.Events[K].Day < 1 |
                    LunarObservations.OccMain.Events[K].Day > 31)
                    StrError += ", Day(" + LunarObservations.OccMain.Events[K].Day.ToString() + ")";
                if (LunarObservations.OccMain.Events[K].Hour < 0 |
                    LunarObservations.OccMain.Events[K].Hour > 23)
                    StrError += ", Hr(" + LunarObservations.OccMain.Events[K].Hour.ToString() + ")";
                if (LunarObservations.OccMain.Events[K].Minute < 0 |
                    LunarObservations.OccMain.Events[K].Minute > 59)
                    StrError += ", Min(" + LunarObservations.OccMain.Events[K].Minute.ToString() + ")";
                if (LunarObservations.OccMain.Events[K].Second < 0 |
                    LunarObservations.OccMain.Events[K].Second >= 60)
                    StrError += ", Sec(" + LunarObservations.OccMain.Events[K].Second.ToString() + ")";
                // The catalogue letter decides which number range applies: R needs 0 to 3539, S
                // needs 57982 to 210562, and X needs 0 to 244437. A, P and U get no number check.
                // An unknown letter is reported, and then no number check runs. Example: StarCat
                // "S" with StarNumber 12345 adds ", SAO(12345)".
                if (!"RSXAPU".Contains(LunarObservations.OccMain.Events[K].StarCat))
                    StrError += ", StarCat(" + LunarObservations.OccMain.Events[K].StarCat + ")";
                else if (LunarObservations.OccMain.Events[K].StarCat == "R")
                {
                    if (LunarObservations.OccMain.Events[K].StarNumber < 0 |
                        LunarObservations.OccMain.Events[K].StarNumber > 3539) StrError
                        += ", ZC(" + LunarObservations.OccMain.Events[K].StarNumber.ToString() + ")";
                }
                else if (LunarObservations.OccMain.Events[K].StarCat == "S")
                {
                    if (LunarObservations.OccMain.Events[K].StarNumber < 57982 |
                        LunarObservations.OccMain.Events[K].StarNumber >= 210563) StrError
                        += ", SAO(" + LunarObservations.OccMain.Events[K].StarNumber.ToString() + ")";
                }
                else if (LunarObservations.OccMain.Events[K].StarCat == "X" &&
                    LunarObservations.OccMain.Events[K].StarNumber < 0 |
                    LunarObservations.OccMain.Events[K].StarNumber > 244437) StrError
                    += ", XZ(" + LunarObservations.OccMain.Events[K].StarNumber.ToString() + ")";
                // WDS must be a blank or an ASCII letter of either case.
                if (!(" ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz".Contains(
                    LunarObservations.OccMain.Events[K].WDS)))
                    StrError += ", WDS(" + LunarObservations.OccMain.Events[K].WDS + ")";
                if (!"DRBFMSEO".Contains(LunarObservations.OccMain.Events[K].OccEvent))
                    StrError += ", Phase(" + LunarObservations.OccMain.Events[K].OccEvent + ")";
                if (!"DBU".Contains(LunarObservations.OccMain.Events[K].Limb))
                    StrError += ", Limb(" + LunarObservations.OccMain.Events[K].Limb + ")";
                if (!" G".Contains(LunarObservations.OccMain.Events[K].GrazeFlag))
                    StrError += ", GrazeFlag(" + LunarObservations.OccMain.Events[K].GrazeFlag + ")";
                if (LunarObservations.OccMain.Events[K].PE < 0 |
                    LunarObservations.OccMain.Events[K].PE > 2.0)
                    StrError += ", PE(" + LunarObservations.OccMain.Events[K].PE.ToString() + ")";
                if (!"SABUEX".Contains(LunarObservations.OccMain.Events[K].PEApplication))
                    StrError += ", PEAppl(" + LunarObservations.OccMain.Events[K].PEApplication + ")";
                if (!" GVMSTEPKXC".Contains(LunarObservations.OccMain.Events[K].MethodRecording1))
                    StrError += ", Method1(" + LunarObservations.OccMain.Events[K].MethodRecording1 + ")";
                if (!" GVMSTEPKXC".Contains(LunarObservations.OccMain.Events[K].MethodRecording2))
                    StrError += ", Method2(" + LunarObservations.OccMain.Events[K].MethodRecording2 + ")";
                if (!" GRNCTMO".Contains(LunarObservations.OccMain.Events[K].MethodTiming))
                    StrError += ", Time(" + LunarObservations.OccMain.Events[K].MethodTiming + ")";
                if (LunarObservations.OccMain.Events[K].Accuracy < 0 |
                    LunarObservations.OccMain.Events[K].Accuracy > 2)
                    StrError += ", Acc(" + LunarObservations.OccMain.Events[K].Accuracy.ToString() + ")";
                // Certainty is the only graded field here whose lowest allowed value is 1, so a 0
                // is reported as Cert(0).
                if (LunarObservations.OccMain.Events[K].Certainty < 1 |
                    LunarObservations.OccMain.Events[K].Certainty > 3)
                    StrError += ", Cert(" + LunarObservations.OccMain.Events[K].Certainty.ToString() + ")";
                if (LunarObservations.OccMain.Events[K].SignalToNoise < 0 |
                    LunarObservations.OccMain.Events[K].SignalToNoise > 9.9)
                    StrError += ", S/N(" + LunarObservations.OccMain.Events[K].SignalToNoise.ToString() + ")";
                if (!" WENSBFU".Contains(LunarObservations.OccMain.Events[K].DoubleStarComponent))
                    StrError += ", Double(" + LunarObservations.OccMain.Events[K].DoubleStarComponent + ")";
                if (LunarObservations.OccMain.Events[K].Duration < 0 |
                    LunarObservations.OccMain.Events[K].Duration > 2)
                    StrError += ", Durn(" + LunarObservations.OccMain.Events[K].Duration.ToString() + ")";
                if (!" TF".Contains(LunarObservations.OccMain.Events[K].LightLevel))
                    StrError += ", LightLevel(" + LunarObservations.OccMain.Events[K].LightLevel + ")";
                if (LunarObservations.OccMain.Events[K].Stability < 0 |
                    LunarObservations.OccMain.Events[K].Stability > 3)
                    StrError += ", Stab(" + LunarObservations.OccMain.Events[K].Stability.ToString() + ")";
                if (LunarObservations.OccMain.Events[K].Transparency < 0 |
                    LunarObservations.OccMain.Events[K].Transparency > 3)
                    StrError += ", Trans(" + LunarObservations.OccMain.Events[K].Transparency.ToString() + ")";
                if (LunarObservations.OccMain.Events[K].Circumstances < 0 |
                    LunarObservations.OccMain.Events[K].Circumstances > 9)
                    StrError += ", Remark(" + LunarObservations.OccMain.Events[K].Circumstances.ToString() + ")";
                if (LunarObservations.OccMain.Events[K].Temperature < -30 |
                    LunarObservations.OccMain.Events[K].Temperature > 50)
                       StrError += ", Temp(" + LunarObservations.OccMain.Events[K].Temperature.ToString() + ")";
                // A second recording method needs a first one.
                if (LunarObservations.OccMain.Events[K].MethodRecording1 == " " &
                    LunarObservations.OccMain.Events[K].MethodRecording2 != " ")
                    StrError += ", First (left) MethodBox empty";


                // Event lines are labelled with the event's SeqNumber, not with its position in
                // the Events list.
                if (StrError.Length > 0) Error += "Line " + LunarObservations.OccMain.Events[K].SeqNumber + StrError + "\r\n";


            }

            // Returns quietly when nothing was found and the caller did not ask for confirmation;
            // in every other case the window is shown.
            if (Error.Length == 0 & ShowIfNoErrors == false) return;
            // Show throws while Errors is still null, or after its window has been closed and
            // disposed. The catch then creates a fresh ErrorReport and shows it, so the same
            // window is reused only while it stays open.
            try
            {
                Errors.Show();
            }
            catch
            {
                Errors = new ErrorReport();
                Errors.Show();
            }

            // The text is replaced on each call rather than appended, so the window shows only the
            // latest check.
            if (Error.Length == 0) Errors.txtErrors.Text = "No errors detected in the current observations";
            else Errors.txtErrors.Text = "The following errors (or possible errors) have been detected" +
                " in the current observations\r\n\r\n" + Error;
            // Setting TopMost keeps the window above the program's other windows while it stays
            // open.
            Errors.TopMost = true;
        }

        #endregion
    }
}
