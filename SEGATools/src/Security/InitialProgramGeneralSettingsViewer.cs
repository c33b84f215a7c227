/*
 * Shows the header fields of an InitialProgramExtended in a read-only WinForms panel.
 * LoadInitialProgram copies trimmed text fields into read-only text boxes and formats the release
 * date. It then calls helpers that color the CRC box by validity, tick the region and media-option
 * check boxes, and select the AIP floating-point rounding radio button. Those check boxes and
 * radios have AutoCheck off, so only code changes them, never a click. The constructor must run
 * InitializeComponent first, because it creates every control the loaders write to.
 */
using System;
using System.Windows.Forms;
using log4net;
using SEGATools.Binary;

namespace SEGATools.Security {
	/// <summary>
	/// User control to view all general settings of an Initial Program object
	/// </summary>
	public class InitialProgramGeneralSettingsViewer : UserControl {
		private static readonly ILog logger = LogManager.GetLogger(typeof(InitialProgramGeneralSettingsViewer));

		private System.ComponentModel.IContainer components;
		private ToolTip toolTip;
		private Label lbHardwareId;
		private Label lbMakerId;
		private Label lbCrc;
		private Label lbReleaseDate;
		private Label lbMedia;
		private Label lbProductId;
		private FlowLayoutPanel fplArea;
		private CheckBox cbAreaJapan;
		private CheckBox cbAreaUs;
		private CheckBox cbAreaEurope;
		private GroupBox gbSupportedAreas;
		private Label lbFirstReadFilename;
		private Label lbCompanyName;
		private Label lbApplicationTitle;
		private TextBox tbHardwareId;
		private TextBox tbMakerId;
		private TextBox tbProductId;
		private TextBox tbProductVersion;
		private TextBox tbMedia;
		private TextBox tbCrc;
		private TextBox tbReleaseDate;
		private TextBox tbFirstFileName;
		private FlowLayoutPanel flpSegaLibrary;
		private GroupBox gbSegaAIPLibrary;
		private TextBox tbCompanyName;
		private TextBox tbApplicationName;
		private FlowLayoutPanel flpMediaOptions;
		private CheckBox cbMediaOptionsVgaSupport;
		private CheckBox cbMediaOptionsUseWindowsCe;
		private GroupBox gbMediaOptions;
		private RadioButton rbSegaLibraryRoundZero;
		private RadioButton rbSegaLibraryRoundNearest;
		
		/// <summary>
		/// Constructor
		/// </summary>
		public InitialProgramGeneralSettingsViewer() {
			InitializeComponent();
		}

		/// <summary>
		/// Load an initial program to view on screen
		/// </summary>
		/// <param name="ip">Initial program to load</param>
		public void LoadInitialProgram(InitialProgramExtended ip) {
			// A null program returns at once, so whatever was loaded before stays on screen.
			if(ip == null) {
				return;
			}
			
			tbApplicationName.Text = ip.SoftwareName.Trim();
			tbHardwareId.Text = ip.HardwareID;
			tbMakerId.Text = ip.MakerID;
			tbFirstFileName.Text = ip.MainBinary.Trim();
			tbCompanyName.Text = ip.CompanyName.Trim();
			tbProductId.Text = ip.ProductID.Trim();
			tbProductVersion.Text = ip.ProductVersion.Trim();
			
			// Date drops the time part. In a .NET custom format, "/" is the current culture's date
			// separator, so 2 January 2000 shows as 2000/01/02 only where that separator is a
			// slash.
			tbReleaseDate.Text = ip.ReleaseDate.Date.ToString("yyyy/MM/dd");
			tbMedia.Text = ip.DeviceInformation.Trim();
			
			SetCRC(ip);
			SetAreaSymbols(ip);
			SetOther(ip);
			
			// Without a library list, the AIP group is left as it was.
			if(ip.Libraries == null) {
				return;
			}
			SetAIPLibrary(ip);
		}
		
