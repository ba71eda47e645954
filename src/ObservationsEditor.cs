/*
 * Declares the editor window's controls as fields and builds part of them in InitializeComponent:
 * a menu strip, a header group of Get/Set button pairs over text boxes, three list groups for
 * sites, observers and events, and a report list on the right. InitializeComponent wires menu
 * clicks, button clicks, text changes, the header group's Leave event and the form's FormClosing
 * and Resize events to handler methods of the form. The `components` container is created first so
 * the tooltip it owns is released by Dispose. The static EditsNotSaved flag is the only state here
 * shared beyond one instance.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace LunarReport
{
    public partial class ObservationsEditor : Form
    {
        /// <summary>
        /// Container created at the start of InitializeComponent; the tooltip is built with it as
        /// owner, so disposing this container in Dispose also disposes the tooltip.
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
        /// <summary>
        /// Uses the fixed-width Courier New font with a horizontal scroll bar, so text lines laid
        /// out by column stay aligned and long lines can be scrolled rather than clipped.
        /// IntegralHeight is false so the box keeps its exact 530-pixel height instead of snapping
        /// to whole rows.
        /// </summary>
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
        /// <summary>
        /// Set as the form's MainMenuStrip and holds four top-level items: File (Open, Save), With
        /// report (Verify, Submit, Download addresses), Settings and Help. Settings and Help run
        /// their handlers directly on click, since they have no drop-down items.
        /// </summary>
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
        /// <summary>
        /// Multiline with a vertical scroll bar and a 130-pixel height, so it is the only header
        /// field that takes more than one line of text.
        /// </summary>
        private TextBox txtMessage;
        /// <summary>
        /// Placed at (8, 30), just below the 24-pixel-high menu strip. Its Leave handler runs when
        /// focus moves from any control inside the group to a control outside it, not on each field
        /// change.
        /// </summary>
        private GroupBox grpHeader;
        private Label label75;
        private Label label74;
        private Label label62;
        /// <summary>
        /// Its text starts at "50", the same number as txtPlace's MaxLength. Its tooltip calls it
        /// the characters left for the place, and it sits beside the Set Place button.
        /// </summary>
        private Label lblCharsLeft;
        private Label label68;
        private Panel panelRepresentative;
        private Button cmdSetRep;
        private TextBox txtRepresentative;
        /// <summary>
        /// Built with `components` as owner. In the shown layout it gives tips to lblCharsLeft and
        /// txtMessage.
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
        /// <summary>
        /// Each header field has a Get button at x=6 and a Set button at x=140 above a 306-pixel
        /// text box. The rows repeat every 58 pixels: Place, Address, Email, Representative and
        /// Reported to.
        /// </summary>
        private Button cmdGetPlace;
        private TextBox txtEmail;
        /// <summary>
        /// MaxLength is 50, so typing or pasting stops at 50 characters. Its TextChanged, Enter and
        /// KeyUp events all have handlers; the other header text boxes handle only TextChanged.
        /// </summary>
        private TextBox txtPlace;
        private Label label13;
        private Label label9;
        private RadioButton optHeader;
        private Label label8;
        private RadioButton optEvents;
        private RadioButton optSites;
        /// <summary>
        /// Added straight to the form rather than to a group box. It spans x=1140 to 1576, filling
        /// the space right of the events group within the 1584-pixel client width.
        /// </summary>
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
        /// <summary>
        /// Same fixed-width font and scrolling setup as the sites and events lists, inside the
        /// Observers group at x=624.
        /// </summary>
        private ListBox lstNames;
        private TextBox txtILOCStation;
        private TextBox txtILOCTelescope;
        /// <summary>
        /// Anchored to the bottom and left of grpSites, so if the group's height changes the button
        /// keeps its distance from the group's bottom edge instead of staying at y=555.
        /// </summary>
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
        /// <summary>
        /// Placed at (6, 19) inside grpSites, leaving room for the group's caption. It is 530
        /// pixels high, leaving space below for the move-down button at y=555.
        /// </summary>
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

        bool UpdatingData = false;
        bool ChangingStar = false;
        /// <summary>
        /// Static, so one value is shared by every ObservationsEditor and can be read without an
        /// instance. It is initialised to false once, when the class is first used, and not when
        /// each new form is created.
        /// </summary>
        public static bool EditsNotSaved = false;

        /// <summary>
        /// Creates the controls that the editor's code uses, lays them out to fit 1600x1000 and wires
        /// the handlers of LunarReport.cs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.withReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verifyDataEntryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.submitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadCurrentEmailAddressesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grpHeader = new System.Windows.Forms.GroupBox();
            this.cmdGetPlace = new System.Windows.Forms.Button();
            this.cmdSetPlace = new System.Windows.Forms.Button();
            this.txtPlace = new System.Windows.Forms.TextBox();
            this.cmdGetAddress = new System.Windows.Forms.Button();
            this.cmdSetAddress = new System.Windows.Forms.Button();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.cmdGetEMail = new System.Windows.Forms.Button();
            this.cmdSetEmail = new System.Windows.Forms.Button();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.cmdGetRep = new System.Windows.Forms.Button();
            this.cmdSetRep = new System.Windows.Forms.Button();
            this.txtRepresentative = new System.Windows.Forms.TextBox();
            this.cmdGetReported = new System.Windows.Forms.Button();
            this.cmdSetReported = new System.Windows.Forms.Button();
            this.txtReported = new System.Windows.Forms.TextBox();
            this.lblCharsLeft = new System.Windows.Forms.Label();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.grpSites = new System.Windows.Forms.GroupBox();
            this.lstSites = new System.Windows.Forms.ListBox();
            this.grpNames = new System.Windows.Forms.GroupBox();
            this.lstNames = new System.Windows.Forms.ListBox();
            this.grpEvents = new System.Windows.Forms.GroupBox();
            this.lstEvents = new System.Windows.Forms.ListBox();
            this.cmdMoveSiteDown = new System.Windows.Forms.Button();
            this.lstReport = new System.Windows.Forms.ListBox();
            this.menuStrip1.SuspendLayout();
            this.grpHeader.SuspendLayout();
            this.grpSites.SuspendLayout();
            this.grpNames.SuspendLayout();
            this.grpEvents.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.withReportToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1584, 24);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Text = "&Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // withReportToolStripMenuItem
            // 
            this.withReportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.verifyDataEntryToolStripMenuItem,
            this.submitToolStripMenuItem,
            this.downloadCurrentEmailAddressesToolStripMenuItem});
            this.withReportToolStripMenuItem.Name = "withReportToolStripMenuItem";
            this.withReportToolStripMenuItem.Text = "&With report";
            // 
            // verifyDataEntryToolStripMenuItem
            // 
            this.verifyDataEntryToolStripMenuItem.Name = "verifyDataEntryToolStripMenuItem";
            this.verifyDataEntryToolStripMenuItem.Text = "&Verify data entry";
            this.verifyDataEntryToolStripMenuItem.Click += new System.EventHandler(this.verifyDataEntryToolStripMenuItem_Click);
            // 
            // submitToolStripMenuItem
            // 
            this.submitToolStripMenuItem.Name = "submitToolStripMenuItem";
            this.submitToolStripMenuItem.Text = "S&ubmit report by email";
            this.submitToolStripMenuItem.Click += new System.EventHandler(this.submitToolStripMenuItem_Click);
            // 
            // downloadCurrentEmailAddressesToolStripMenuItem
            // 
            this.downloadCurrentEmailAddressesToolStripMenuItem.Name = "downloadCurrentEmailAddressesToolStripMenuItem";
            this.downloadCurrentEmailAddressesToolStripMenuItem.Text = "&Download current email addresses";
            this.downloadCurrentEmailAddressesToolStripMenuItem.Click += new System.EventHandler(this.downloadCurrentEmailAddressesToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Text = "&Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "&Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // grpHeader
            // 
            this.grpHeader.Controls.Add(this.cmdGetPlace);
            this.grpHeader.Controls.Add(this.cmdSetPlace);
            this.grpHeader.Controls.Add(this.txtPlace);
            this.grpHeader.Controls.Add(this.cmdGetAddress);
            this.grpHeader.Controls.Add(this.cmdSetAddress);
            this.grpHeader.Controls.Add(this.txtAddress);
            this.grpHeader.Controls.Add(this.cmdGetEMail);
            this.grpHeader.Controls.Add(this.cmdSetEmail);
            this.grpHeader.Controls.Add(this.txtEmail);
            this.grpHeader.Controls.Add(this.cmdGetRep);
            this.grpHeader.Controls.Add(this.cmdSetRep);
            this.grpHeader.Controls.Add(this.txtRepresentative);
            this.grpHeader.Controls.Add(this.cmdGetReported);
            this.grpHeader.Controls.Add(this.cmdSetReported);
            this.grpHeader.Controls.Add(this.txtReported);
            this.grpHeader.Controls.Add(this.lblCharsLeft);
            this.grpHeader.Controls.Add(this.txtMessage);
            this.grpHeader.Location = new System.Drawing.Point(8, 30);
            this.grpHeader.Name = "grpHeader";
            this.grpHeader.Size = new System.Drawing.Size(320, 450);
            this.grpHeader.Text = "Report header, and message";
            this.grpHeader.Leave += new System.EventHandler(this.grpHeader_Leave);
            // 
            // cmdGetPlace
            // 
            this.cmdGetPlace.Location = new System.Drawing.Point(6, 22);
            this.cmdGetPlace.Name = "cmdGetPlace";
            this.cmdGetPlace.Size = new System.Drawing.Size(130, 23);
            this.cmdGetPlace.Text = "Get Place";
            this.cmdGetPlace.Click += new System.EventHandler(this.cmdGetPlace_Click);
            // 
            // cmdSetPlace
            // 
            this.cmdSetPlace.Location = new System.Drawing.Point(140, 22);
            this.cmdSetPlace.Name = "cmdSetPlace";
            this.cmdSetPlace.Size = new System.Drawing.Size(130, 23);
            this.cmdSetPlace.Text = "Set Place";
            this.cmdSetPlace.Click += new System.EventHandler(this.cmdSetPlace_Click);
            // 
            // lblCharsLeft
            // 
            this.lblCharsLeft.AutoSize = true;
            this.lblCharsLeft.Location = new System.Drawing.Point(280, 27);
            this.lblCharsLeft.Name = "lblCharsLeft";
            this.lblCharsLeft.Text = "50";
            this.toolTip.SetToolTip(this.lblCharsLeft, "Characters left for the place");
            // 
            // txtPlace
            // 
            this.txtPlace.Location = new System.Drawing.Point(6, 49);
            this.txtPlace.Name = "txtPlace";
            this.txtPlace.Size = new System.Drawing.Size(306, 20);
            this.txtPlace.TextChanged += new System.EventHandler(this.txtPlace_TextChanged);
            this.txtPlace.MaxLength = 50;
            this.txtPlace.Enter += new System.EventHandler(this.txtPlace_Enter);
            this.txtPlace.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPlace_KeyUp);
            // 
            // cmdGetAddress
            // 
            this.cmdGetAddress.Location = new System.Drawing.Point(6, 80);
            this.cmdGetAddress.Name = "cmdGetAddress";
            this.cmdGetAddress.Size = new System.Drawing.Size(130, 23);
            this.cmdGetAddress.Text = "Get Address";
            this.cmdGetAddress.Click += new System.EventHandler(this.cmdGetAddress_Click);
            // 
            // cmdSetAddress
            // 
            this.cmdSetAddress.Location = new System.Drawing.Point(140, 80);
            this.cmdSetAddress.Name = "cmdSetAddress";
            this.cmdSetAddress.Size = new System.Drawing.Size(130, 23);
            this.cmdSetAddress.Text = "Set Address";
            this.cmdSetAddress.Click += new System.EventHandler(this.cmdSetAddress_Click);
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(6, 107);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(306, 20);
            this.txtAddress.TextChanged += new System.EventHandler(this.txtAddress_TextChanged);
            // 
            // cmdGetEMail
            // 
            this.cmdGetEMail.Location = new System.Drawing.Point(6, 138);
            this.cmdGetEMail.Name = "cmdGetEMail";
            this.cmdGetEMail.Size = new System.Drawing.Size(130, 23);
            this.cmdGetEMail.Text = "Get Email";
            this.cmdGetEMail.Click += new System.EventHandler(this.cmdGetEMail_Click);
            // 
            // cmdSetEmail
            // 
            this.cmdSetEmail.Location = new System.Drawing.Point(140, 138);
            this.cmdSetEmail.Name = "cmdSetEmail";
            this.cmdSetEmail.Size = new System.Drawing.Size(130, 23);
            this.cmdSetEmail.Text = "Set Email";
            this.cmdSetEmail.Click += new System.EventHandler(this.cmdSetEmail_Click);
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(6, 165);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(306, 20);
            this.txtEmail.TextChanged += new System.EventHandler(this.txtEmail_TextChanged);
            // 
            // cmdGetRep
            // 
            this.cmdGetRep.Location = new System.Drawing.Point(6, 196);
            this.cmdGetRep.Name = "cmdGetRep";
            this.cmdGetRep.Size = new System.Drawing.Size(130, 23);
            this.cmdGetRep.Text = "Get Representative";
            this.cmdGetRep.Click += new System.EventHandler(this.cmdGetRep_Click);
            // 
            // cmdSetRep
            // 
            this.cmdSetRep.Location = new System.Drawing.Point(140, 196);
            this.cmdSetRep.Name = "cmdSetRep";
            this.cmdSetRep.Size = new System.Drawing.Size(130, 23);
            this.cmdSetRep.Text = "Set Representative";
            this.cmdSetRep.Click += new System.EventHandler(this.cmdSetRep_Click);
            // 
            // txtRepresentative
            // 
            this.txtRepresentative.Location = new System.Drawing.Point(6, 223);
            this.txtRepresentative.Name = "txtRepresentative";
            this.txtRepresentative.Size = new System.Drawing.Size(306, 20);
            this.txtRepresentative.TextChanged += new System.EventHandler(this.txtRepresentative_TextChanged);
            // 
            // cmdGetReported
            // 
            this.cmdGetReported.Location = new System.Drawing.Point(6, 254);
            this.cmdGetReported.Name = "cmdGetReported";
            this.cmdGetReported.Size = new System.Drawing.Size(130, 23);
            this.cmdGetReported.Text = "Get Reported to";
            this.cmdGetReported.Click += new System.EventHandler(this.cmdGetReported_Click);
            // 
            // cmdSetReported
            // 
            this.cmdSetReported.Location = new System.Drawing.Point(140, 254);
            this.cmdSetReported.Name = "cmdSetReported";
            this.cmdSetReported.Size = new System.Drawing.Size(130, 23);
            this.cmdSetReported.Text = "Set Reported to";
            this.cmdSetReported.Click += new System.EventHandler(this.cmdSetReported_Click);
            // 
            // txtReported
            // 
            this.txtReported.Location = new System.Drawing.Point(6, 281);
            this.txtReported.Name = "txtReported";
            this.txtReported.Size = new System.Drawing.Size(306, 20);
            this.txtReported.TextChanged += new System.EventHandler(this.txtReported_TextChanged);
            // 
            // txtMessage
            // 
            this.txtMessage.Location = new System.Drawing.Point(6, 312);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMessage.Size = new System.Drawing.Size(306, 130);
            this.toolTip.SetToolTip(this.txtMessage, "Message");
            this.txtMessage.TextChanged += new System.EventHandler(this.txtMessage_TextChanged);
            // 
            // grpSites
            // 
            this.grpSites.Controls.Add(this.lstSites);
            this.grpSites.Controls.Add(this.cmdMoveSiteDown);
            this.grpSites.Location = new System.Drawing.Point(336, 30);
            this.grpSites.Name = "grpSites";
            this.grpSites.Size = new System.Drawing.Size(280, 890);
            this.grpSites.Text = "Sites";
            // 
            // lstSites
            // 
            this.lstSites.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.lstSites.HorizontalScrollbar = true;
            this.lstSites.IntegralHeight = false;
            this.lstSites.Location = new System.Drawing.Point(6, 19);
            this.lstSites.Name = "lstSites";
            this.lstSites.Size = new System.Drawing.Size(268, 530);
            // 
            // cmdMoveSiteDown
            // 
            this.cmdMoveSiteDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdMoveSiteDown.Location = new System.Drawing.Point(6, 555);
            this.cmdMoveSiteDown.Name = "cmdMoveSiteDown";
            this.cmdMoveSiteDown.Size = new System.Drawing.Size(110, 23);
            this.cmdMoveSiteDown.Text = "Move site down";
            this.cmdMoveSiteDown.Click += new System.EventHandler(this.cmdMoveSiteDown_Click);
            // 
            // grpNames
            // 
            this.grpNames.Controls.Add(this.lstNames);
            this.grpNames.Location = new System.Drawing.Point(624, 30);
            this.grpNames.Name = "grpNames";
            this.grpNames.Size = new System.Drawing.Size(200, 890);
            this.grpNames.Text = "Observers";
            // 
            // lstNames
            // 
            this.lstNames.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.lstNames.HorizontalScrollbar = true;
            this.lstNames.IntegralHeight = false;
            this.lstNames.Location = new System.Drawing.Point(6, 19);
            this.lstNames.Name = "lstNames";
            this.lstNames.Size = new System.Drawing.Size(188, 530);
            // 
            // grpEvents
            // 
            this.grpEvents.Controls.Add(this.lstEvents);
            this.grpEvents.Location = new System.Drawing.Point(832, 30);
            this.grpEvents.Name = "grpEvents";
            this.grpEvents.Size = new System.Drawing.Size(300, 890);
            this.grpEvents.Text = "Events";
            // 
            // lstEvents
            // 
            this.lstEvents.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.lstEvents.HorizontalScrollbar = true;
            this.lstEvents.IntegralHeight = false;
            this.lstEvents.Location = new System.Drawing.Point(6, 19);
            this.lstEvents.Name = "lstEvents";
            this.lstEvents.Size = new System.Drawing.Size(288, 530);
            // 
            // lstReport
            // 
            this.lstReport.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.lstReport.HorizontalScrollbar = true;
            this.lstReport.IntegralHeight = false;
            this.lstReport.Location = new System.Drawing.Point(1140, 36);
            this.lstReport.Name = "lstReport";
            this.lstReport.Size = new System.Drawing.Size(436, 894);
            // 
            // ObservationsEditor
            // 
            this.ClientSize = new System.Drawing.Size(1584, 961);
            this.Controls.Add(this.lstReport);
            this.Controls.Add(this.grpEvents);
            this.Controls.Add(this.grpNames);
            this.Controls.Add(this.grpSites);
            this.Controls.Add(this.grpHeader);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "ObservationsEditor";
            this.Text = "Lunar occultations - Observations editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ObservationsEditor_FormClosing);
            this.Resize += new System.EventHandler(this.ObservationsEditor_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.grpHeader.ResumeLayout(false);
            this.grpHeader.PerformLayout();
            this.grpSites.ResumeLayout(false);
            this.grpNames.ResumeLayout(false);
            this.grpEvents.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// disposing is true when called through Dispose() or Close. It is false when called from
        /// the finalizer, where other managed objects may already be finalized and must not be
        /// touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null until InitializeComponent assigns it, so the check keeps
            // disposal from throwing if the form is disposed before that happens.
            if (disposing && (components != null))
            {
                // Disposes every component the container owns, which here includes the tooltip.
                components.Dispose();
            }
            // The Form base class disposes the child controls in its Controls collection and
            // releases the window handle, so the menu, group boxes and lists are freed here rather
            // than through `components`.
            base.Dispose(disposing);
        }

    }
}
