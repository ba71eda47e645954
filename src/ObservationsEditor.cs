using System.ComponentModel;
using System.Windows.Forms;

namespace LunarReport
{
    public partial class ObservationsEditor : Form
    {
        /// <summary>
        /// Holds non-control components that must be disposed with the form. Dispose checks it for
        /// null because it stays unset when no such component was created.
        /// </summary>
        private IContainer components;
        private RadioButton optUmbra;
        private RadioButton optBrightLimb;
        private RadioButton optDarkLimb;
        private Panel panel4;
        private Label label28;
        private GroupBox groupBox6;
        private Label label35;
        private Label label34;
        private Label label33;
        private Label label32;
        private Label label31;
        private Label label30;
        private Label label29;
        private Button cmdToday;
        private CheckBox chkGraze;
        private RadioButton optReappear;
        private RadioButton optFailed;
        private RadioButton optStarted;
        private RadioButton optMiss;
        private RadioButton optStopped;
        private RadioButton optFlash;
        private RadioButton optBlink;
        private RadioButton optDisappear;
        private Label label27;
        private TextBox txtSecond;
        private NumericUpDown updnMonth;
        private NumericUpDown updnDay;
        private NumericUpDown updnHour;
        private NumericUpDown updnMin;
        private NumericUpDown updnYear;
        private ComboBox cmbObservers;
        private ComboBox cmbRecorders;
        private ListBox lstEvents;
        private ComboBox cmbSites;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem importToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private ToolStripMenuItem pasteMergeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem saveoldFormatToolStripMenuItem;
        private ToolStripMenuItem saveAsoldFormatToolStripMenuItem;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem withReportToolStripMenuItem;
        private ToolStripMenuItem submitToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem downloadCurrentEmailAddressesToolStripMenuItem;
        private ToolStripMenuItem displayOnGoogleEarthToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private TextBox txtILOCEventStation;
        private TextBox txtILOCEventTelescope;
        private TextBox txtILOCEventRecorder;
        private GroupBox grpMethods;
        private ComboBox cmbTemp;
        private Label lblSep;
        private Label lblPA;
        private ComboBox cmbWDS;
        private Label label72;
        private Label label67;
        private ComboBox cmbLightLevel;
        private Label label66;
        private TextBox txtDuration;
        private Label label48;
        private Label label47;
        private Label label46;
        private Label label45;
        private Label label44;
        private Label label43;
        private Label label42;
        private Label label41;
        private Label label40;
        private Label label39;
        private Label label38;
        private Label label37;
        private Label label36;
        private TextBox txtPE;
        private TextBox txtSN;
        private TextBox txtAccuracy;
        private TextBox txtComments;
        private ComboBox cmbRemarkable;
        private ComboBox cmbDoubles;
        private ComboBox cmbStability;
        private ComboBox cmbTransparency;
        private ComboBox cmbCertainty;
        private ComboBox cmbPE;
        private ComboBox cmbTimeKeeping;
        private ComboBox cmbMethod2;
        private ComboBox cmbMethod1;
        private Label label56;
        /// <summary>
        /// Internal rather than private, so other types in this assembly can read or change this
        /// box directly. Renaming it or changing its type affects those callers too.
        /// </summary>
        internal TextBox txtXZ;
        private Label label61;
        private Label txtRecorder;
        private Label label63;
        private GroupBox grpILOCevents;
        private TextBox txtILOCEventObserver;
        private GroupBox grpObserver;
        private Label label76;
        private Label label73;
        private Button cmdGetRep;
        private TextBox txtMessage;
        private GroupBox grpHeader;
        private Label label75;
        private Label label74;
        private Label label62;
        private Label lblCharsLeft;
        private Label label68;
        private Panel panelRepresentative;
        private Button cmdSetRep;
        private TextBox txtRepresentative;
        /// <summary>
        /// Internal so other types in the assembly can set tool tips through this form's shared
        /// instance.
        /// </summary>
        internal ToolTip toolTip;
        private Label label12;
        private Panel panelReportedTo;
        private Button cmdGetReported;
        private Button cmdSetReported;
        private TextBox txtReported;
        private Label label11;
        private Panel panelAddress;
        private Button cmdGetAddress;
        private Button cmdSetAddress;
        private TextBox txtAddress;
        private Label label14;
        private Label label22;
        private Label label21;
        private Button cmdSetPlace;
        private Button cmdGetEMail;
        private Button cmdSetEmail;
        private Button cmdGetPlace;
        private TextBox txtEmail;
        private TextBox txtPlace;
        private Label label13;
        private Label label9;
        private RadioButton optHeader;
        private Label label8;
        private RadioButton optEvents;
        private RadioButton optSites;
        private ListBox lstReport;
        private RadioButton optView;
        private Label label10;
        private Panel panel3;
        private CheckBox chkFormat;
        private TextBox txtSAO;
        private TextBox txtLatSec;
        private TextBox txtLatMin;
        private RadioButton optWGS;
        private TextBox txtLatDeg;
        private TextBox txtZC;
        private TextBox txtLongSec;
        private TextBox txtLongMin;
        private RadioButton optFeet;
        private TextBox txtLongDeg;
        private RadioButton optMSL;
        private GroupBox groupBox2;
        private CheckBox chkHighPrecision;
        private Label label26;
        private TextBox txtAlt_m;
        private Panel panelHeightDatum;
        private TextBox txtAlt_ft;
        private Panel panelDMS;
        private Label label19;
        private Label label18;
        private Label label15;
        private Panel panel2;
        private RadioButton optMeters;
        private Panel panel1;
        private RadioButton optDMM;
        private RadioButton optDDD;
        private RadioButton optDMS;
        private ComboBox cmbDatum;
        private Panel panelDMM;
        private TextBox txtLongDmm;
        private TextBox txtLatMM;
        private TextBox txtLatDmm;
        private TextBox txtLongMM;
        private Panel panelDDD;
        private TextBox txtLongDDD;
        private TextBox txtLatDDD;
        private Label label17;
        private Label label23;
        private Label label24;
        private Label label77;
        private TextBox txtILOCName;
        private TextBox txtILOCStation_Name;
        private GroupBox grpILOCnames;
        private GroupBox grpNames;
        private TextBox txtObserverEmail;
        private Label label70;
        private Label lblCharsLeftName;
        private Label label69;
        private Button cmdRenumberNames;
        private GroupBox groupBox5;
        private Button cmdMoveNameDown;
        private Button cmdSortByFamilyName;
        private Label label65;
        private Button cmdSortByName;
        private Button cmdMoveNameUp;
        private Button cmdSortByName_Number;
        private Button cmdInsertDefaultName;
        private Button cmdSetDefaultName;
        private Button cmdDeleteName;
        private Button cmdReplaceName;
        private Button cmdAddName;
        private Label label25;
        private TextBox txtName;
        private ListBox lstNames;
        private TextBox txtILOCStation;
        private TextBox txtILOCTelescope;
        private Button cmdMoveSiteDown;
        private ComboBox cmbMount;
        private Button cmdSortByLatitude;
        private Label label64;
        private ComboBox cmbDrive;
        private Label label3;
        private Button cmdSortByLongitude;
        private Label label5;
        private Label label4;
        private Button cmdMoveSiteUp;
        private GroupBox groupBox3;
        private Label label1;
        private Label label2;
        private TextBox txtFocalLength;
        private Label label20;
        private Label label16;
        private ComboBox cmbTelescope;
        private TextBox txtAperture;
        private Button cmdAddDefaultSite;
        private ListBox lstSites;
        private GroupBox grpSites;
        private GroupBox grpSortSites;
        private Button cmdSortByNumber;
        private Button cmdDefaultSite;
        private Button cmdDeleteSites;
        private Button cmdRenumberSites;
        private Button cmdReplaceSites;
        private Button cmdAddSites;
        private GroupBox grpILOCstations;
        private Label label7;
        private Label label6;
        private Label label71;
        private Label lblSAOValid;
        private Label label52;
        private Label label51;
        private Label label50;
        private TextBox txtGSC;
        private Label label57;
        private Label label49;
        private ComboBox cmbMoons;
        /// <summary>
        /// Internal like txtXZ, so code outside this form in the same assembly can reach this box.
        /// Keep the name and type stable.
        /// </summary>
        internal TextBox txtAsteroid;
        private ComboBox cmbPlanets;
        private GroupBox grpEvents;
        private GroupBox grpEditControl;
        private RadioButton optSortEventsByDate;
        private RadioButton optByNumber;
        private Button cmdRenumberEvents;
        private Button cmdDeleteEvent;
        private Button cmdSortEvents;
        private RadioButton optByOBS;
        private RadioButton optByTEL;
        private Button cmdReplaceEvent;
        private Button cmdAddEvent;
        private GroupBox groupBox8;
        private CheckBox chkUnidentified;
        private GroupBox grpPlanets;
        private Label label58;
        private Label label59;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private Label lblGuide;
        private ToolStripMenuItem verifyDataEntryToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;

        /// <summary>
        /// Instance flags with no access modifier, so they are private. Each editor window has its
        /// own pair, and both start false.
        /// </summary>
        bool UpdatingData = false;
        bool ChangingStar = false;
        /// <summary>
        /// Static, so one value is shared by every ObservationsEditor instance and lasts beyond any
        /// single form. Setting or clearing it in one window changes what all others see. Public,
        /// so code outside this class can read or reset it as well.
        /// </summary>
        public static bool EditsNotSaved = false;

        /// <summary>
        /// Standard Windows Forms dispose pattern. The disposing argument is true on an explicit
        /// Dispose call and false on the finalizer path. Managed objects are released only in the
        /// first case, because during finalization they may already have been collected.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Both conditions are needed. Skipping the disposing test would touch managed objects
            // from the finalizer thread, and skipping the null test would throw when no container
            // was ever created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always runs, whatever the branch above did, so the base Form can release its window
            // handle and dispose the controls it owns. It comes after the container is disposed,
            // so components are released before the form's own resources.
            base.Dispose(disposing);
        }

    }
}