		/// <summary>
		/// Set CRC value and check its validity
		/// </summary>
		/// <param name="ip">Initial program</param>
		private void SetCRC(InitialProgram ip) {
			tbCrc.Text = ip.CRC;
			// White text stays readable on either the red or the green background set below.
			tbCrc.ForeColor = System.Drawing.Color.White;
			
			if(!ip.IsCRCValid) {
				tbCrc.BackColor = System.Drawing.Color.Red;
				// The tooltip gives the expected value, so a mismatch can be compared by eye.
				toolTip.SetToolTip(tbCrc, String.Format("Incorrect CRC! Should be {0}", ip.ComputedCRC));
			} else {
				tbCrc.BackColor = System.Drawing.Color.Green;
				// Clearing the tooltip removes an error message left over from an earlier invalid
				// disc.
				toolTip.SetToolTip(tbCrc, String.Empty);
			}
		}

		/// <summary>
		/// Set symbols in area part
		/// </summary>
		/// <param name="ip">Initial program</param>
		private void SetAreaSymbols(InitialProgram ip) {
			cbAreaJapan.Checked = ip.SupportJapanArea;
			cbAreaUs.Checked = ip.SupportUsaArea;
			cbAreaEurope.Checked = ip.SupportEuropeArea;
		}
		
		/// <summary>
		/// Set symbols in other part
		/// </summary>
		/// <param name="ip">Initial program</param>
		private void SetOther(InitialProgram ip) {
			cbMediaOptionsVgaSupport.Checked = ip.SupportVga;
			cbMediaOptionsUseWindowsCe.Checked = ip.UseWindowsCE;
		}

		/// <summary>
		/// Set AIP library version and its floating point mode
		/// </summary>
		/// <param name="ip">Initial program</param>
		private void SetAIPLibrary(InitialProgramExtended ip) {
			// Clear both radios and the title before the early return, so a disc without an AIP
			// library does not keep the previous disc's mode and version.
			rbSegaLibraryRoundZero.Enabled = rbSegaLibraryRoundNearest.Enabled = false;
			rbSegaLibraryRoundZero.Checked = rbSegaLibraryRoundNearest.Checked = false;
			gbSegaAIPLibrary.Text = "SEGA AIP Library:";

			// Library should contain AIP
			SEGALibrary aip_library = ip.Libraries.Find(library => library.GetLibraryType() == SEGALibraryType.AIP);
			
			if(aip_library == null) {
				return;
			}
			
			SEGALibrary fmm_library = ip.Libraries.Find(library => library.GetLibraryType() == SEGALibraryType.FLASH_MEMORY_MANAGER);
			// AIP versions at or below this limit mean round-to-zero. The limit rises to the
			// AIPf_105 version when a flash memory manager library is also present.
			SEGALibraryVersion aip_limit = SEGALibrary.AIP_103.Version;

			if(fmm_library != null) {
				aip_limit = SEGALibrary.AIPf_105.Version;
			}

			// float library setup
			rbSegaLibraryRoundZero.Enabled = rbSegaLibraryRoundNearest.Enabled = false;
			rbSegaLibraryRoundZero.Checked = rbSegaLibraryRoundNearest.Checked = false;

			// Equality counts as round-to-zero. For example, with no flash memory manager, a
			// version equal to AIP_103's selects Round Zero, and any later one selects Round
			// Nearest.
			if(aip_library.Version.CompareTo(aip_limit) <= 0) {
				rbSegaLibraryRoundZero.Checked = true; // round 0
			} else {
				rbSegaLibraryRoundNearest.Checked = true; // round nearest
			}
			
			// The mode is shown either way, but the radios are left greyed out for Windows CE
			// discs.
			if(!ip.UseWindowsCE) {
				rbSegaLibraryRoundZero.Enabled = rbSegaLibraryRoundNearest.Enabled = true;
			}
			
			// The version's string form is appended to the group title.
			gbSegaAIPLibrary.Text = "SEGA AIP Library: v" + aip_library.Version;
		}

