/*
 * Shows an instrument connection dialog with the instrument name, its port, and buttons to
 * connect, calibrate, run a calibration check and turn off the vacuum pump. The dialog holds no
 * connection logic. Each button click clears that button's selected look and is then passed on as
 * an event for a listening controller. The controller drives the dialog back through the
 * write-only enable and select properties and through InstrumentName and ConnectionPort. The
 * constructor builds the controls, then localizes the title, scales the form and wires the help
 * page, in that order.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using AlraLio.Utility;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.Scalable.Form;

using AlraLio.Localization;

using ATSIICore.Connection.Instrument;

using AlraLio.Help.UI;
using ATSIICore.Help;


namespace ATSIICore.Connection.UI
{
	/// <summary>
	/// Interacts with the Connection Dialog.  It implements the IIntelliTraxConnectionView
	/// interface so that it can be driven by the code that controls the instrument connection.
	/// </summary>
    public class DlgIntelliTraxConnection : DlgTemplate, IIntelliTraxConnectionView
    {
        private ScalableLabel m_lblInstrumentName;
        private ScalableLabel m_lblPortNumber;
        private BtnEditBox m_btnInstrumentName;
        private BtnKeyDoubleWidthGray m_btnConnect;
        private BtnKeyDoubleWidthGray m_btnCalibrate;
        private BtnKeyDoubleWidthGray m_btnSanityCheck;
        private BtnKeyDoubleWidthGray m_VacuumPumpTurnOff;
        /// <summary>
        /// Holds the port only as display text; ConnectionPort converts it both ways.
        /// </summary>
        private ScalableLabel m_lblPortNumberValue;

        /// <summary>
        /// Each event is raised from its button's click handler with the button as sender, and only
        /// when at least one listener is attached.
        /// </summary>
        public event EventHandler eCloseView;
        public event EventHandler eConnect;
        public event EventHandler eDisconnect;
        public event EventHandler eCalibrate;
        public event EventHandler eCalibrationCheck;
        public event EventHandler eVacuumOff;
        public event AlraLio.Utility.GenericEventHandler eInstrumentNameChanged;
        public event AlraLio.Utility.GenericEventHandler MeasurePaperEvent;

        public string InstrumentName
        {
            get
            {
                // Reads and writes the edit box text directly, so a name typed by the user is
                // returned here as it stands.
                return m_btnInstrumentName.Text;
            }
            set
            {
                m_btnInstrumentName.Text = value;
            }
        }

        public int ConnectionPort
        {
            get
            {
                // Convert.ToInt32 throws FormatException if the label holds non-numeric text.
                // Until the setter runs, the text is whatever the resources supplied. After
                // ConnectionPort = 3 the label shows "3" and this returns 3.
                return Convert.ToInt32(m_lblPortNumberValue.Text);
            }
            set
            {
                m_lblPortNumberValue.Text = value.ToString();
            }
        }

        /// <summary>
        /// Write-only: the controller sets whether the connect button is drawn as selected and
        /// never reads it back.
        /// </summary>
        public bool ConnectSelected
        {
            set
            {
                m_btnConnect.Selected = value;
            }
        }

        public bool ConnectEnabled
        {
            set
            {
                m_btnConnect.Enabled = value;
            }
        }

        public bool DisconnectEnabled
        {
            set
            {
            }
        }

        public bool VacuumOffSelected
        {
            set
            {
                m_VacuumPumpTurnOff.Selected = value;
            }
        }

        public bool CalibrateSelected
        {
            set
            {
                m_btnCalibrate.Selected = value;
            }
        }

        public bool CalibrationCheckSelected
        {
            set
            {
                m_btnSanityCheck.Selected = value;
            }
        }


        public bool VacuumOffEnabled
        {
            set
            {
                m_VacuumPumpTurnOff.Enabled = value;
            }
        }


        public bool CalibrateEnabled
        {
            set
            {
                m_btnCalibrate.Enabled = value;
            }
        }

        public bool CalibrationCheckEnabled
        {
            set
            {
                m_btnSanityCheck.Enabled = value;
            }
        }

        public bool MeasurePaperEnabled
        {
            set
            {
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
		public DlgIntelliTraxConnection() : base()
        {
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();

            // InitializeComponent sets a fixed English TitleText, so this localized title must be
            // assigned after it or the fixed one would remain.
            this.TitleText = ResourceBundleATSIICore.GetResourceBundle().GetString("INSTRUMENT CONNECTION");
            // Runs after the controls exist, so the scaling applies to them as well as to the
            // form.
            this.AdjustFormToUsersResolution();            
            // The help page path is relative; its base location is resolved inside HelpHelper.
            HelpEvent helpEvent = HelpHelper.CreateHelpEventWithOutApplicationName(this.GetType(), this, @"PressTool\PT_Overview_BottomBar05.htm");
            
            // Pressing the dialog's help button raises eOnHelpEvent, which opens that page.
            this.eOnHelpEvent += new DlgTemplate.OnHelpEvent(helpEvent.DisplayHelpDialog);
 		}


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DlgIntelliTraxConnection));
            this.m_lblInstrumentName = new ScalableLabel();
            this.m_lblPortNumber = new ScalableLabel();
            this.m_btnInstrumentName = new BtnEditBox();
            this.m_btnConnect = new BtnKeyDoubleWidthGray();
            this.m_lblPortNumberValue = new ScalableLabel();
            this.m_VacuumPumpTurnOff = new BtnKeyDoubleWidthGray();
            this.m_btnCalibrate = new BtnKeyDoubleWidthGray();
            this.m_btnSanityCheck = new BtnKeyDoubleWidthGray();
            this.SuspendLayout();
            // 
            // m_lblClose
            // 
            this.m_lblClose.Location = ((System.Drawing.Point)(resources.GetObject("m_lblClose.Location")));
            this.m_lblClose.Name = "m_lblClose";
            // 
            // m_btnClose
            // 
            this.m_btnClose.Location = ((System.Drawing.Point)(resources.GetObject("m_btnClose.Location")));
            this.m_btnClose.Name = "m_btnClose";
            this.m_btnClose.Click += new EventHandler(OnCloseClicked);
            // 
            // m_lblInstrumentName
            // 
            this.m_lblInstrumentName.AccessibleDescription = resources.GetString("m_lblInstrumentName.AccessibleDescription");
            this.m_lblInstrumentName.AccessibleName = resources.GetString("m_lblInstrumentName.AccessibleName");
            this.m_lblInstrumentName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblInstrumentName.Anchor")));
            this.m_lblInstrumentName.AutoSize = ((bool)(resources.GetObject("m_lblInstrumentName.AutoSize")));
            this.m_lblInstrumentName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(205)), ((System.Byte)(205)), ((System.Byte)(205)));
            this.m_lblInstrumentName.BorderColor = System.Drawing.Color.Red;
            this.m_lblInstrumentName.CausesValidation = false;
            this.m_lblInstrumentName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblInstrumentName.Dock")));
            this.m_lblInstrumentName.Enabled = ((bool)(resources.GetObject("m_lblInstrumentName.Enabled")));
            this.m_lblInstrumentName.Font = ((System.Drawing.Font)(resources.GetObject("m_lblInstrumentName.Font")));
            this.m_lblInstrumentName.ForeColor = System.Drawing.Color.Black;
            this.m_lblInstrumentName.Image = ((System.Drawing.Image)(resources.GetObject("m_lblInstrumentName.Image")));
            this.m_lblInstrumentName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblInstrumentName.ImageAlign")));
            this.m_lblInstrumentName.ImageIndex = ((int)(resources.GetObject("m_lblInstrumentName.ImageIndex")));
            this.m_lblInstrumentName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblInstrumentName.ImeMode")));
            this.m_lblInstrumentName.Location = ((System.Drawing.Point)(resources.GetObject("m_lblInstrumentName.Location")));
            this.m_lblInstrumentName.Name = "m_lblInstrumentName";
            this.m_lblInstrumentName.PaintBorder = false;
            this.m_lblInstrumentName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblInstrumentName.RightToLeft")));
            this.m_lblInstrumentName.Size = ((System.Drawing.Size)(resources.GetObject("m_lblInstrumentName.Size")));
            this.m_lblInstrumentName.TabIndex = ((int)(resources.GetObject("m_lblInstrumentName.TabIndex")));
            this.m_lblInstrumentName.Text = resources.GetString("m_lblInstrumentName.Text");
            this.m_lblInstrumentName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblInstrumentName.TextAlign")));
            this.m_lblInstrumentName.Visible = ((bool)(resources.GetObject("m_lblInstrumentName.Visible")));
            this.m_lblInstrumentName.AlraLioFontSize = AlraLio.UI.EFontSize.SIZE_14;
            this.m_lblInstrumentName.AlraLioFontStyle = AlraLio.UI.EFontStyle.BOLD;
            this.m_lblInstrumentName.AlraLioFontType = AlraLio.UI.EFontType.SYSTEM;
            // 
            // m_lblPortNumber
            // 
            this.m_lblPortNumber.AccessibleDescription = resources.GetString("m_lblPortNumber.AccessibleDescription");
            this.m_lblPortNumber.AccessibleName = resources.GetString("m_lblPortNumber.AccessibleName");
            this.m_lblPortNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblPortNumber.Anchor")));
            this.m_lblPortNumber.AutoSize = ((bool)(resources.GetObject("m_lblPortNumber.AutoSize")));
            this.m_lblPortNumber.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(205)), ((System.Byte)(205)), ((System.Byte)(205)));
            this.m_lblPortNumber.BorderColor = System.Drawing.Color.Red;
            this.m_lblPortNumber.CausesValidation = false;
            this.m_lblPortNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblPortNumber.Dock")));
            this.m_lblPortNumber.Enabled = ((bool)(resources.GetObject("m_lblPortNumber.Enabled")));
            this.m_lblPortNumber.Font = ((System.Drawing.Font)(resources.GetObject("m_lblPortNumber.Font")));
            this.m_lblPortNumber.ForeColor = System.Drawing.Color.Black;
            this.m_lblPortNumber.Image = ((System.Drawing.Image)(resources.GetObject("m_lblPortNumber.Image")));
            this.m_lblPortNumber.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblPortNumber.ImageAlign")));
            this.m_lblPortNumber.ImageIndex = ((int)(resources.GetObject("m_lblPortNumber.ImageIndex")));
            this.m_lblPortNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblPortNumber.ImeMode")));
            this.m_lblPortNumber.Location = ((System.Drawing.Point)(resources.GetObject("m_lblPortNumber.Location")));
            this.m_lblPortNumber.Name = "m_lblPortNumber";
            this.m_lblPortNumber.PaintBorder = false;
            this.m_lblPortNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblPortNumber.RightToLeft")));
            this.m_lblPortNumber.Size = ((System.Drawing.Size)(resources.GetObject("m_lblPortNumber.Size")));
            this.m_lblPortNumber.TabIndex = ((int)(resources.GetObject("m_lblPortNumber.TabIndex")));
            this.m_lblPortNumber.Text = resources.GetString("m_lblPortNumber.Text");
            this.m_lblPortNumber.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblPortNumber.TextAlign")));
            this.m_lblPortNumber.Visible = ((bool)(resources.GetObject("m_lblPortNumber.Visible")));
            this.m_lblPortNumber.AlraLioFontSize = AlraLio.UI.EFontSize.SIZE_14;
            this.m_lblPortNumber.AlraLioFontStyle = AlraLio.UI.EFontStyle.BOLD;
            this.m_lblPortNumber.AlraLioFontType = AlraLio.UI.EFontType.SYSTEM;
            // 
            // m_btnInstrumentName
            // 
            this.m_btnInstrumentName.AccessibleDescription = resources.GetString("m_btnInstrumentName.AccessibleDescription");
            this.m_btnInstrumentName.AccessibleName = resources.GetString("m_btnInstrumentName.AccessibleName");
            this.m_btnInstrumentName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnInstrumentName.Anchor")));
            this.m_btnInstrumentName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(205)), ((System.Byte)(205)), ((System.Byte)(205)));
            this.m_btnInstrumentName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnInstrumentName.BackgroundImage")));
            this.m_btnInstrumentName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnInstrumentName.Dock")));
            this.m_btnInstrumentName.Enabled = ((bool)(resources.GetObject("m_btnInstrumentName.Enabled")));
            this.m_btnInstrumentName.Font = ((System.Drawing.Font)(resources.GetObject("m_btnInstrumentName.Font")));
            this.m_btnInstrumentName.ForeColor = System.Drawing.Color.Black;
            this.m_btnInstrumentName.Icon = null;
            this.m_btnInstrumentName.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnInstrumentName.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnInstrumentName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnInstrumentName.ImeMode")));
            this.m_btnInstrumentName.InActive = false;
            this.m_btnInstrumentName.Location = ((System.Drawing.Point)(resources.GetObject("m_btnInstrumentName.Location")));
            this.m_btnInstrumentName.Name = "m_btnInstrumentName";
            this.m_btnInstrumentName.PasswordChar = '\0';
            this.m_btnInstrumentName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnInstrumentName.RightToLeft")));
            this.m_btnInstrumentName.Selected = false;
            this.m_btnInstrumentName.Size = ((System.Drawing.Size)(resources.GetObject("m_btnInstrumentName.Size")));
            this.m_btnInstrumentName.TabIndex = ((int)(resources.GetObject("m_btnInstrumentName.TabIndex")));
            this.m_btnInstrumentName.Text = resources.GetString("m_btnInstrumentName.Text");
            this.m_btnInstrumentName.TextCentered = ((bool)(resources.GetObject("m_btnInstrumentName.TextCentered")));
            this.m_btnInstrumentName.TextXOffset = ((int)(resources.GetObject("m_btnInstrumentName.TextXOffset")));
            this.m_btnInstrumentName.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.m_btnInstrumentName.Visible = ((bool)(resources.GetObject("m_btnInstrumentName.Visible")));
            this.m_btnInstrumentName.AlraLioFontSize = AlraLio.UI.EFontSize.SIZE_14;
            this.m_btnInstrumentName.AlraLioFontStyle = AlraLio.UI.EFontStyle.BOLD;
            this.m_btnInstrumentName.AlraLioFontType = AlraLio.UI.EFontType.SYSTEM;
            this.m_btnInstrumentName.eTextChangedEvent += new BtnEditBox.TextChangedEventHandler(this.OnInstrumentNameChanged);
            // 
            // m_btnConnect
            // 
            this.m_btnConnect.AccessibleDescription = resources.GetString("m_btnConnect.AccessibleDescription");
            this.m_btnConnect.AccessibleName = resources.GetString("m_btnConnect.AccessibleName");
            this.m_btnConnect.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnConnect.Anchor")));
            this.m_btnConnect.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(205)), ((System.Byte)(205)), ((System.Byte)(205)));
            this.m_btnConnect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnConnect.BackgroundImage")));
            this.m_btnConnect.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnConnect.Dock")));
            this.m_btnConnect.Enabled = ((bool)(resources.GetObject("m_btnConnect.Enabled")));
            this.m_btnConnect.Font = ((System.Drawing.Font)(resources.GetObject("m_btnConnect.Font")));
            this.m_btnConnect.Icon = null;
            this.m_btnConnect.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnConnect.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnConnect.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnConnect.ImeMode")));
            this.m_btnConnect.InActive = false;
            this.m_btnConnect.Location = ((System.Drawing.Point)(resources.GetObject("m_btnConnect.Location")));
            this.m_btnConnect.Name = "m_btnConnect";
            this.m_btnConnect.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnConnect.RightToLeft")));
            this.m_btnConnect.Selected = false;
            this.m_btnConnect.Size = ((System.Drawing.Size)(resources.GetObject("m_btnConnect.Size")));
            this.m_btnConnect.TabIndex = ((int)(resources.GetObject("m_btnConnect.TabIndex")));
            this.m_btnConnect.Text = resources.GetString("m_btnConnect.Text");
            this.m_btnConnect.TextCentered = ((bool)(resources.GetObject("m_btnConnect.TextCentered")));
            this.m_btnConnect.TextXOffset = ((int)(resources.GetObject("m_btnConnect.TextXOffset")));
            this.m_btnConnect.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.m_btnConnect.Visible = ((bool)(resources.GetObject("m_btnConnect.Visible")));
            this.m_btnConnect.AlraLioFontSize = AlraLio.UI.EFontSize.SIZE_10;
            this.m_btnConnect.AlraLioFontStyle = AlraLio.UI.EFontStyle.REGULAR;
            this.m_btnConnect.AlraLioFontType = AlraLio.UI.EFontType.SYSTEM;
            this.m_btnConnect.Click += new EventHandler(OnConnectClicked);
            // 
            // m_lblPortNumberValue
            // 
            this.m_lblPortNumberValue.AccessibleDescription = resources.GetString("m_lblPortNumberValue.AccessibleDescription");
            this.m_lblPortNumberValue.AccessibleName = resources.GetString("m_lblPortNumberValue.AccessibleName");
            this.m_lblPortNumberValue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblPortNumberValue.Anchor")));
            this.m_lblPortNumberValue.AutoSize = ((bool)(resources.GetObject("m_lblPortNumberValue.AutoSize")));
            this.m_lblPortNumberValue.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(205)), ((System.Byte)(205)), ((System.Byte)(205)));
            this.m_lblPortNumberValue.BorderColor = System.Drawing.Color.Red;
            this.m_lblPortNumberValue.CausesValidation = false;
            this.m_lblPortNumberValue.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblPortNumberValue.Dock")));
            this.m_lblPortNumberValue.Enabled = ((bool)(resources.GetObject("m_lblPortNumberValue.Enabled")));
            this.m_lblPortNumberValue.Font = ((System.Drawing.Font)(resources.GetObject("m_lblPortNumberValue.Font")));
            this.m_lblPortNumberValue.ForeColor = System.Drawing.Color.Black;
            this.m_lblPortNumberValue.Image = ((System.Drawing.Image)(resources.GetObject("m_lblPortNumberValue.Image")));
            this.m_lblPortNumberValue.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblPortNumberValue.ImageAlign")));
            this.m_lblPortNumberValue.ImageIndex = ((int)(resources.GetObject("m_lblPortNumberValue.ImageIndex")));
            this.m_lblPortNumberValue.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblPortNumberValue.ImeMode")));
            this.m_lblPortNumberValue.Location = ((System.Drawing.Point)(resources.GetObject("m_lblPortNumberValue.Location")));
            this.m_lblPortNumberValue.Name = "m_lblPortNumberValue";
            this.m_lblPortNumberValue.PaintBorder = false;
            this.m_lblPortNumberValue.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblPortNumberValue.RightToLeft")));
            this.m_lblPortNumberValue.Size = ((System.Drawing.Size)(resources.GetObject("m_lblPortNumberValue.Size")));
            this.m_lblPortNumberValue.TabIndex = ((int)(resources.GetObject("m_lblPortNumberValue.TabIndex")));
            this.m_lblPortNumberValue.Text = resources.GetString("m_lblPortNumberValue.Text");
            this.m_lblPortNumberValue.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblPortNumberValue.TextAlign")));
            this.m_lblPortNumberValue.Visible = ((bool)(resources.GetObject("m_lblPortNumberValue.Visible")));
            this.m_lblPortNumberValue.AlraLioFontSize = AlraLio.UI.EFontSize.SIZE_14;
            this.m_lblPortNumberValue.AlraLioFontStyle = AlraLio.UI.EFontStyle.BOLD;
            this.m_lblPortNumberValue.AlraLioFontType = AlraLio.UI.EFontType.SYSTEM;
            // 
            // m_VacuumPumpTurnOff
            // 
            this.m_VacuumPumpTurnOff.AccessibleDescription = resources.GetString("m_VacuumPumpTurnOff.AccessibleDescription");
            this.m_VacuumPumpTurnOff.AccessibleName = resources.GetString("m_VacuumPumpTurnOff.AccessibleName");
            this.m_VacuumPumpTurnOff.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_VacuumPumpTurnOff.Anchor")));
            this.m_VacuumPumpTurnOff.BackColor = System.Drawing.Color.Transparent;
            this.m_VacuumPumpTurnOff.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_VacuumPumpTurnOff.BackgroundImage")));
            this.m_VacuumPumpTurnOff.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_VacuumPumpTurnOff.Dock")));
            this.m_VacuumPumpTurnOff.Enabled = ((bool)(resources.GetObject("m_VacuumPumpTurnOff.Enabled")));
            this.m_VacuumPumpTurnOff.Font = ((System.Drawing.Font)(resources.GetObject("m_VacuumPumpTurnOff.Font")));
            this.m_VacuumPumpTurnOff.Icon = null;
            this.m_VacuumPumpTurnOff.IconLocation = new System.Drawing.Point(0, 0);
            this.m_VacuumPumpTurnOff.IconSize = new System.Drawing.Size(0, 0);
            this.m_VacuumPumpTurnOff.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_VacuumPumpTurnOff.ImeMode")));
            this.m_VacuumPumpTurnOff.InActive = false;
            this.m_VacuumPumpTurnOff.Location = ((System.Drawing.Point)(resources.GetObject("m_VacuumPumpTurnOff.Location")));
            this.m_VacuumPumpTurnOff.Name = "m_VacuumPumpTurnOff";
            this.m_VacuumPumpTurnOff.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_VacuumPumpTurnOff.RightToLeft")));
            this.m_VacuumPumpTurnOff.Selected = false;
            this.m_VacuumPumpTurnOff.Size = ((System.Drawing.Size)(resources.GetObject("m_VacuumPumpTurnOff.Size")));
            this.m_VacuumPumpTurnOff.TabIndex = ((int)(resources.GetObject("m_VacuumPumpTurnOff.TabIndex")));
            this.m_VacuumPumpTurnOff.Text = resources.GetString("m_VacuumPumpTurnOff.Text");
            this.m_VacuumPumpTurnOff.TextCentered = ((bool)(resources.GetObject("m_VacuumPumpTurnOff.TextCentered")));
            this.m_VacuumPumpTurnOff.TextXOffset = ((int)(resources.GetObject("m_VacuumPumpTurnOff.TextXOffset")));
            this.m_VacuumPumpTurnOff.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.m_VacuumPumpTurnOff.Visible = ((bool)(resources.GetObject("m_VacuumPumpTurnOff.Visible")));
            this.m_VacuumPumpTurnOff.AlraLioFontSize = AlraLio.UI.EFontSize.SIZE_10;
            this.m_VacuumPumpTurnOff.AlraLioFontStyle = AlraLio.UI.EFontStyle.REGULAR;
            this.m_VacuumPumpTurnOff.AlraLioFontType = AlraLio.UI.EFontType.SYSTEM;
            this.m_VacuumPumpTurnOff.Click += new EventHandler(OnVaccumPumpTurnedOff);
            // 
            // m_btnCalibrate
            // 
            this.m_btnCalibrate.AccessibleDescription = resources.GetString("m_btnCalibrate.AccessibleDescription");
            this.m_btnCalibrate.AccessibleName = resources.GetString("m_btnCalibrate.AccessibleName");
            this.m_btnCalibrate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnCalibrate.Anchor")));
            this.m_btnCalibrate.BackColor = System.Drawing.Color.Transparent;
            this.m_btnCalibrate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnCalibrate.BackgroundImage")));
            this.m_btnCalibrate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnCalibrate.Dock")));
            this.m_btnCalibrate.Enabled = ((bool)(resources.GetObject("m_btnCalibrate.Enabled")));
            this.m_btnCalibrate.Font = ((System.Drawing.Font)(resources.GetObject("m_btnCalibrate.Font")));
            this.m_btnCalibrate.Icon = null;
            this.m_btnCalibrate.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnCalibrate.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnCalibrate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnCalibrate.ImeMode")));
            this.m_btnCalibrate.InActive = false;
            this.m_btnCalibrate.Location = ((System.Drawing.Point)(resources.GetObject("m_btnCalibrate.Location")));
            this.m_btnCalibrate.Name = "m_btnCalibrate";
            this.m_btnCalibrate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnCalibrate.RightToLeft")));
            this.m_btnCalibrate.Selected = false;
            this.m_btnCalibrate.Size = ((System.Drawing.Size)(resources.GetObject("m_btnCalibrate.Size")));
            this.m_btnCalibrate.TabIndex = ((int)(resources.GetObject("m_btnCalibrate.TabIndex")));
            this.m_btnCalibrate.Text = resources.GetString("m_btnCalibrate.Text");
            this.m_btnCalibrate.TextCentered = ((bool)(resources.GetObject("m_btnCalibrate.TextCentered")));
            this.m_btnCalibrate.TextXOffset = ((int)(resources.GetObject("m_btnCalibrate.TextXOffset")));
            this.m_btnCalibrate.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.m_btnCalibrate.Visible = ((bool)(resources.GetObject("m_btnCalibrate.Visible")));
            this.m_btnCalibrate.AlraLioFontSize = AlraLio.UI.EFontSize.SIZE_10;
            this.m_btnCalibrate.AlraLioFontStyle = AlraLio.UI.EFontStyle.REGULAR;
            this.m_btnCalibrate.AlraLioFontType = AlraLio.UI.EFontType.SYSTEM;
            this.m_btnCalibrate.Click += new EventHandler(OnCalibrateClicked);
            // 
            // m_btnSanityCheck
            // 
            this.m_btnSanityCheck.AccessibleDescription = resources.GetString("m_btnSanityCheck.AccessibleDescription");
            this.m_btnSanityCheck.AccessibleName = resources.GetString("m_btnSanityCheck.AccessibleName");
            this.m_btnSanityCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnSanityCheck.Anchor")));
            this.m_btnSanityCheck.BackColor = System.Drawing.Color.Transparent;
            this.m_btnSanityCheck.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnSanityCheck.BackgroundImage")));
            this.m_btnSanityCheck.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnSanityCheck.Dock")));
            this.m_btnSanityCheck.Enabled = ((bool)(resources.GetObject("m_btnSanityCheck.Enabled")));
            this.m_btnSanityCheck.Font = ((System.Drawing.Font)(resources.GetObject("m_btnSanityCheck.Font")));
            this.m_btnSanityCheck.Icon = null;
            this.m_btnSanityCheck.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnSanityCheck.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnSanityCheck.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnSanityCheck.ImeMode")));
            this.m_btnSanityCheck.InActive = false;
            this.m_btnSanityCheck.Location = ((System.Drawing.Point)(resources.GetObject("m_btnSanityCheck.Location")));
            this.m_btnSanityCheck.Name = "m_btnSanityCheck";
            this.m_btnSanityCheck.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnSanityCheck.RightToLeft")));
            this.m_btnSanityCheck.Selected = false;
            this.m_btnSanityCheck.Size = ((System.Drawing.Size)(resources.GetObject("m_btnSanityCheck.Size")));
            this.m_btnSanityCheck.TabIndex = ((int)(resources.GetObject("m_btnSanityCheck.TabIndex")));
            this.m_btnSanityCheck.Text = resources.GetString("m_btnSanityCheck.Text");
            this.m_btnSanityCheck.TextCentered = ((bool)(resources.GetObject("m_btnSanityCheck.TextCentered")));
            this.m_btnSanityCheck.TextXOffset = ((int)(resources.GetObject("m_btnSanityCheck.TextXOffset")));
            this.m_btnSanityCheck.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.m_btnSanityCheck.Visible = ((bool)(resources.GetObject("m_btnSanityCheck.Visible")));
            this.m_btnSanityCheck.AlraLioFontSize = AlraLio.UI.EFontSize.SIZE_10;
            this.m_btnSanityCheck.AlraLioFontStyle = AlraLio.UI.EFontStyle.REGULAR;
            this.m_btnSanityCheck.AlraLioFontType = AlraLio.UI.EFontType.SYSTEM;
            this.m_btnSanityCheck.Click += new EventHandler(OnSanityCheckClicked);
            // 
            // DlgIntelliTraxConnection
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.m_btnSanityCheck);
            this.Controls.Add(this.m_btnCalibrate);
            this.Controls.Add(this.m_VacuumPumpTurnOff);
            this.Controls.Add(this.m_lblPortNumberValue);
            this.Controls.Add(this.m_btnConnect);
            this.Controls.Add(this.m_btnInstrumentName);
            this.Controls.Add(this.m_lblPortNumber);
            this.Controls.Add(this.m_lblInstrumentName);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "DlgIntelliTraxConnection";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowHelpButton = true;
            this.SizeOfDialog = new System.Drawing.Size(800, 500);
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.TitleText = "INSTRUMENT CONNECTION";
            this.Controls.SetChildIndex(this.m_lblInstrumentName, 0);
            this.Controls.SetChildIndex(this.m_lblPortNumber, 0);
            this.Controls.SetChildIndex(this.m_btnInstrumentName, 0);
            this.Controls.SetChildIndex(this.m_btnConnect, 0);
            this.Controls.SetChildIndex(this.m_btnClose, 0);
            this.Controls.SetChildIndex(this.m_lblClose, 0);
            this.Controls.SetChildIndex(this.m_lblPortNumberValue, 0);
            this.Controls.SetChildIndex(this.m_VacuumPumpTurnOff, 0);
            this.Controls.SetChildIndex(this.m_btnCalibrate, 0);
            this.Controls.SetChildIndex(this.m_btnSanityCheck, 0);
            this.ResumeLayout(false);
        }
        #endregion


        #region events

        /// <summary>
        /// Respond to the close button being clicked.  Passes it on through eCloseView
        /// so that the listener can close the dialog.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void OnCloseClicked(object sender, EventArgs e)
        {
            // Copying the delegate first means a listener removed between the null check and the
            // call cannot cause a null call.
            EventHandler eventHandler = this.eCloseView;
            if (eventHandler != null)
            {
                eventHandler(sender, e);
            }
        }


        /// <summary>
        /// Executes when the connect button is clicked.  Passes the event on through 
        /// eConnect.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void OnConnectClicked(object sender, EventArgs e)
        {
            // The selected look is cleared before listeners run, so a listener that sets
            // ConnectSelected to true during the call keeps its setting.
            this.m_btnConnect.Selected = false;
            EventHandler eventHandler = this.eConnect;
            if (eventHandler != null)
            {
                eventHandler(sender, e);
            }
        }



        /// <summary>
        /// Executes when the calibrate button is clicked.  Passes the event on through 
        /// eCalibrate.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void OnCalibrateClicked(object sender, EventArgs e)
        {
            // Cleared before raising for the same reason as in OnConnectClicked, so a listener's
            // CalibrateSelected change survives.
            this.m_btnCalibrate.Selected = false;
            EventHandler eventHandler = this.eCalibrate;
            if (eventHandler != null)
            {
                eventHandler(sender, e);
            }
        }


        /// <summary>
        /// Executes when the sanity check button is clicked.  Passes the event on through 
        /// eCalibrationCheck.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void OnSanityCheckClicked(object sender, EventArgs e)
        {
            // Raises eCalibrationCheck, so listeners control the button's look afterwards through
            // CalibrationCheckSelected.
            this.m_btnSanityCheck.Selected = false;
            EventHandler eventHandler = this.eCalibrationCheck;
            if (eventHandler != null)
            {
                eventHandler(sender, e);
            }
        }

        /// <summary>
        /// Executes when the vacuum pump turn off button is clicked.  Passes the event on through 
        /// eVacuumOff.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void OnVaccumPumpTurnedOff(object sender, EventArgs e)
        {
            // Raises eVacuumOff after clearing the selected look; listeners can restore it through
            // VacuumOffSelected.
            this.m_VacuumPumpTurnOff.Selected = false;
            EventHandler eventHandler = this.eVacuumOff;
            if (eventHandler != null)
            {
                eventHandler(sender, e);
            }
        }

        /// <summary>
        /// Executes when the instrument name changes.  Passes the event on through 
        /// eInstrumentNameChanged.
        /// </summary>
        private void OnInstrumentNameChanged()
        {
            // The event carries no arguments, so listeners read the new value from InstrumentName.
            AlraLio.Utility.GenericEventHandler eventHandler = this.eInstrumentNameChanged;
            if (eventHandler != null)
            {
                eventHandler();
            }
        }

        
        #endregion



        #region IIntelliTraxConnectionView members

        /// <summary>
        /// Interface method for closing the dialog.
        /// </summary>
        void IIntelliTraxConnectionView.Close()
        {
            // Because the interface member is implemented explicitly, this.Close() calls the
            // form's own Close and does not call back into this method.
            this.Close();
        }


        /// <summary>
        /// Interface method for showing the dialog.
        /// </summary>
        /// <param name="window">Windows to own the dialog.</param>
        /// <returns>Dialog result.</returns>
        DialogResult IIntelliTraxConnectionView.ShowDialog(IWin32Window window)
        {
            // Runs the dialog modally, owned by window, and returns only after it closes, with the
            // form's DialogResult.
            return this.ShowDialog(window);
        }

        #endregion
    }

}