		/// <summary>
		/// The components container owns the tooltip, so disposing it also releases the tooltip.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The sample texts set here only show at design time; LoadInitialProgram overwrites every
		/// text box it fills.
		/// </summary>
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			toolTip = new ToolTip(components);
			lbHardwareId = new Label();
			lbMakerId = new Label();
			lbCrc = new Label();
			lbReleaseDate = new Label();
			lbMedia = new Label();
			lbProductId = new Label();
			fplArea = new FlowLayoutPanel();
			cbAreaJapan = new CheckBox();
			cbAreaUs = new CheckBox();
			cbAreaEurope = new CheckBox();
			gbSupportedAreas = new GroupBox();
			lbFirstReadFilename = new Label();
			lbCompanyName = new Label();
			lbApplicationTitle = new Label();
			tbHardwareId = new TextBox();
			tbMakerId = new TextBox();
			tbProductId = new TextBox();
			tbProductVersion = new TextBox();
			tbMedia = new TextBox();
			tbCrc = new TextBox();
			tbReleaseDate = new TextBox();
			tbFirstFileName = new TextBox();
			flpSegaLibrary = new FlowLayoutPanel();
			rbSegaLibraryRoundZero = new RadioButton();
			rbSegaLibraryRoundNearest = new RadioButton();
			gbSegaAIPLibrary = new GroupBox();
			tbCompanyName = new TextBox();
			tbApplicationName = new TextBox();
			flpMediaOptions = new FlowLayoutPanel();
			cbMediaOptionsVgaSupport = new CheckBox();
			cbMediaOptionsUseWindowsCe = new CheckBox();
			gbMediaOptions = new GroupBox();
			fplArea.SuspendLayout();
			gbSupportedAreas.SuspendLayout();
			flpSegaLibrary.SuspendLayout();
			gbSegaAIPLibrary.SuspendLayout();
			flpMediaOptions.SuspendLayout();
			gbMediaOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbHardwareId
			// 
			lbHardwareId.AutoSize = true;
			lbHardwareId.Location = new System.Drawing.Point(3, 55);
			lbHardwareId.Name = "lbHardwareId";
			lbHardwareId.Size = new System.Drawing.Size(70, 13);
			lbHardwareId.TabIndex = 0;
			lbHardwareId.Text = "Hardware ID:";
			// 
			// lbMakerId
			// 
			lbMakerId.AutoSize = true;
			lbMakerId.Location = new System.Drawing.Point(3, 94);
			lbMakerId.Name = "lbMakerId";
			lbMakerId.Size = new System.Drawing.Size(54, 13);
			lbMakerId.TabIndex = 0;
			lbMakerId.Text = "Maker ID:";
			// 
			// lbCrc
			// 
			lbCrc.AutoSize = true;
			lbCrc.Location = new System.Drawing.Point(340, 152);
			lbCrc.Name = "lbCrc";
			lbCrc.Size = new System.Drawing.Size(32, 13);
			lbCrc.TabIndex = 0;
			lbCrc.Text = "CRC:";
			// 
			// lbReleaseDate
			// 
			lbReleaseDate.AutoSize = true;
			lbReleaseDate.Location = new System.Drawing.Point(155, 133);
			lbReleaseDate.Name = "lbReleaseDate";
			lbReleaseDate.Size = new System.Drawing.Size(73, 13);
			lbReleaseDate.TabIndex = 0;
			lbReleaseDate.Text = "Release date:";
			// 
			// lbMedia
			// 
			lbMedia.AutoSize = true;
			lbMedia.Location = new System.Drawing.Point(245, 133);
			lbMedia.Name = "lbMedia";
			lbMedia.Size = new System.Drawing.Size(39, 13);
			lbMedia.TabIndex = 0;
			lbMedia.Text = "Media:";
			// 
			// lbProductId
			// 
			lbProductId.AutoSize = true;
			lbProductId.Location = new System.Drawing.Point(155, 94);
			lbProductId.Name = "lbProductId";
			lbProductId.Size = new System.Drawing.Size(61, 13);
			lbProductId.TabIndex = 0;
			lbProductId.Text = "Product ID:";
			// 
			// fplArea
			// 
			fplArea.AutoSize = true;
			fplArea.Controls.Add(cbAreaJapan);
			fplArea.Controls.Add(cbAreaUs);
			fplArea.Controls.Add(cbAreaEurope);
			fplArea.Dock = DockStyle.Fill;
			fplArea.FlowDirection = FlowDirection.TopDown;
			fplArea.Location = new System.Drawing.Point(3, 16);
			fplArea.Name = "fplArea";
			fplArea.Size = new System.Drawing.Size(112, 69);
			fplArea.TabIndex = 0;
			// 
			// cbAreaJapan
			// 
			cbAreaJapan.AutoCheck = false;
			cbAreaJapan.AutoSize = true;
			cbAreaJapan.Location = new System.Drawing.Point(3, 3);
			cbAreaJapan.Name = "cbAreaJapan";
			cbAreaJapan.Size = new System.Drawing.Size(55, 17);
			cbAreaJapan.TabIndex = 11;
			cbAreaJapan.Text = "Japan";
			cbAreaJapan.UseVisualStyleBackColor = true;
			// 
			// cbAreaUs
			// 
			cbAreaUs.AutoCheck = false;
			cbAreaUs.AutoSize = true;
			cbAreaUs.Location = new System.Drawing.Point(3, 26);
			cbAreaUs.Name = "cbAreaUs";
			cbAreaUs.Size = new System.Drawing.Size(48, 17);
			cbAreaUs.TabIndex = 12;
			cbAreaUs.Text = "USA";
			cbAreaUs.UseVisualStyleBackColor = true;
			// 
			// cbAreaEurope
			// 
			cbAreaEurope.AutoCheck = false;
			cbAreaEurope.AutoSize = true;
			cbAreaEurope.Location = new System.Drawing.Point(3, 49);
			cbAreaEurope.Name = "cbAreaEurope";
			cbAreaEurope.Size = new System.Drawing.Size(60, 17);
			cbAreaEurope.TabIndex = 13;
			cbAreaEurope.Text = "Europe";
			cbAreaEurope.UseVisualStyleBackColor = true;
			// 
			// gbSupportedAreas
			// 
			gbSupportedAreas.AutoSize = true;
			gbSupportedAreas.Controls.Add(fplArea);
			gbSupportedAreas.Location = new System.Drawing.Point(336, 58);
			gbSupportedAreas.Name = "gbSupportedAreas";
			gbSupportedAreas.Size = new System.Drawing.Size(118, 88);
			gbSupportedAreas.TabIndex = 0;
			gbSupportedAreas.TabStop = false;
			gbSupportedAreas.Text = "Supported area(s):";
			// 
			// lbFirstReadFilename
			// 
			lbFirstReadFilename.AutoSize = true;
			lbFirstReadFilename.Location = new System.Drawing.Point(3, 133);
			lbFirstReadFilename.Name = "lbFirstReadFilename";
			lbFirstReadFilename.Size = new System.Drawing.Size(95, 13);
			lbFirstReadFilename.TabIndex = 0;
			lbFirstReadFilename.Text = "First read filename:";
			// 
			// lbCompanyName
			// 
			lbCompanyName.AutoSize = true;
			lbCompanyName.Location = new System.Drawing.Point(155, 55);
			lbCompanyName.Name = "lbCompanyName";
			lbCompanyName.Size = new System.Drawing.Size(89, 13);
			lbCompanyName.TabIndex = 0;
			lbCompanyName.Text = "Company name:";
			// 
			// lbApplicationTitle
			// 
			lbApplicationTitle.AutoSize = true;
			lbApplicationTitle.Location = new System.Drawing.Point(3, 0);
			lbApplicationTitle.Name = "lbApplicationTitle";
			lbApplicationTitle.Size = new System.Drawing.Size(81, 13);
			lbApplicationTitle.TabIndex = 0;
			lbApplicationTitle.Text = "Application title:";
			// 
			// tbHardwareId
			// 
			tbHardwareId.BackColor = System.Drawing.Color.White;
			tbHardwareId.Location = new System.Drawing.Point(6, 71);
			tbHardwareId.MaxLength = 15;
			tbHardwareId.Name = "tbHardwareId";
			tbHardwareId.ReadOnly = true;
			tbHardwareId.Size = new System.Drawing.Size(143, 20);
			tbHardwareId.TabIndex = 2;
			tbHardwareId.Text = "SEGA SEGAKATANA";
			tbHardwareId.TextAlign = HorizontalAlignment.Center;
			// 
			// tbMakerId
			// 
			tbMakerId.BackColor = System.Drawing.Color.White;
			tbMakerId.Location = new System.Drawing.Point(6, 110);
			tbMakerId.Name = "tbMakerId";
			tbMakerId.ReadOnly = true;
			tbMakerId.Size = new System.Drawing.Size(143, 20);
			tbMakerId.TabIndex = 4;
			tbMakerId.Text = "SEGA ENTERPRISES";
			tbMakerId.TextAlign = HorizontalAlignment.Center;
			// 
			// tbProductId
			// 
			tbProductId.BackColor = System.Drawing.Color.White;
			tbProductId.Location = new System.Drawing.Point(158, 110);
			tbProductId.Name = "tbProductId";
			tbProductId.ReadOnly = true;
			tbProductId.Size = new System.Drawing.Size(81, 20);
			tbProductId.TabIndex = 5;
			tbProductId.TextAlign = HorizontalAlignment.Center;
			// 
			// tbProductVersion
			// 
			tbProductVersion.BackColor = System.Drawing.Color.White;
			tbProductVersion.Location = new System.Drawing.Point(248, 110);
			tbProductVersion.Name = "tbProductVersion";
			tbProductVersion.ReadOnly = true;
			tbProductVersion.Size = new System.Drawing.Size(81, 20);
			tbProductVersion.TabIndex = 6;
			tbProductVersion.TextAlign = HorizontalAlignment.Center;
			// 
			// tbMedia
			// 
			tbMedia.BackColor = System.Drawing.Color.White;
			tbMedia.Location = new System.Drawing.Point(248, 149);
			tbMedia.Name = "tbMedia";
			tbMedia.ReadOnly = true;
			tbMedia.Size = new System.Drawing.Size(81, 20);
			tbMedia.TabIndex = 9;
			tbMedia.TextAlign = HorizontalAlignment.Center;
			// 
			// tbCrc
			// 
			tbCrc.BackColor = System.Drawing.Color.White;
			tbCrc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			tbCrc.ForeColor = System.Drawing.Color.White;
			tbCrc.Location = new System.Drawing.Point(378, 149);
			tbCrc.Name = "tbCrc";
			tbCrc.ReadOnly = true;
			tbCrc.Size = new System.Drawing.Size(76, 20);
			tbCrc.TabIndex = 10;
			tbCrc.Text = "FFFF";
			tbCrc.TextAlign = HorizontalAlignment.Center;
			// 
			// tbReleaseDate
			// 
			tbReleaseDate.BackColor = System.Drawing.Color.White;
			tbReleaseDate.Location = new System.Drawing.Point(158, 149);
			tbReleaseDate.Name = "tbReleaseDate";
			tbReleaseDate.ReadOnly = true;
			tbReleaseDate.Size = new System.Drawing.Size(81, 20);
			tbReleaseDate.TabIndex = 8;
			tbReleaseDate.TextAlign = HorizontalAlignment.Center;
			// 
			// tbFirstFileName
			// 
			tbFirstFileName.BackColor = System.Drawing.Color.White;
			tbFirstFileName.Location = new System.Drawing.Point(6, 149);
			tbFirstFileName.Name = "tbFirstFileName";
			tbFirstFileName.ReadOnly = true;
			tbFirstFileName.Size = new System.Drawing.Size(143, 20);
			tbFirstFileName.TabIndex = 7;
			tbFirstFileName.TextAlign = HorizontalAlignment.Center;
			// 
			// flpSegaLibrary
			// 
			flpSegaLibrary.AutoSize = true;
			flpSegaLibrary.Controls.Add(rbSegaLibraryRoundZero);
			flpSegaLibrary.Controls.Add(rbSegaLibraryRoundNearest);
			flpSegaLibrary.Dock = DockStyle.Fill;
			flpSegaLibrary.FlowDirection = FlowDirection.TopDown;
			flpSegaLibrary.Location = new System.Drawing.Point(3, 16);
			flpSegaLibrary.Name = "flpSegaLibrary";
			flpSegaLibrary.Size = new System.Drawing.Size(227, 46);
			flpSegaLibrary.TabIndex = 0;
			// 
			// rbSegaLibraryRoundZero
			// 
			rbSegaLibraryRoundZero.AutoCheck = false;
			rbSegaLibraryRoundZero.AutoSize = true;
			rbSegaLibraryRoundZero.Location = new System.Drawing.Point(3, 3);
			rbSegaLibraryRoundZero.Name = "rbSegaLibraryRoundZero";
			rbSegaLibraryRoundZero.Size = new System.Drawing.Size(152, 17);
			rbSegaLibraryRoundZero.TabIndex = 23;
			rbSegaLibraryRoundZero.TabStop = true;
			rbSegaLibraryRoundZero.Text = "Floating Point: Round Zero";
			rbSegaLibraryRoundZero.UseVisualStyleBackColor = true;
			// 
			// rbSegaLibraryRoundNearest
			// 
			rbSegaLibraryRoundNearest.AutoCheck = false;
			rbSegaLibraryRoundNearest.AutoSize = true;
			rbSegaLibraryRoundNearest.Location = new System.Drawing.Point(3, 26);
			rbSegaLibraryRoundNearest.Name = "rbSegaLibraryRoundNearest";
			rbSegaLibraryRoundNearest.Size = new System.Drawing.Size(167, 17);
			rbSegaLibraryRoundNearest.TabIndex = 24;
			rbSegaLibraryRoundNearest.TabStop = true;
			rbSegaLibraryRoundNearest.Text = "Floating Point: Round Nearest";
			rbSegaLibraryRoundNearest.UseVisualStyleBackColor = true;
			// 
			// gbSegaAIPLibrary
			// 
			gbSegaAIPLibrary.AutoSize = true;
			gbSegaAIPLibrary.Controls.Add(flpSegaLibrary);
			gbSegaAIPLibrary.Location = new System.Drawing.Point(6, 175);
			gbSegaAIPLibrary.Name = "gbSegaAIPLibrary";
			gbSegaAIPLibrary.Size = new System.Drawing.Size(233, 65);
			gbSegaAIPLibrary.TabIndex = 0;
			gbSegaAIPLibrary.TabStop = false;
			gbSegaAIPLibrary.Text = "SEGA AIP Library:";
			// 
			// tbCompanyName
			// 
			tbCompanyName.BackColor = System.Drawing.Color.White;
			tbCompanyName.Location = new System.Drawing.Point(158, 71);
			tbCompanyName.Name = "tbCompanyName";
			tbCompanyName.ReadOnly = true;
			tbCompanyName.Size = new System.Drawing.Size(171, 20);
			tbCompanyName.TabIndex = 3;
			tbCompanyName.TextAlign = HorizontalAlignment.Center;
			// 
			// tbApplicationName
			// 
			tbApplicationName.BackColor = System.Drawing.Color.White;
			tbApplicationName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			tbApplicationName.Location = new System.Drawing.Point(6, 16);
			tbApplicationName.Multiline = true;
			tbApplicationName.Name = "tbApplicationName";
			tbApplicationName.ReadOnly = true;
			tbApplicationName.Size = new System.Drawing.Size(448, 36);
			tbApplicationName.TabIndex = 1;
			tbApplicationName.Text = "THIS IS A SAMPLE DISK FOR USE INTHE OFFICE ONLY / DO NOT SELL / DO NOT CARRY OUT FROM THE OFFICE";
			tbApplicationName.TextAlign = HorizontalAlignment.Center;
			// 
			// flpMediaOptions
			// 
			flpMediaOptions.AutoSize = true;
			flpMediaOptions.Controls.Add(cbMediaOptionsVgaSupport);
			flpMediaOptions.Controls.Add(cbMediaOptionsUseWindowsCe);
			flpMediaOptions.Dock = DockStyle.Fill;
			flpMediaOptions.FlowDirection = FlowDirection.TopDown;
			flpMediaOptions.Location = new System.Drawing.Point(3, 16);
			flpMediaOptions.Name = "flpMediaOptions";
			flpMediaOptions.Size = new System.Drawing.Size(200, 46);
			flpMediaOptions.TabIndex = 22;
			// 
			// cbMediaOptionsVgaSupport
			// 
			cbMediaOptionsVgaSupport.AutoCheck = false;
			cbMediaOptionsVgaSupport.AutoSize = true;
			cbMediaOptionsVgaSupport.Location = new System.Drawing.Point(3, 3);
			cbMediaOptionsVgaSupport.Name = "cbMediaOptionsVgaSupport";
			cbMediaOptionsVgaSupport.Size = new System.Drawing.Size(118, 17);
			cbMediaOptionsVgaSupport.TabIndex = 16;
			cbMediaOptionsVgaSupport.Text = "VGA box supported";
			cbMediaOptionsVgaSupport.UseVisualStyleBackColor = true;
			// 
			// cbMediaOptionsUseWindowsCe
			// 
			cbMediaOptionsUseWindowsCe.AutoCheck = false;
			cbMediaOptionsUseWindowsCe.AutoSize = true;
			cbMediaOptionsUseWindowsCe.Location = new System.Drawing.Point(3, 26);
			cbMediaOptionsUseWindowsCe.Name = "cbMediaOptionsUseWindowsCe";
			cbMediaOptionsUseWindowsCe.Size = new System.Drawing.Size(106, 17);
			cbMediaOptionsUseWindowsCe.TabIndex = 17;
			cbMediaOptionsUseWindowsCe.Text = "Use WindowsCE";
			cbMediaOptionsUseWindowsCe.UseVisualStyleBackColor = true;
			// 
			// gbMediaOptions
			// 
			gbMediaOptions.AutoSize = true;
			gbMediaOptions.Controls.Add(flpMediaOptions);
			gbMediaOptions.Location = new System.Drawing.Point(248, 175);
			gbMediaOptions.Name = "gbMediaOptions";
			gbMediaOptions.Size = new System.Drawing.Size(206, 65);
			gbMediaOptions.TabIndex = 0;
			gbMediaOptions.TabStop = false;
			gbMediaOptions.Text = "Other:";
			// 
			// InitialProgramGeneralSettingsViewer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(gbMediaOptions);
			this.Controls.Add(gbSegaAIPLibrary);
			this.Controls.Add(tbApplicationName);
			this.Controls.Add(tbCompanyName);
			this.Controls.Add(tbFirstFileName);
			this.Controls.Add(tbReleaseDate);
			this.Controls.Add(tbCrc);
			this.Controls.Add(tbMedia);
			this.Controls.Add(tbProductVersion);
			this.Controls.Add(tbProductId);
			this.Controls.Add(tbMakerId);
			this.Controls.Add(tbHardwareId);
			this.Controls.Add(lbApplicationTitle);
			this.Controls.Add(lbCompanyName);
			this.Controls.Add(lbFirstReadFilename);
			this.Controls.Add(gbSupportedAreas);
			this.Controls.Add(lbProductId);
			this.Controls.Add(lbMedia);
			this.Controls.Add(lbReleaseDate);
			this.Controls.Add(lbCrc);
			this.Controls.Add(lbMakerId);
			this.Controls.Add(lbHardwareId);
			this.Name = "InitialProgramGeneralSettingsViewer";
			this.Size = new System.Drawing.Size(460, 246);
			fplArea.ResumeLayout(false);
			fplArea.PerformLayout();
			gbSupportedAreas.ResumeLayout(false);
			gbSupportedAreas.PerformLayout();
			flpSegaLibrary.ResumeLayout(false);
			flpSegaLibrary.PerformLayout();
			gbSegaAIPLibrary.ResumeLayout(false);
			gbSegaAIPLibrary.PerformLayout();
			flpMediaOptions.ResumeLayout(false);
			flpMediaOptions.PerformLayout();
			gbMediaOptions.ResumeLayout(false);
			gbMediaOptions.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
