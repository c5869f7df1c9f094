/*
 * An options page for printing letters: it shows the printer, paper size, margins and the
 * signature and legal-info HTML held in Preferences, and writes them back when focus leaves the
 * page. The printer choice drives the rest. Selecting a printer rebuilds the paper list and
 * margins from that printer's defaults, so stored values must be applied after any selection. The
 * printer list holds only the stored or default printer until its first drop-down, when all
 * installed printers are loaded once. Margins are shown in centimetres and stored in points. Hover
 * tooltip text goes to ControlInfoChanged subscribers instead of popups.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using LandaNia.Logic;			// for PrintInformation
using LandaNia.Data;
using System.Data;
using onlyconnect;

namespace LandaNia.UI.OptionForms
{
	/// <summary>
	/// Summary description for LandaniaOptionsLetter.
	/// </summary>
	public class LandaniaOptionsLetter : OptionPage
	{
		private System.Windows.Forms.CheckBox chkSendSignature;
		private System.Windows.Forms.ComboBox cmbAllPrinters;
		private System.Windows.Forms.Label lblPrinterToUse;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.HelpProvider helpProvider;
		private onlyconnect.HtmlEditor htmlEditorSignature;
		private System.Windows.Forms.Panel pnlSignature;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel pnlLegalInfo;
		private onlyconnect.HtmlEditor htmlEditorLegalInfo;
		private System.Windows.Forms.CheckBox chkSendLegalInfo;
		private System.Windows.Forms.Button btnEditSignature;
		private System.Windows.Forms.Button btnEditLegalInfo;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tbPageGeneral;
		private System.Windows.Forms.TabPage tbPageLayout;
		private System.Windows.Forms.GroupBox groupBox1;
		private LandaNia.Editors.GroupBoxLine grpBoxPaperSize;
		private LandaNia.Editors.GroupBoxLine grpBoxMargins;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtBottomMargin;
		private System.Windows.Forms.TextBox txtTopMargin;
		private System.Windows.Forms.TextBox txtRightMargin;
		private System.Windows.Forms.TextBox txtLeftMargin;
		private System.Windows.Forms.ComboBox cmbPaperSizes;
		private System.Windows.Forms.CheckBox chkOnlyPrint2RecWithAddress;


		/// <summary>
		/// Backing delegate for ControlInfoChanged; it is null while no handler is attached, which
		/// is why OnControlInfoChanged tests it before invoking.
		/// </summary>
		private ControlInfoChangedDelegate co;
		/// <summary>
		/// Turns true after the first drop-down loads the installed printers and is never reset, so
		/// later drop-downs keep the list as it is.
		/// </summary>
		private bool m_CMBPrintersFilled = false;

		#region custom constructor
		/// <summary>
		/// ShowMailConfiguration must follow InitializeComponent, because it relies on the
		/// SelectedIndexChanged handler wired there to fill the paper sizes before the stored size
		/// is selected.
		/// </summary>
		public LandaniaOptionsLetter(LandaniaOptionsFRM baseForm) : base(baseForm)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			// end of InitializeComponent

			ShowMailConfiguration();
			// Popups are off. The tooltip texts are still read in Control_MouseHover and sent to
			// the status bar instead.
			this.toolTip.Active = false;
			this.SetToolTips();

			// Activation is held off until the document has loaded. The ReadyStateChanged handler
			// turns it back on after applying the 10-point font.
			this.htmlEditorSignature.IsActivationEnabled = false;
			this.htmlEditorSignature.ReadyStateChanged += new ReadyStateChangedHandler(htmlEditorSignature_ReadyStateChanged);		// for using font size

						
			this.htmlEditorLegalInfo.IsActivationEnabled = false;
			this.htmlEditorLegalInfo.ReadyStateChanged += new ReadyStateChangedHandler(htmlEditorLegalInfo_ReadyStateChanged);		// for using font size

		}
        #endregion
    
		#region Tooltips
		public event ControlInfoChangedDelegate ControlInfoChanged
		{	// this event is used as a tooltip to the status-bar
			// Synchronized locks on this instance while the handler list changes.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.co += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.co -= value;
			}

		}
		/// <summary>
		/// Overwrites the help strings that InitializeComponent loaded for these two controls, so
		/// it must run after it; the other controls keep their form-resource help text.
		/// </summary>
		private void SetToolTips()
		{//Adding Tooltips to controls
			this.helpProvider.SetHelpString(this.chkSendSignature,ResLocator.GetResStr(ResLocator.UIResManager,"RES_INFO_UsePrintSignature"));
			this.helpProvider.SetHelpString(this.cmbAllPrinters,ResLocator.GetResStr(ResLocator.UIResManager,"RES_INFO_AllPrinters"));
		}
		#endregion

		/// <summary>
		/// The components container owns the ToolTip; child controls are released by base.Dispose
		/// through the control tree.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region fill data from configuration to dialog

		/// <summary>
		/// Called once from the constructor. An empty STDPrinter falls back to the system default
		/// printer name, so the single-entry list is never empty.
		/// </summary>
		private void ShowMailConfiguration()
		{
			this.chkSendSignature.Checked = Preferences.SendLetterSignature;
			this.chkOnlyPrint2RecWithAddress.Checked = Preferences.OnlyPrintWhenAddressAvailable;
			
			if (Preferences.STDPrinter != "")
			{
				this.cmbAllPrinters.Items.Add(Preferences.STDPrinter);
			}
			else
			{
				this.cmbAllPrinters.Items.Add(PrintInformation.GetDefaultPrinter());
			}
			// The list holds one entry here, so index 0 is valid. Setting it fires
			// SelectedIndexChanged, which replaces the paper sizes and margins with the printer
			// defaults. The stored values below must therefore be applied after this line.
			this.cmbAllPrinters.SelectedIndex = 0;

			// Matched against the items by Equals. A size the printer does not list is not
			// selected.
			this.cmbPaperSizes.SelectedItem = Preferences.PrintPaperSize;
			
			// fill margins
			this.ShowMargin(Preferences.PaperMargin);

			// Loading starts the document; the ReadyStateChanged handlers apply the font once the
			// state reaches complete.
			this.htmlEditorSignature.LoadDocument(Preferences.LetterSignature);
			this.htmlEditorLegalInfo.LoadDocument(Preferences.LetterLegalInfo);
		}
		#endregion
		
		#region Save configuration from dialog to configuration

		/// <summary>saves the various configurations in the dialog to the corresponding classes</summary>
		private void SaveConfiguration()
		{
			// Assignments run in order. If a margin fails to parse, the settings above it are
			// stored, and the margins and editor HTML below are not.
			try
			{
				Preferences.SendLetterSignature = this.chkSendSignature.Checked;
				Preferences.OnlyPrintWhenAddressAvailable = this.chkOnlyPrint2RecWithAddress.Checked;
				// False when nothing is selected. STDPrinter then keeps its previous value.
				if (this.cmbAllPrinters.SelectedItem is string)
				{
					Preferences.STDPrinter = this.cmbAllPrinters.SelectedItem.ToString();
				}

				// The selected object is one of the PrintPaperSize items built in
				// ShowSettingsOfPrinter.
				Preferences.PrintPaperSize= (PrintPaperSize)this.cmbPaperSizes.SelectedItem;
				// Text is in centimetres and storage is in whole points. The int cast drops the
				// fraction, so a conversion giving 70.87 is stored as 70.
				Preferences.PaperMargin =new PaperMargin((int)UnitConversions.FromCmToPoint(Single.Parse(this.txtLeftMargin.Text)),
					(int)UnitConversions.FromCmToPoint(Single.Parse(this.txtRightMargin.Text)),
					(int)UnitConversions.FromCmToPoint(Single.Parse(this.txtTopMargin.Text)),
					(int)UnitConversions.FromCmToPoint(Single.Parse(this.txtBottomMargin.Text)));

				// Until an editor is ready, its stored HTML is left unchanged.
				if (this.htmlEditorSignature.IsReady)
					Preferences.LetterSignature = this.htmlEditorSignature.HTML;
				if (this.htmlEditorLegalInfo.IsReady)
					Preferences.LetterLegalInfo = this.htmlEditorLegalInfo.HTML;
			}
			catch
			{}
		}
		#endregion

		/// <summary>
		/// Builds a PrinterSettings for the named printer and rebuilds the paper list from its
		/// PaperSizes. Clearing the items first drops any earlier paper selection, and the
		/// printer's default page size is then selected in its place.
		/// </summary>
		private void ShowSettingsOfPrinter(string printerName)
		{
			// For an unknown printer, the paper list and margins are left as they are.
			if (PrintInformation.DoesPrinterExist(printerName))
			{
				System.Drawing.Printing.PrinterSettings settings = new System.Drawing.Printing.PrinterSettings();
				settings.PrinterName = printerName;

				this.cmbPaperSizes.Items.Clear();
				// Items are PrintPaperSize wrappers, so the list shows each item's PaperName
				// property.
				this.cmbPaperSizes.DisplayMember="PaperName";
				
				System.Drawing.Printing.PrinterSettings.PaperSizeCollection paperSizes = settings.PaperSizes;
				foreach (System.Drawing.Printing.PaperSize pp in paperSizes)
				{
					this.cmbPaperSizes.Items.Add(new PrintPaperSize(pp));
				}
				// Selected by Equals against the freshly built items.
				this.cmbPaperSizes.SelectedItem = new PrintPaperSize(settings.DefaultPageSettings.PaperSize);

				{
					// The printer's default margins replace whatever the text boxes held,
					// including values the user typed.
					PaperMargin margin = new PaperMargin(settings.DefaultPageSettings.Margins);
					this.ShowMargin(margin);
				}
			}
		}
		/// <summary>
		/// Converts each side from points to centimetres for the four text boxes. For example, a
		/// side that converts to 2.54123 cm shows as "2.54". Each write raises
		/// txtMargin_TextChanged, which may rewrite the text to the extracted number. The variable
		/// leftMargin is reused for every side.
		/// </summary>
		private void ShowMargin(PaperMargin margin)
		{
			// Rounded to two decimals for display. Single.Parse in SaveConfiguration reads the
			// text back with the same culture.
			double leftMargin = Math.Round(UnitConversions.FromPointToCm(margin.Left),2);
			this.txtLeftMargin.Text = leftMargin.ToString();
			leftMargin = Math.Round(UnitConversions.FromPointToCm(margin.Right),2);
			this.txtRightMargin.Text = leftMargin.ToString();
			leftMargin = Math.Round(UnitConversions.FromPointToCm(margin.Bottom),2);
			this.txtBottomMargin.Text = leftMargin.ToString();
			leftMargin = Math.Round(UnitConversions.FromPointToCm(margin.Top),2);
			this.txtTopMargin.Text = leftMargin.ToString();
		}

		/// <summary>
		/// Wired to Leave in InitializeComponent, so every exit from the page saves all fields at
		/// once.
		/// </summary>
		private void LandaniaOptionsLetter_Leave(object sender, System.EventArgs e)
		{
			// Settings are stored only when focus leaves the page.
			this.SaveConfiguration();
		}

		/// <summary>
		/// Disabling the panel also disables the signature editor inside it, so double-clicking it
		/// cannot open the edit dialog.
		/// </summary>
		private void chkSendSignature_CheckedChanged(object sender, System.EventArgs e)
		{
			// Also runs when the constructor sets Checked from preferences, if that changes the
			// value.
			this.pnlSignature.Enabled = this.chkSendSignature.Checked;
	
		}

		#region handling controls
		/// <summary>
		/// OnMouseover we have to show the tooltip in the statusbar
		/// </summary>
		private void Control_MouseHover(object sender, System.EventArgs e)
		{
			//Fetching Tool Tip for the Control
			string message = this.toolTip.GetToolTip((System.Windows.Forms.Control)sender);
			// Controls without tooltip text raise no event.
			if (message != "")
			{
				this.OnControlInfoChanged(message);
			}
		}
		
		/// <summary>
		/// Passes this page as sender and the tooltip text as the message to every attached
		/// handler; without handlers nothing happens.
		/// </summary>
		private void OnControlInfoChanged(string message)
		{
			if (this.co != null)
			{
				this.co(this,message);
			}
		}
		#endregion


		#region Editor event handlers

		/// <summary>
		/// Opens a modal TextEditorFRM seeded with the current HTML. btnEditSignature_Click reuses
		/// this method.
		/// </summary>
		private void htmlEditorSignature_DoubleClick(object sender, System.EventArgs e)
		{
			TextEditorFRM dlg =new TextEditorFRM(this.htmlEditorSignature.HTML);
			dlg.ShowDialog();
			// The editor is reloaded with EditValue however the dialog was closed, so EditValue
			// alone decides the new content.
			this.htmlEditorSignature.LoadDocument(dlg.EditValue);
		}
		private void htmlEditorLegalInfo_DoubleClick(object sender, System.EventArgs e)
		{
			TextEditorFRM dlg =new TextEditorFRM(this.htmlEditorLegalInfo.HTML);
			dlg.ShowDialog();
			this.htmlEditorLegalInfo.LoadDocument(dlg.EditValue);
		}

		
		private void htmlEditorSignature_ReadyStateChanged(object sender, onlyconnect.ReadyStateChangedEventArgs e)
		{
			// Runs only once per editor. Activation stays off from the constructor until the first
			// "complete" state; setting it true here blocks later loads, such as those after the
			// edit dialog, from resetting the font.
			if ((e.ReadyState == "complete")&&(!this.htmlEditorSignature.IsActivationEnabled))
			{
				// Keeps the control's font family and sets only the size to 10 points for the
				// current selection.
				htmlEditorSignature.SelectionFont = new Font(htmlEditorSignature.Font.FontFamily,10);
				this.htmlEditorSignature.IsActivationEnabled = true;
			}
				
		}
		/// <summary>
		/// Same one-time font setup as the signature handler, applied to the legal-info editor.
		/// </summary>
		private void htmlEditorLegalInfo_ReadyStateChanged(object sender, onlyconnect.ReadyStateChangedEventArgs e)
		{
			if ((e.ReadyState == "complete")&&(!this.htmlEditorLegalInfo.IsActivationEnabled))
			{
				htmlEditorLegalInfo.SelectionFont = new Font(htmlEditorLegalInfo.Font.FontFamily,10);
				this.htmlEditorLegalInfo.IsActivationEnabled = true;
			}
				
		}

		#endregion
		
		/// <summary>
		/// Runs on every drop-down, but only the first one does work.
		/// </summary>
		private void cmbAllPrinters_DropDown(object sender, System.EventArgs e)
		{
			if (!this.m_CMBPrintersFilled)
			{
				// Items.Clear drops the selection. It is restored afterwards. If the stored
				// printer is not installed, nothing ends up selected.
				object tmpSelectedValue = this.cmbAllPrinters.SelectedItem;
				// Detached during the refill so that Clear and the restored selection do not call
				// ShowSettingsOfPrinter, which would replace the paper size and margins on screen
				// with printer defaults.
				this.cmbAllPrinters.SelectedIndexChanged -= new System.EventHandler(this.cmbAllPrinters_SelectedIndexChanged);
				this.cmbAllPrinters.Items.Clear();
				// Only this list is shown from now on; a printer installed later appears only in a
				// new instance of the page.
				System.Collections.Specialized.StringCollection allPrinters =PrintInformation.InstalledPrinters();
				foreach (string str in allPrinters)
				{
					this.cmbAllPrinters.Items.Add(str);
				}
				this.cmbAllPrinters.SelectedItem = tmpSelectedValue;
				this.cmbAllPrinters.SelectedIndexChanged += new System.EventHandler(this.cmbAllPrinters_SelectedIndexChanged);
				m_CMBPrintersFilled = true;
			}
		}

		/// <summary>
		/// Fires for the constructor's index assignment and for user choices. A null selection is
		/// skipped because there is no printer name to look up.
		/// </summary>
		private void cmbAllPrinters_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.cmbAllPrinters.SelectedItem != null)
			{
				this.ShowSettingsOfPrinter(this.cmbAllPrinters.SelectedItem.ToString());
			}
		}

		/// <summary>
		/// Shares the double-click path, so the button and the double-click behave the same.
		/// </summary>
		private void btnEditSignature_Click(object sender, System.EventArgs e)
		{
			this.htmlEditorSignature_DoubleClick(sender,e);
		}

		/// <summary>
		/// Same sharing for the legal-info editor.
		/// </summary>
		private void btnEditLegalInfo_Click(object sender, System.EventArgs e)
		{
			this.htmlEditorLegalInfo_DoubleClick(sender,e);
		}

		/// <summary>
		/// Shared by all four margin boxes through TextChanged, so the sender decides which box is
		/// cleaned.
		/// </summary>
		private void txtMargin_TextChanged(object sender, System.EventArgs e)
		{
			TextBox margin = (TextBox)sender;
			// The "0" is overwritten by the assignment inside the condition before it is read.
			string tempString = "0";
			if ((tempString = OperationsOnString.GetNumberOutOfString(margin.Text, OperationsOnString.TypeOfNumber.Decimal))!="")
			{
				
				// Writing Text raises TextChanged again. This check ends that second pass once the
				// text equals the extracted number.
				if (tempString != margin.Text)	//number changed <-> textbox && number should be------> textbox
					margin.Text = tempString;
			}else
			{
				// When no number can be extracted, the last edit is reverted.
				margin.Undo();
			}
		}
		private void cmbEditors_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Runs on each show and hide; only showing changes anything. With any editor other than
		/// MSHTML or MSPublisher, every field stays enabled and keeps its current value.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged (e);
			// The fields are re-enabled on every show and then locked according to the letter
			// editor. Locked fields show the stored preferences, not printer defaults.
			if (this.Visible)
			{
				this.cmbPaperSizes.Enabled = true;
				this.txtBottomMargin.Enabled = true;
				this.txtTopMargin.Enabled=true;
				this.txtLeftMargin.Enabled=true;
				this.txtRightMargin.Enabled=true;
				if (Preferences.LetterEditor == UsableEditors.MSHTML)
				{
					// The paper list is filled only once a printer is selected, so without one
					// there is nothing to match the stored size against.
					if (this.cmbAllPrinters.SelectedItem != null)
					{
						this.cmbPaperSizes.SelectedItem = Preferences.PrintPaperSize;
					}
					// With MSHTML, only the paper size is fixed. With MSPublisher, the margins are
					// fixed as well.
					this.cmbPaperSizes.Enabled = false;
				}else if (Preferences.LetterEditor == UsableEditors.MSPublisher)
				{
					if (this.cmbAllPrinters.SelectedItem != null)
					{
						// The stored margins replace what a printer change may have shown, because
						// the boxes are about to be locked.
						this.ShowMargin(Preferences.PaperMargin);
						this.cmbPaperSizes.SelectedItem = Preferences.PrintPaperSize;
					}
					this.cmbPaperSizes.Enabled = false;
					this.txtBottomMargin.Enabled = false;
					this.txtTopMargin.Enabled=false;
					this.txtLeftMargin.Enabled=false;
					this.txtRightMargin.Enabled=false;
				}
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LandaniaOptionsLetter));
			this.cmbAllPrinters = new System.Windows.Forms.ComboBox();
			this.lblPrinterToUse = new System.Windows.Forms.Label();
			this.chkSendSignature = new System.Windows.Forms.CheckBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.htmlEditorSignature = new onlyconnect.HtmlEditor();
			this.pnlSignature = new System.Windows.Forms.Panel();
			this.pnlLegalInfo = new System.Windows.Forms.Panel();
			this.htmlEditorLegalInfo = new onlyconnect.HtmlEditor();
			this.chkSendLegalInfo = new System.Windows.Forms.CheckBox();
			this.btnEditLegalInfo = new System.Windows.Forms.Button();
			this.btnEditSignature = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tbPageGeneral = new System.Windows.Forms.TabPage();
			this.chkOnlyPrint2RecWithAddress = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.grpBoxMargins = new LandaNia.Editors.GroupBoxLine();
			this.txtBottomMargin = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtTopMargin = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtRightMargin = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtLeftMargin = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.grpBoxPaperSize = new LandaNia.Editors.GroupBoxLine();
			this.cmbPaperSizes = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tbPageLayout = new System.Windows.Forms.TabPage();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.pnlSignature.SuspendLayout();
			this.pnlLegalInfo.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tbPageGeneral.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.grpBoxMargins.SuspendLayout();
			this.grpBoxPaperSize.SuspendLayout();
			this.tbPageLayout.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmbAllPrinters
			// 
			this.cmbAllPrinters.AccessibleDescription = resources.GetString("cmbAllPrinters.AccessibleDescription");
			this.cmbAllPrinters.AccessibleName = resources.GetString("cmbAllPrinters.AccessibleName");
			this.cmbAllPrinters.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbAllPrinters.Anchor")));
			this.cmbAllPrinters.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbAllPrinters.BackgroundImage")));
			this.cmbAllPrinters.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbAllPrinters.Dock")));
			this.cmbAllPrinters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAllPrinters.Enabled = ((bool)(resources.GetObject("cmbAllPrinters.Enabled")));
			this.cmbAllPrinters.Font = ((System.Drawing.Font)(resources.GetObject("cmbAllPrinters.Font")));
			this.helpProvider.SetHelpKeyword(this.cmbAllPrinters, resources.GetString("cmbAllPrinters.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.cmbAllPrinters, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbAllPrinters.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.cmbAllPrinters, resources.GetString("cmbAllPrinters.HelpString"));
			this.cmbAllPrinters.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbAllPrinters.ImeMode")));
			this.cmbAllPrinters.IntegralHeight = ((bool)(resources.GetObject("cmbAllPrinters.IntegralHeight")));
			this.cmbAllPrinters.Location = ((System.Drawing.Point)(resources.GetObject("cmbAllPrinters.Location")));
			this.cmbAllPrinters.MaxDropDownItems = ((int)(resources.GetObject("cmbAllPrinters.MaxDropDownItems")));
			this.cmbAllPrinters.MaxLength = ((int)(resources.GetObject("cmbAllPrinters.MaxLength")));
			this.cmbAllPrinters.Name = "cmbAllPrinters";
			this.cmbAllPrinters.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbAllPrinters.RightToLeft")));
			this.helpProvider.SetShowHelp(this.cmbAllPrinters, ((bool)(resources.GetObject("cmbAllPrinters.ShowHelp"))));
			this.cmbAllPrinters.Size = ((System.Drawing.Size)(resources.GetObject("cmbAllPrinters.Size")));
			this.cmbAllPrinters.TabIndex = ((int)(resources.GetObject("cmbAllPrinters.TabIndex")));
			this.cmbAllPrinters.Text = resources.GetString("cmbAllPrinters.Text");
			this.toolTip.SetToolTip(this.cmbAllPrinters, resources.GetString("cmbAllPrinters.ToolTip"));
			this.cmbAllPrinters.Visible = ((bool)(resources.GetObject("cmbAllPrinters.Visible")));
			this.cmbAllPrinters.DropDown += new System.EventHandler(this.cmbAllPrinters_DropDown);
			this.cmbAllPrinters.MouseHover += new System.EventHandler(this.Control_MouseHover);
			this.cmbAllPrinters.SelectedIndexChanged += new System.EventHandler(this.cmbAllPrinters_SelectedIndexChanged);
			// 
			// lblPrinterToUse
			// 
			this.lblPrinterToUse.AccessibleDescription = resources.GetString("lblPrinterToUse.AccessibleDescription");
			this.lblPrinterToUse.AccessibleName = resources.GetString("lblPrinterToUse.AccessibleName");
			this.lblPrinterToUse.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPrinterToUse.Anchor")));
			this.lblPrinterToUse.AutoSize = ((bool)(resources.GetObject("lblPrinterToUse.AutoSize")));
			this.lblPrinterToUse.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPrinterToUse.Dock")));
			this.lblPrinterToUse.Enabled = ((bool)(resources.GetObject("lblPrinterToUse.Enabled")));
			this.lblPrinterToUse.Font = ((System.Drawing.Font)(resources.GetObject("lblPrinterToUse.Font")));
			this.helpProvider.SetHelpKeyword(this.lblPrinterToUse, resources.GetString("lblPrinterToUse.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.lblPrinterToUse, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblPrinterToUse.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.lblPrinterToUse, resources.GetString("lblPrinterToUse.HelpString"));
			this.lblPrinterToUse.Image = ((System.Drawing.Image)(resources.GetObject("lblPrinterToUse.Image")));
			this.lblPrinterToUse.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPrinterToUse.ImageAlign")));
			this.lblPrinterToUse.ImageIndex = ((int)(resources.GetObject("lblPrinterToUse.ImageIndex")));
			this.lblPrinterToUse.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPrinterToUse.ImeMode")));
			this.lblPrinterToUse.Location = ((System.Drawing.Point)(resources.GetObject("lblPrinterToUse.Location")));
			this.lblPrinterToUse.Name = "lblPrinterToUse";
			this.lblPrinterToUse.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPrinterToUse.RightToLeft")));
			this.helpProvider.SetShowHelp(this.lblPrinterToUse, ((bool)(resources.GetObject("lblPrinterToUse.ShowHelp"))));
			this.lblPrinterToUse.Size = ((System.Drawing.Size)(resources.GetObject("lblPrinterToUse.Size")));
			this.lblPrinterToUse.TabIndex = ((int)(resources.GetObject("lblPrinterToUse.TabIndex")));
			this.lblPrinterToUse.Text = resources.GetString("lblPrinterToUse.Text");
			this.lblPrinterToUse.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPrinterToUse.TextAlign")));
			this.toolTip.SetToolTip(this.lblPrinterToUse, resources.GetString("lblPrinterToUse.ToolTip"));
			this.lblPrinterToUse.Visible = ((bool)(resources.GetObject("lblPrinterToUse.Visible")));
			// 
			// chkSendSignature
			// 
			this.chkSendSignature.AccessibleDescription = resources.GetString("chkSendSignature.AccessibleDescription");
			this.chkSendSignature.AccessibleName = resources.GetString("chkSendSignature.AccessibleName");
			this.chkSendSignature.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkSendSignature.Anchor")));
			this.chkSendSignature.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkSendSignature.Appearance")));
			this.chkSendSignature.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkSendSignature.BackgroundImage")));
			this.chkSendSignature.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkSendSignature.CheckAlign")));
			this.chkSendSignature.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkSendSignature.Dock")));
			this.chkSendSignature.Enabled = ((bool)(resources.GetObject("chkSendSignature.Enabled")));
			this.chkSendSignature.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkSendSignature.FlatStyle")));
			this.chkSendSignature.Font = ((System.Drawing.Font)(resources.GetObject("chkSendSignature.Font")));
			this.helpProvider.SetHelpKeyword(this.chkSendSignature, resources.GetString("chkSendSignature.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.chkSendSignature, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkSendSignature.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.chkSendSignature, resources.GetString("chkSendSignature.HelpString"));
			this.chkSendSignature.Image = ((System.Drawing.Image)(resources.GetObject("chkSendSignature.Image")));
			this.chkSendSignature.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkSendSignature.ImageAlign")));
			this.chkSendSignature.ImageIndex = ((int)(resources.GetObject("chkSendSignature.ImageIndex")));
			this.chkSendSignature.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkSendSignature.ImeMode")));
			this.chkSendSignature.Location = ((System.Drawing.Point)(resources.GetObject("chkSendSignature.Location")));
			this.chkSendSignature.Name = "chkSendSignature";
			this.chkSendSignature.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkSendSignature.RightToLeft")));
			this.helpProvider.SetShowHelp(this.chkSendSignature, ((bool)(resources.GetObject("chkSendSignature.ShowHelp"))));
			this.chkSendSignature.Size = ((System.Drawing.Size)(resources.GetObject("chkSendSignature.Size")));
			this.chkSendSignature.TabIndex = ((int)(resources.GetObject("chkSendSignature.TabIndex")));
			this.chkSendSignature.Text = resources.GetString("chkSendSignature.Text");
			this.chkSendSignature.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkSendSignature.TextAlign")));
			this.toolTip.SetToolTip(this.chkSendSignature, resources.GetString("chkSendSignature.ToolTip"));
			this.chkSendSignature.Visible = ((bool)(resources.GetObject("chkSendSignature.Visible")));
			this.chkSendSignature.MouseHover += new System.EventHandler(this.Control_MouseHover);
			this.chkSendSignature.CheckedChanged += new System.EventHandler(this.chkSendSignature_CheckedChanged);
			// 
			// htmlEditorSignature
			// 
			this.htmlEditorSignature.AccessibleDescription = resources.GetString("htmlEditorSignature.AccessibleDescription");
			this.htmlEditorSignature.AccessibleName = resources.GetString("htmlEditorSignature.AccessibleName");
			this.htmlEditorSignature.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("htmlEditorSignature.Anchor")));
			this.htmlEditorSignature.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("htmlEditorSignature.BackgroundImage")));
			this.htmlEditorSignature.Border = false;
			this.htmlEditorSignature.DefaultComposeSettings.BackColor = System.Drawing.Color.White;
			this.htmlEditorSignature.DefaultComposeSettings.DefaultFont = new System.Drawing.Font("Arial", 10F);
			this.htmlEditorSignature.DefaultComposeSettings.Enabled = false;
			this.htmlEditorSignature.DefaultComposeSettings.ForeColor = System.Drawing.Color.Black;
			this.htmlEditorSignature.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("htmlEditorSignature.Dock")));
			this.htmlEditorSignature.DocumentEncoding = onlyconnect.EncodingType.UTF8;
			this.htmlEditorSignature.Enabled = ((bool)(resources.GetObject("htmlEditorSignature.Enabled")));
			this.htmlEditorSignature.Font = ((System.Drawing.Font)(resources.GetObject("htmlEditorSignature.Font")));
			this.helpProvider.SetHelpKeyword(this.htmlEditorSignature, resources.GetString("htmlEditorSignature.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.htmlEditorSignature, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("htmlEditorSignature.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.htmlEditorSignature, resources.GetString("htmlEditorSignature.HelpString"));
			this.htmlEditorSignature.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("htmlEditorSignature.ImeMode")));
			this.htmlEditorSignature.IsContextMenuEnabled = true;
			this.htmlEditorSignature.IsDesignMode = true;
			this.htmlEditorSignature.Location = ((System.Drawing.Point)(resources.GetObject("htmlEditorSignature.Location")));
			this.htmlEditorSignature.Name = "htmlEditorSignature";
			this.htmlEditorSignature.OpenLinksInNewWindow = true;
			this.htmlEditorSignature.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("htmlEditorSignature.RightToLeft")));
			this.htmlEditorSignature.SelectedHTML = "";
			this.htmlEditorSignature.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Left;
			this.htmlEditorSignature.SelectionBackColor = System.Drawing.Color.Empty;
			this.htmlEditorSignature.SelectionBullets = false;
			this.htmlEditorSignature.SelectionFont = null;
			this.htmlEditorSignature.SelectionForeColor = System.Drawing.Color.Empty;
			this.htmlEditorSignature.SelectionNumbering = false;
			this.helpProvider.SetShowHelp(this.htmlEditorSignature, ((bool)(resources.GetObject("htmlEditorSignature.ShowHelp"))));
			this.htmlEditorSignature.Size = ((System.Drawing.Size)(resources.GetObject("htmlEditorSignature.Size")));
			this.htmlEditorSignature.TabIndex = ((int)(resources.GetObject("htmlEditorSignature.TabIndex")));
			this.htmlEditorSignature.Text = resources.GetString("htmlEditorSignature.Text");
			this.toolTip.SetToolTip(this.htmlEditorSignature, resources.GetString("htmlEditorSignature.ToolTip"));
			this.htmlEditorSignature.Visible = ((bool)(resources.GetObject("htmlEditorSignature.Visible")));
			this.htmlEditorSignature.DoubleClick += new System.EventHandler(this.htmlEditorSignature_DoubleClick);
			// 
			// pnlSignature
			// 
			this.pnlSignature.AccessibleDescription = resources.GetString("pnlSignature.AccessibleDescription");
			this.pnlSignature.AccessibleName = resources.GetString("pnlSignature.AccessibleName");
			this.pnlSignature.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlSignature.Anchor")));
			this.pnlSignature.AutoScroll = ((bool)(resources.GetObject("pnlSignature.AutoScroll")));
			this.pnlSignature.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlSignature.AutoScrollMargin")));
			this.pnlSignature.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlSignature.AutoScrollMinSize")));
			this.pnlSignature.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlSignature.BackgroundImage")));
			this.pnlSignature.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlSignature.Controls.Add(this.htmlEditorSignature);
			this.pnlSignature.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlSignature.Dock")));
			this.pnlSignature.Enabled = ((bool)(resources.GetObject("pnlSignature.Enabled")));
			this.pnlSignature.Font = ((System.Drawing.Font)(resources.GetObject("pnlSignature.Font")));
			this.helpProvider.SetHelpKeyword(this.pnlSignature, resources.GetString("pnlSignature.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.pnlSignature, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pnlSignature.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.pnlSignature, resources.GetString("pnlSignature.HelpString"));
			this.pnlSignature.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlSignature.ImeMode")));
			this.pnlSignature.Location = ((System.Drawing.Point)(resources.GetObject("pnlSignature.Location")));
			this.pnlSignature.Name = "pnlSignature";
			this.pnlSignature.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlSignature.RightToLeft")));
			this.helpProvider.SetShowHelp(this.pnlSignature, ((bool)(resources.GetObject("pnlSignature.ShowHelp"))));
			this.pnlSignature.Size = ((System.Drawing.Size)(resources.GetObject("pnlSignature.Size")));
			this.pnlSignature.TabIndex = ((int)(resources.GetObject("pnlSignature.TabIndex")));
			this.pnlSignature.Text = resources.GetString("pnlSignature.Text");
			this.toolTip.SetToolTip(this.pnlSignature, resources.GetString("pnlSignature.ToolTip"));
			this.pnlSignature.Visible = ((bool)(resources.GetObject("pnlSignature.Visible")));
			// 
			// pnlLegalInfo
			// 
			this.pnlLegalInfo.AccessibleDescription = resources.GetString("pnlLegalInfo.AccessibleDescription");
			this.pnlLegalInfo.AccessibleName = resources.GetString("pnlLegalInfo.AccessibleName");
			this.pnlLegalInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlLegalInfo.Anchor")));
			this.pnlLegalInfo.AutoScroll = ((bool)(resources.GetObject("pnlLegalInfo.AutoScroll")));
			this.pnlLegalInfo.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlLegalInfo.AutoScrollMargin")));
			this.pnlLegalInfo.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlLegalInfo.AutoScrollMinSize")));
			this.pnlLegalInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlLegalInfo.BackgroundImage")));
			this.pnlLegalInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlLegalInfo.Controls.Add(this.htmlEditorLegalInfo);
			this.pnlLegalInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlLegalInfo.Dock")));
			this.pnlLegalInfo.Enabled = ((bool)(resources.GetObject("pnlLegalInfo.Enabled")));
			this.pnlLegalInfo.Font = ((System.Drawing.Font)(resources.GetObject("pnlLegalInfo.Font")));
			this.helpProvider.SetHelpKeyword(this.pnlLegalInfo, resources.GetString("pnlLegalInfo.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.pnlLegalInfo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pnlLegalInfo.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.pnlLegalInfo, resources.GetString("pnlLegalInfo.HelpString"));
			this.pnlLegalInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlLegalInfo.ImeMode")));
			this.pnlLegalInfo.Location = ((System.Drawing.Point)(resources.GetObject("pnlLegalInfo.Location")));
			this.pnlLegalInfo.Name = "pnlLegalInfo";
			this.pnlLegalInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlLegalInfo.RightToLeft")));
			this.helpProvider.SetShowHelp(this.pnlLegalInfo, ((bool)(resources.GetObject("pnlLegalInfo.ShowHelp"))));
			this.pnlLegalInfo.Size = ((System.Drawing.Size)(resources.GetObject("pnlLegalInfo.Size")));
			this.pnlLegalInfo.TabIndex = ((int)(resources.GetObject("pnlLegalInfo.TabIndex")));
			this.pnlLegalInfo.Text = resources.GetString("pnlLegalInfo.Text");
			this.toolTip.SetToolTip(this.pnlLegalInfo, resources.GetString("pnlLegalInfo.ToolTip"));
			this.pnlLegalInfo.Visible = ((bool)(resources.GetObject("pnlLegalInfo.Visible")));
			// 
			// htmlEditorLegalInfo
			// 
			this.htmlEditorLegalInfo.AccessibleDescription = resources.GetString("htmlEditorLegalInfo.AccessibleDescription");
			this.htmlEditorLegalInfo.AccessibleName = resources.GetString("htmlEditorLegalInfo.AccessibleName");
			this.htmlEditorLegalInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("htmlEditorLegalInfo.Anchor")));
			this.htmlEditorLegalInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("htmlEditorLegalInfo.BackgroundImage")));
			this.htmlEditorLegalInfo.Border = false;
			this.htmlEditorLegalInfo.DefaultComposeSettings.BackColor = System.Drawing.Color.White;
			this.htmlEditorLegalInfo.DefaultComposeSettings.DefaultFont = new System.Drawing.Font("Arial", 10F);
			this.htmlEditorLegalInfo.DefaultComposeSettings.Enabled = false;
			this.htmlEditorLegalInfo.DefaultComposeSettings.ForeColor = System.Drawing.Color.Black;
			this.htmlEditorLegalInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("htmlEditorLegalInfo.Dock")));
			this.htmlEditorLegalInfo.DocumentEncoding = onlyconnect.EncodingType.UTF8;
			this.htmlEditorLegalInfo.Enabled = ((bool)(resources.GetObject("htmlEditorLegalInfo.Enabled")));
			this.htmlEditorLegalInfo.Font = ((System.Drawing.Font)(resources.GetObject("htmlEditorLegalInfo.Font")));
			this.helpProvider.SetHelpKeyword(this.htmlEditorLegalInfo, resources.GetString("htmlEditorLegalInfo.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.htmlEditorLegalInfo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("htmlEditorLegalInfo.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.htmlEditorLegalInfo, resources.GetString("htmlEditorLegalInfo.HelpString"));
			this.htmlEditorLegalInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("htmlEditorLegalInfo.ImeMode")));
			this.htmlEditorLegalInfo.IsContextMenuEnabled = true;
			this.htmlEditorLegalInfo.IsDesignMode = true;
			this.htmlEditorLegalInfo.Location = ((System.Drawing.Point)(resources.GetObject("htmlEditorLegalInfo.Location")));
			this.htmlEditorLegalInfo.Name = "htmlEditorLegalInfo";
			this.htmlEditorLegalInfo.OpenLinksInNewWindow = true;
			this.htmlEditorLegalInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("htmlEditorLegalInfo.RightToLeft")));
			this.htmlEditorLegalInfo.SelectedHTML = "";
			this.htmlEditorLegalInfo.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Left;
			this.htmlEditorLegalInfo.SelectionBackColor = System.Drawing.Color.Empty;
			this.htmlEditorLegalInfo.SelectionBullets = false;
			this.htmlEditorLegalInfo.SelectionFont = null;
			this.htmlEditorLegalInfo.SelectionForeColor = System.Drawing.Color.Empty;
			this.htmlEditorLegalInfo.SelectionNumbering = false;
			this.helpProvider.SetShowHelp(this.htmlEditorLegalInfo, ((bool)(resources.GetObject("htmlEditorLegalInfo.ShowHelp"))));
			this.htmlEditorLegalInfo.Size = ((System.Drawing.Size)(resources.GetObject("htmlEditorLegalInfo.Size")));
			this.htmlEditorLegalInfo.TabIndex = ((int)(resources.GetObject("htmlEditorLegalInfo.TabIndex")));
			this.htmlEditorLegalInfo.Text = resources.GetString("htmlEditorLegalInfo.Text");
			this.toolTip.SetToolTip(this.htmlEditorLegalInfo, resources.GetString("htmlEditorLegalInfo.ToolTip"));
			this.htmlEditorLegalInfo.Visible = ((bool)(resources.GetObject("htmlEditorLegalInfo.Visible")));
			this.htmlEditorLegalInfo.DoubleClick += new System.EventHandler(this.htmlEditorLegalInfo_DoubleClick);
			// 
			// chkSendLegalInfo
			// 
			this.chkSendLegalInfo.AccessibleDescription = resources.GetString("chkSendLegalInfo.AccessibleDescription");
			this.chkSendLegalInfo.AccessibleName = resources.GetString("chkSendLegalInfo.AccessibleName");
			this.chkSendLegalInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkSendLegalInfo.Anchor")));
			this.chkSendLegalInfo.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkSendLegalInfo.Appearance")));
			this.chkSendLegalInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkSendLegalInfo.BackgroundImage")));
			this.chkSendLegalInfo.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkSendLegalInfo.CheckAlign")));
			this.chkSendLegalInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkSendLegalInfo.Dock")));
			this.chkSendLegalInfo.Enabled = ((bool)(resources.GetObject("chkSendLegalInfo.Enabled")));
			this.chkSendLegalInfo.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkSendLegalInfo.FlatStyle")));
			this.chkSendLegalInfo.Font = ((System.Drawing.Font)(resources.GetObject("chkSendLegalInfo.Font")));
			this.helpProvider.SetHelpKeyword(this.chkSendLegalInfo, resources.GetString("chkSendLegalInfo.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.chkSendLegalInfo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkSendLegalInfo.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.chkSendLegalInfo, resources.GetString("chkSendLegalInfo.HelpString"));
			this.chkSendLegalInfo.Image = ((System.Drawing.Image)(resources.GetObject("chkSendLegalInfo.Image")));
			this.chkSendLegalInfo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkSendLegalInfo.ImageAlign")));
			this.chkSendLegalInfo.ImageIndex = ((int)(resources.GetObject("chkSendLegalInfo.ImageIndex")));
			this.chkSendLegalInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkSendLegalInfo.ImeMode")));
			this.chkSendLegalInfo.Location = ((System.Drawing.Point)(resources.GetObject("chkSendLegalInfo.Location")));
			this.chkSendLegalInfo.Name = "chkSendLegalInfo";
			this.chkSendLegalInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkSendLegalInfo.RightToLeft")));
			this.helpProvider.SetShowHelp(this.chkSendLegalInfo, ((bool)(resources.GetObject("chkSendLegalInfo.ShowHelp"))));
			this.chkSendLegalInfo.Size = ((System.Drawing.Size)(resources.GetObject("chkSendLegalInfo.Size")));
			this.chkSendLegalInfo.TabIndex = ((int)(resources.GetObject("chkSendLegalInfo.TabIndex")));
			this.chkSendLegalInfo.Text = resources.GetString("chkSendLegalInfo.Text");
			this.chkSendLegalInfo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkSendLegalInfo.TextAlign")));
			this.toolTip.SetToolTip(this.chkSendLegalInfo, resources.GetString("chkSendLegalInfo.ToolTip"));
			this.chkSendLegalInfo.Visible = ((bool)(resources.GetObject("chkSendLegalInfo.Visible")));
			// 
			// btnEditLegalInfo
			// 
			this.btnEditLegalInfo.AccessibleDescription = resources.GetString("btnEditLegalInfo.AccessibleDescription");
			this.btnEditLegalInfo.AccessibleName = resources.GetString("btnEditLegalInfo.AccessibleName");
			this.btnEditLegalInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnEditLegalInfo.Anchor")));
			this.btnEditLegalInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEditLegalInfo.BackgroundImage")));
			this.btnEditLegalInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnEditLegalInfo.Dock")));
			this.btnEditLegalInfo.Enabled = ((bool)(resources.GetObject("btnEditLegalInfo.Enabled")));
			this.btnEditLegalInfo.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnEditLegalInfo.FlatStyle")));
			this.btnEditLegalInfo.Font = ((System.Drawing.Font)(resources.GetObject("btnEditLegalInfo.Font")));
			this.helpProvider.SetHelpKeyword(this.btnEditLegalInfo, resources.GetString("btnEditLegalInfo.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.btnEditLegalInfo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnEditLegalInfo.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.btnEditLegalInfo, resources.GetString("btnEditLegalInfo.HelpString"));
			this.btnEditLegalInfo.Image = ((System.Drawing.Image)(resources.GetObject("btnEditLegalInfo.Image")));
			this.btnEditLegalInfo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnEditLegalInfo.ImageAlign")));
			this.btnEditLegalInfo.ImageIndex = ((int)(resources.GetObject("btnEditLegalInfo.ImageIndex")));
			this.btnEditLegalInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnEditLegalInfo.ImeMode")));
			this.btnEditLegalInfo.Location = ((System.Drawing.Point)(resources.GetObject("btnEditLegalInfo.Location")));
			this.btnEditLegalInfo.Name = "btnEditLegalInfo";
			this.btnEditLegalInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnEditLegalInfo.RightToLeft")));
			this.helpProvider.SetShowHelp(this.btnEditLegalInfo, ((bool)(resources.GetObject("btnEditLegalInfo.ShowHelp"))));
			this.btnEditLegalInfo.Size = ((System.Drawing.Size)(resources.GetObject("btnEditLegalInfo.Size")));
			this.btnEditLegalInfo.TabIndex = ((int)(resources.GetObject("btnEditLegalInfo.TabIndex")));
			this.btnEditLegalInfo.Text = resources.GetString("btnEditLegalInfo.Text");
			this.btnEditLegalInfo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnEditLegalInfo.TextAlign")));
			this.toolTip.SetToolTip(this.btnEditLegalInfo, resources.GetString("btnEditLegalInfo.ToolTip"));
			this.btnEditLegalInfo.Visible = ((bool)(resources.GetObject("btnEditLegalInfo.Visible")));
			this.btnEditLegalInfo.Click += new System.EventHandler(this.btnEditLegalInfo_Click);
			// 
			// btnEditSignature
			// 
			this.btnEditSignature.AccessibleDescription = resources.GetString("btnEditSignature.AccessibleDescription");
			this.btnEditSignature.AccessibleName = resources.GetString("btnEditSignature.AccessibleName");
			this.btnEditSignature.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnEditSignature.Anchor")));
			this.btnEditSignature.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEditSignature.BackgroundImage")));
			this.btnEditSignature.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnEditSignature.Dock")));
			this.btnEditSignature.Enabled = ((bool)(resources.GetObject("btnEditSignature.Enabled")));
			this.btnEditSignature.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnEditSignature.FlatStyle")));
			this.btnEditSignature.Font = ((System.Drawing.Font)(resources.GetObject("btnEditSignature.Font")));
			this.helpProvider.SetHelpKeyword(this.btnEditSignature, resources.GetString("btnEditSignature.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.btnEditSignature, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnEditSignature.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.btnEditSignature, resources.GetString("btnEditSignature.HelpString"));
			this.btnEditSignature.Image = ((System.Drawing.Image)(resources.GetObject("btnEditSignature.Image")));
			this.btnEditSignature.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnEditSignature.ImageAlign")));
			this.btnEditSignature.ImageIndex = ((int)(resources.GetObject("btnEditSignature.ImageIndex")));
			this.btnEditSignature.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnEditSignature.ImeMode")));
			this.btnEditSignature.Location = ((System.Drawing.Point)(resources.GetObject("btnEditSignature.Location")));
			this.btnEditSignature.Name = "btnEditSignature";
			this.btnEditSignature.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnEditSignature.RightToLeft")));
			this.helpProvider.SetShowHelp(this.btnEditSignature, ((bool)(resources.GetObject("btnEditSignature.ShowHelp"))));
			this.btnEditSignature.Size = ((System.Drawing.Size)(resources.GetObject("btnEditSignature.Size")));
			this.btnEditSignature.TabIndex = ((int)(resources.GetObject("btnEditSignature.TabIndex")));
			this.btnEditSignature.Text = resources.GetString("btnEditSignature.Text");
			this.btnEditSignature.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnEditSignature.TextAlign")));
			this.toolTip.SetToolTip(this.btnEditSignature, resources.GetString("btnEditSignature.ToolTip"));
			this.btnEditSignature.Visible = ((bool)(resources.GetObject("btnEditSignature.Visible")));
			this.btnEditSignature.Click += new System.EventHandler(this.btnEditSignature_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.AccessibleDescription = resources.GetString("tabControl1.AccessibleDescription");
			this.tabControl1.AccessibleName = resources.GetString("tabControl1.AccessibleName");
			this.tabControl1.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabControl1.Alignment")));
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControl1.Anchor")));
			this.tabControl1.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabControl1.Appearance")));
			this.tabControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabControl1.BackgroundImage")));
			this.tabControl1.Controls.Add(this.tbPageGeneral);
			this.tabControl1.Controls.Add(this.tbPageLayout);
			this.tabControl1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControl1.Dock")));
			this.tabControl1.Enabled = ((bool)(resources.GetObject("tabControl1.Enabled")));
			this.tabControl1.Font = ((System.Drawing.Font)(resources.GetObject("tabControl1.Font")));
			this.helpProvider.SetHelpKeyword(this.tabControl1, resources.GetString("tabControl1.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.tabControl1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tabControl1.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.tabControl1, resources.GetString("tabControl1.HelpString"));
			this.tabControl1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControl1.ImeMode")));
			this.tabControl1.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabControl1.ItemSize")));
			this.tabControl1.Location = ((System.Drawing.Point)(resources.GetObject("tabControl1.Location")));
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Padding = ((System.Drawing.Point)(resources.GetObject("tabControl1.Padding")));
			this.tabControl1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControl1.RightToLeft")));
			this.tabControl1.SelectedIndex = 0;
			this.helpProvider.SetShowHelp(this.tabControl1, ((bool)(resources.GetObject("tabControl1.ShowHelp"))));
			this.tabControl1.ShowToolTips = ((bool)(resources.GetObject("tabControl1.ShowToolTips")));
			this.tabControl1.Size = ((System.Drawing.Size)(resources.GetObject("tabControl1.Size")));
			this.tabControl1.TabIndex = ((int)(resources.GetObject("tabControl1.TabIndex")));
			this.tabControl1.Text = resources.GetString("tabControl1.Text");
			this.toolTip.SetToolTip(this.tabControl1, resources.GetString("tabControl1.ToolTip"));
			this.tabControl1.Visible = ((bool)(resources.GetObject("tabControl1.Visible")));
			// 
			// tbPageGeneral
			// 
			this.tbPageGeneral.AccessibleDescription = resources.GetString("tbPageGeneral.AccessibleDescription");
			this.tbPageGeneral.AccessibleName = resources.GetString("tbPageGeneral.AccessibleName");
			this.tbPageGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbPageGeneral.Anchor")));
			this.tbPageGeneral.AutoScroll = ((bool)(resources.GetObject("tbPageGeneral.AutoScroll")));
			this.tbPageGeneral.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tbPageGeneral.AutoScrollMargin")));
			this.tbPageGeneral.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tbPageGeneral.AutoScrollMinSize")));
			this.tbPageGeneral.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbPageGeneral.BackgroundImage")));
			this.tbPageGeneral.Controls.Add(this.chkOnlyPrint2RecWithAddress);
			this.tbPageGeneral.Controls.Add(this.groupBox1);
			this.tbPageGeneral.Controls.Add(this.lblPrinterToUse);
			this.tbPageGeneral.Controls.Add(this.cmbAllPrinters);
			this.tbPageGeneral.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbPageGeneral.Dock")));
			this.tbPageGeneral.Enabled = ((bool)(resources.GetObject("tbPageGeneral.Enabled")));
			this.tbPageGeneral.Font = ((System.Drawing.Font)(resources.GetObject("tbPageGeneral.Font")));
			this.helpProvider.SetHelpKeyword(this.tbPageGeneral, resources.GetString("tbPageGeneral.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.tbPageGeneral, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tbPageGeneral.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.tbPageGeneral, resources.GetString("tbPageGeneral.HelpString"));
			this.tbPageGeneral.ImageIndex = ((int)(resources.GetObject("tbPageGeneral.ImageIndex")));
			this.tbPageGeneral.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbPageGeneral.ImeMode")));
			this.tbPageGeneral.Location = ((System.Drawing.Point)(resources.GetObject("tbPageGeneral.Location")));
			this.tbPageGeneral.Name = "tbPageGeneral";
			this.tbPageGeneral.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbPageGeneral.RightToLeft")));
			this.helpProvider.SetShowHelp(this.tbPageGeneral, ((bool)(resources.GetObject("tbPageGeneral.ShowHelp"))));
			this.tbPageGeneral.Size = ((System.Drawing.Size)(resources.GetObject("tbPageGeneral.Size")));
			this.tbPageGeneral.TabIndex = ((int)(resources.GetObject("tbPageGeneral.TabIndex")));
			this.tbPageGeneral.Text = resources.GetString("tbPageGeneral.Text");
			this.toolTip.SetToolTip(this.tbPageGeneral, resources.GetString("tbPageGeneral.ToolTip"));
			this.tbPageGeneral.ToolTipText = resources.GetString("tbPageGeneral.ToolTipText");
			this.tbPageGeneral.Visible = ((bool)(resources.GetObject("tbPageGeneral.Visible")));
			// 
			// chkOnlyPrint2RecWithAddress
			// 
			this.chkOnlyPrint2RecWithAddress.AccessibleDescription = resources.GetString("chkOnlyPrint2RecWithAddress.AccessibleDescription");
			this.chkOnlyPrint2RecWithAddress.AccessibleName = resources.GetString("chkOnlyPrint2RecWithAddress.AccessibleName");
			this.chkOnlyPrint2RecWithAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkOnlyPrint2RecWithAddress.Anchor")));
			this.chkOnlyPrint2RecWithAddress.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkOnlyPrint2RecWithAddress.Appearance")));
			this.chkOnlyPrint2RecWithAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkOnlyPrint2RecWithAddress.BackgroundImage")));
			this.chkOnlyPrint2RecWithAddress.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkOnlyPrint2RecWithAddress.CheckAlign")));
			this.chkOnlyPrint2RecWithAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkOnlyPrint2RecWithAddress.Dock")));
			this.chkOnlyPrint2RecWithAddress.Enabled = ((bool)(resources.GetObject("chkOnlyPrint2RecWithAddress.Enabled")));
			this.chkOnlyPrint2RecWithAddress.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkOnlyPrint2RecWithAddress.FlatStyle")));
			this.chkOnlyPrint2RecWithAddress.Font = ((System.Drawing.Font)(resources.GetObject("chkOnlyPrint2RecWithAddress.Font")));
			this.helpProvider.SetHelpKeyword(this.chkOnlyPrint2RecWithAddress, resources.GetString("chkOnlyPrint2RecWithAddress.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.chkOnlyPrint2RecWithAddress, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkOnlyPrint2RecWithAddress.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.chkOnlyPrint2RecWithAddress, resources.GetString("chkOnlyPrint2RecWithAddress.HelpString"));
			this.chkOnlyPrint2RecWithAddress.Image = ((System.Drawing.Image)(resources.GetObject("chkOnlyPrint2RecWithAddress.Image")));
			this.chkOnlyPrint2RecWithAddress.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkOnlyPrint2RecWithAddress.ImageAlign")));
			this.chkOnlyPrint2RecWithAddress.ImageIndex = ((int)(resources.GetObject("chkOnlyPrint2RecWithAddress.ImageIndex")));
			this.chkOnlyPrint2RecWithAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkOnlyPrint2RecWithAddress.ImeMode")));
			this.chkOnlyPrint2RecWithAddress.Location = ((System.Drawing.Point)(resources.GetObject("chkOnlyPrint2RecWithAddress.Location")));
			this.chkOnlyPrint2RecWithAddress.Name = "chkOnlyPrint2RecWithAddress";
			this.chkOnlyPrint2RecWithAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkOnlyPrint2RecWithAddress.RightToLeft")));
			this.helpProvider.SetShowHelp(this.chkOnlyPrint2RecWithAddress, ((bool)(resources.GetObject("chkOnlyPrint2RecWithAddress.ShowHelp"))));
			this.chkOnlyPrint2RecWithAddress.Size = ((System.Drawing.Size)(resources.GetObject("chkOnlyPrint2RecWithAddress.Size")));
			this.chkOnlyPrint2RecWithAddress.TabIndex = ((int)(resources.GetObject("chkOnlyPrint2RecWithAddress.TabIndex")));
			this.chkOnlyPrint2RecWithAddress.Text = resources.GetString("chkOnlyPrint2RecWithAddress.Text");
			this.chkOnlyPrint2RecWithAddress.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkOnlyPrint2RecWithAddress.TextAlign")));
			this.toolTip.SetToolTip(this.chkOnlyPrint2RecWithAddress, resources.GetString("chkOnlyPrint2RecWithAddress.ToolTip"));
			this.chkOnlyPrint2RecWithAddress.Visible = ((bool)(resources.GetObject("chkOnlyPrint2RecWithAddress.Visible")));
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
			this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Controls.Add(this.grpBoxMargins);
			this.groupBox1.Controls.Add(this.grpBoxPaperSize);
			this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
			this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
			this.helpProvider.SetHelpKeyword(this.groupBox1, resources.GetString("groupBox1.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.groupBox1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBox1.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.groupBox1, resources.GetString("groupBox1.HelpString"));
			this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
			this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
			this.helpProvider.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
			this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
			this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = resources.GetString("groupBox1.Text");
			this.toolTip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
			this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
			// 
			// grpBoxMargins
			// 
			this.grpBoxMargins.AccessibleDescription = resources.GetString("grpBoxMargins.AccessibleDescription");
			this.grpBoxMargins.AccessibleName = resources.GetString("grpBoxMargins.AccessibleName");
			this.grpBoxMargins.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpBoxMargins.Anchor")));
			this.grpBoxMargins.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpBoxMargins.BackgroundImage")));
			this.grpBoxMargins.Controls.Add(this.txtBottomMargin);
			this.grpBoxMargins.Controls.Add(this.label4);
			this.grpBoxMargins.Controls.Add(this.txtTopMargin);
			this.grpBoxMargins.Controls.Add(this.label5);
			this.grpBoxMargins.Controls.Add(this.txtRightMargin);
			this.grpBoxMargins.Controls.Add(this.label3);
			this.grpBoxMargins.Controls.Add(this.txtLeftMargin);
			this.grpBoxMargins.Controls.Add(this.label2);
			this.grpBoxMargins.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpBoxMargins.Dock")));
			this.grpBoxMargins.Enabled = ((bool)(resources.GetObject("grpBoxMargins.Enabled")));
			this.grpBoxMargins.Font = ((System.Drawing.Font)(resources.GetObject("grpBoxMargins.Font")));
			this.helpProvider.SetHelpKeyword(this.grpBoxMargins, resources.GetString("grpBoxMargins.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.grpBoxMargins, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("grpBoxMargins.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.grpBoxMargins, resources.GetString("grpBoxMargins.HelpString"));
			this.grpBoxMargins.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpBoxMargins.ImeMode")));
			this.grpBoxMargins.LineColor = System.Drawing.SystemColors.ControlDark;
			this.grpBoxMargins.Location = ((System.Drawing.Point)(resources.GetObject("grpBoxMargins.Location")));
			this.grpBoxMargins.Name = "grpBoxMargins";
			this.grpBoxMargins.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpBoxMargins.RightToLeft")));
			this.helpProvider.SetShowHelp(this.grpBoxMargins, ((bool)(resources.GetObject("grpBoxMargins.ShowHelp"))));
			this.grpBoxMargins.Size = ((System.Drawing.Size)(resources.GetObject("grpBoxMargins.Size")));
			this.grpBoxMargins.TabIndex = ((int)(resources.GetObject("grpBoxMargins.TabIndex")));
			this.grpBoxMargins.TabStop = false;
			this.grpBoxMargins.Text = resources.GetString("grpBoxMargins.Text");
			this.toolTip.SetToolTip(this.grpBoxMargins, resources.GetString("grpBoxMargins.ToolTip"));
			this.grpBoxMargins.Visible = ((bool)(resources.GetObject("grpBoxMargins.Visible")));
			// 
			// txtBottomMargin
			// 
			this.txtBottomMargin.AccessibleDescription = resources.GetString("txtBottomMargin.AccessibleDescription");
			this.txtBottomMargin.AccessibleName = resources.GetString("txtBottomMargin.AccessibleName");
			this.txtBottomMargin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtBottomMargin.Anchor")));
			this.txtBottomMargin.AutoSize = ((bool)(resources.GetObject("txtBottomMargin.AutoSize")));
			this.txtBottomMargin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtBottomMargin.BackgroundImage")));
			this.txtBottomMargin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtBottomMargin.Dock")));
			this.txtBottomMargin.Enabled = ((bool)(resources.GetObject("txtBottomMargin.Enabled")));
			this.txtBottomMargin.Font = ((System.Drawing.Font)(resources.GetObject("txtBottomMargin.Font")));
			this.helpProvider.SetHelpKeyword(this.txtBottomMargin, resources.GetString("txtBottomMargin.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.txtBottomMargin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtBottomMargin.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.txtBottomMargin, resources.GetString("txtBottomMargin.HelpString"));
			this.txtBottomMargin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtBottomMargin.ImeMode")));
			this.txtBottomMargin.Location = ((System.Drawing.Point)(resources.GetObject("txtBottomMargin.Location")));
			this.txtBottomMargin.MaxLength = ((int)(resources.GetObject("txtBottomMargin.MaxLength")));
			this.txtBottomMargin.Multiline = ((bool)(resources.GetObject("txtBottomMargin.Multiline")));
			this.txtBottomMargin.Name = "txtBottomMargin";
			this.txtBottomMargin.PasswordChar = ((char)(resources.GetObject("txtBottomMargin.PasswordChar")));
			this.txtBottomMargin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtBottomMargin.RightToLeft")));
			this.txtBottomMargin.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtBottomMargin.ScrollBars")));
			this.helpProvider.SetShowHelp(this.txtBottomMargin, ((bool)(resources.GetObject("txtBottomMargin.ShowHelp"))));
			this.txtBottomMargin.Size = ((System.Drawing.Size)(resources.GetObject("txtBottomMargin.Size")));
			this.txtBottomMargin.TabIndex = ((int)(resources.GetObject("txtBottomMargin.TabIndex")));
			this.txtBottomMargin.Text = resources.GetString("txtBottomMargin.Text");
			this.txtBottomMargin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtBottomMargin.TextAlign")));
			this.toolTip.SetToolTip(this.txtBottomMargin, resources.GetString("txtBottomMargin.ToolTip"));
			this.txtBottomMargin.Visible = ((bool)(resources.GetObject("txtBottomMargin.Visible")));
			this.txtBottomMargin.WordWrap = ((bool)(resources.GetObject("txtBottomMargin.WordWrap")));
			this.txtBottomMargin.TextChanged += new System.EventHandler(this.txtMargin_TextChanged);
			// 
			// label4
			// 
			this.label4.AccessibleDescription = resources.GetString("label4.AccessibleDescription");
			this.label4.AccessibleName = resources.GetString("label4.AccessibleName");
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label4.Anchor")));
			this.label4.AutoSize = ((bool)(resources.GetObject("label4.AutoSize")));
			this.label4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label4.Dock")));
			this.label4.Enabled = ((bool)(resources.GetObject("label4.Enabled")));
			this.label4.Font = ((System.Drawing.Font)(resources.GetObject("label4.Font")));
			this.helpProvider.SetHelpKeyword(this.label4, resources.GetString("label4.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.label4, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label4.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.label4, resources.GetString("label4.HelpString"));
			this.label4.Image = ((System.Drawing.Image)(resources.GetObject("label4.Image")));
			this.label4.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label4.ImageAlign")));
			this.label4.ImageIndex = ((int)(resources.GetObject("label4.ImageIndex")));
			this.label4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label4.ImeMode")));
			this.label4.Location = ((System.Drawing.Point)(resources.GetObject("label4.Location")));
			this.label4.Name = "label4";
			this.label4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label4.RightToLeft")));
			this.helpProvider.SetShowHelp(this.label4, ((bool)(resources.GetObject("label4.ShowHelp"))));
			this.label4.Size = ((System.Drawing.Size)(resources.GetObject("label4.Size")));
			this.label4.TabIndex = ((int)(resources.GetObject("label4.TabIndex")));
			this.label4.Text = resources.GetString("label4.Text");
			this.label4.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label4.TextAlign")));
			this.toolTip.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
			this.label4.Visible = ((bool)(resources.GetObject("label4.Visible")));
			// 
			// txtTopMargin
			// 
			this.txtTopMargin.AccessibleDescription = resources.GetString("txtTopMargin.AccessibleDescription");
			this.txtTopMargin.AccessibleName = resources.GetString("txtTopMargin.AccessibleName");
			this.txtTopMargin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtTopMargin.Anchor")));
			this.txtTopMargin.AutoSize = ((bool)(resources.GetObject("txtTopMargin.AutoSize")));
			this.txtTopMargin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtTopMargin.BackgroundImage")));
			this.txtTopMargin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtTopMargin.Dock")));
			this.txtTopMargin.Enabled = ((bool)(resources.GetObject("txtTopMargin.Enabled")));
			this.txtTopMargin.Font = ((System.Drawing.Font)(resources.GetObject("txtTopMargin.Font")));
			this.helpProvider.SetHelpKeyword(this.txtTopMargin, resources.GetString("txtTopMargin.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.txtTopMargin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtTopMargin.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.txtTopMargin, resources.GetString("txtTopMargin.HelpString"));
			this.txtTopMargin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtTopMargin.ImeMode")));
			this.txtTopMargin.Location = ((System.Drawing.Point)(resources.GetObject("txtTopMargin.Location")));
			this.txtTopMargin.MaxLength = ((int)(resources.GetObject("txtTopMargin.MaxLength")));
			this.txtTopMargin.Multiline = ((bool)(resources.GetObject("txtTopMargin.Multiline")));
			this.txtTopMargin.Name = "txtTopMargin";
			this.txtTopMargin.PasswordChar = ((char)(resources.GetObject("txtTopMargin.PasswordChar")));
			this.txtTopMargin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtTopMargin.RightToLeft")));
			this.txtTopMargin.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtTopMargin.ScrollBars")));
			this.helpProvider.SetShowHelp(this.txtTopMargin, ((bool)(resources.GetObject("txtTopMargin.ShowHelp"))));
			this.txtTopMargin.Size = ((System.Drawing.Size)(resources.GetObject("txtTopMargin.Size")));
			this.txtTopMargin.TabIndex = ((int)(resources.GetObject("txtTopMargin.TabIndex")));
			this.txtTopMargin.Text = resources.GetString("txtTopMargin.Text");
			this.txtTopMargin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtTopMargin.TextAlign")));
			this.toolTip.SetToolTip(this.txtTopMargin, resources.GetString("txtTopMargin.ToolTip"));
			this.txtTopMargin.Visible = ((bool)(resources.GetObject("txtTopMargin.Visible")));
			this.txtTopMargin.WordWrap = ((bool)(resources.GetObject("txtTopMargin.WordWrap")));
			this.txtTopMargin.TextChanged += new System.EventHandler(this.txtMargin_TextChanged);
			// 
			// label5
			// 
			this.label5.AccessibleDescription = resources.GetString("label5.AccessibleDescription");
			this.label5.AccessibleName = resources.GetString("label5.AccessibleName");
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label5.Anchor")));
			this.label5.AutoSize = ((bool)(resources.GetObject("label5.AutoSize")));
			this.label5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label5.Dock")));
			this.label5.Enabled = ((bool)(resources.GetObject("label5.Enabled")));
			this.label5.Font = ((System.Drawing.Font)(resources.GetObject("label5.Font")));
			this.helpProvider.SetHelpKeyword(this.label5, resources.GetString("label5.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.label5, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label5.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.label5, resources.GetString("label5.HelpString"));
			this.label5.Image = ((System.Drawing.Image)(resources.GetObject("label5.Image")));
			this.label5.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label5.ImageAlign")));
			this.label5.ImageIndex = ((int)(resources.GetObject("label5.ImageIndex")));
			this.label5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label5.ImeMode")));
			this.label5.Location = ((System.Drawing.Point)(resources.GetObject("label5.Location")));
			this.label5.Name = "label5";
			this.label5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label5.RightToLeft")));
			this.helpProvider.SetShowHelp(this.label5, ((bool)(resources.GetObject("label5.ShowHelp"))));
			this.label5.Size = ((System.Drawing.Size)(resources.GetObject("label5.Size")));
			this.label5.TabIndex = ((int)(resources.GetObject("label5.TabIndex")));
			this.label5.Text = resources.GetString("label5.Text");
			this.label5.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label5.TextAlign")));
			this.toolTip.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
			this.label5.Visible = ((bool)(resources.GetObject("label5.Visible")));
			// 
			// txtRightMargin
			// 
			this.txtRightMargin.AccessibleDescription = resources.GetString("txtRightMargin.AccessibleDescription");
			this.txtRightMargin.AccessibleName = resources.GetString("txtRightMargin.AccessibleName");
			this.txtRightMargin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtRightMargin.Anchor")));
			this.txtRightMargin.AutoSize = ((bool)(resources.GetObject("txtRightMargin.AutoSize")));
			this.txtRightMargin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtRightMargin.BackgroundImage")));
			this.txtRightMargin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtRightMargin.Dock")));
			this.txtRightMargin.Enabled = ((bool)(resources.GetObject("txtRightMargin.Enabled")));
			this.txtRightMargin.Font = ((System.Drawing.Font)(resources.GetObject("txtRightMargin.Font")));
			this.helpProvider.SetHelpKeyword(this.txtRightMargin, resources.GetString("txtRightMargin.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.txtRightMargin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtRightMargin.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.txtRightMargin, resources.GetString("txtRightMargin.HelpString"));
			this.txtRightMargin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtRightMargin.ImeMode")));
			this.txtRightMargin.Location = ((System.Drawing.Point)(resources.GetObject("txtRightMargin.Location")));
			this.txtRightMargin.MaxLength = ((int)(resources.GetObject("txtRightMargin.MaxLength")));
			this.txtRightMargin.Multiline = ((bool)(resources.GetObject("txtRightMargin.Multiline")));
			this.txtRightMargin.Name = "txtRightMargin";
			this.txtRightMargin.PasswordChar = ((char)(resources.GetObject("txtRightMargin.PasswordChar")));
			this.txtRightMargin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtRightMargin.RightToLeft")));
			this.txtRightMargin.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtRightMargin.ScrollBars")));
			this.helpProvider.SetShowHelp(this.txtRightMargin, ((bool)(resources.GetObject("txtRightMargin.ShowHelp"))));
			this.txtRightMargin.Size = ((System.Drawing.Size)(resources.GetObject("txtRightMargin.Size")));
			this.txtRightMargin.TabIndex = ((int)(resources.GetObject("txtRightMargin.TabIndex")));
			this.txtRightMargin.Text = resources.GetString("txtRightMargin.Text");
			this.txtRightMargin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtRightMargin.TextAlign")));
			this.toolTip.SetToolTip(this.txtRightMargin, resources.GetString("txtRightMargin.ToolTip"));
			this.txtRightMargin.Visible = ((bool)(resources.GetObject("txtRightMargin.Visible")));
			this.txtRightMargin.WordWrap = ((bool)(resources.GetObject("txtRightMargin.WordWrap")));
			this.txtRightMargin.TextChanged += new System.EventHandler(this.txtMargin_TextChanged);
			// 
			// label3
			// 
			this.label3.AccessibleDescription = resources.GetString("label3.AccessibleDescription");
			this.label3.AccessibleName = resources.GetString("label3.AccessibleName");
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label3.Anchor")));
			this.label3.AutoSize = ((bool)(resources.GetObject("label3.AutoSize")));
			this.label3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label3.Dock")));
			this.label3.Enabled = ((bool)(resources.GetObject("label3.Enabled")));
			this.label3.Font = ((System.Drawing.Font)(resources.GetObject("label3.Font")));
			this.helpProvider.SetHelpKeyword(this.label3, resources.GetString("label3.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.label3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label3.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.label3, resources.GetString("label3.HelpString"));
			this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
			this.label3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.ImageAlign")));
			this.label3.ImageIndex = ((int)(resources.GetObject("label3.ImageIndex")));
			this.label3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label3.ImeMode")));
			this.label3.Location = ((System.Drawing.Point)(resources.GetObject("label3.Location")));
			this.label3.Name = "label3";
			this.label3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label3.RightToLeft")));
			this.helpProvider.SetShowHelp(this.label3, ((bool)(resources.GetObject("label3.ShowHelp"))));
			this.label3.Size = ((System.Drawing.Size)(resources.GetObject("label3.Size")));
			this.label3.TabIndex = ((int)(resources.GetObject("label3.TabIndex")));
			this.label3.Text = resources.GetString("label3.Text");
			this.label3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.TextAlign")));
			this.toolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
			this.label3.Visible = ((bool)(resources.GetObject("label3.Visible")));
			// 
			// txtLeftMargin
			// 
			this.txtLeftMargin.AccessibleDescription = resources.GetString("txtLeftMargin.AccessibleDescription");
			this.txtLeftMargin.AccessibleName = resources.GetString("txtLeftMargin.AccessibleName");
			this.txtLeftMargin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtLeftMargin.Anchor")));
			this.txtLeftMargin.AutoSize = ((bool)(resources.GetObject("txtLeftMargin.AutoSize")));
			this.txtLeftMargin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtLeftMargin.BackgroundImage")));
			this.txtLeftMargin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtLeftMargin.Dock")));
			this.txtLeftMargin.Enabled = ((bool)(resources.GetObject("txtLeftMargin.Enabled")));
			this.txtLeftMargin.Font = ((System.Drawing.Font)(resources.GetObject("txtLeftMargin.Font")));
			this.helpProvider.SetHelpKeyword(this.txtLeftMargin, resources.GetString("txtLeftMargin.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.txtLeftMargin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtLeftMargin.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.txtLeftMargin, resources.GetString("txtLeftMargin.HelpString"));
			this.txtLeftMargin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtLeftMargin.ImeMode")));
			this.txtLeftMargin.Location = ((System.Drawing.Point)(resources.GetObject("txtLeftMargin.Location")));
			this.txtLeftMargin.MaxLength = ((int)(resources.GetObject("txtLeftMargin.MaxLength")));
			this.txtLeftMargin.Multiline = ((bool)(resources.GetObject("txtLeftMargin.Multiline")));
			this.txtLeftMargin.Name = "txtLeftMargin";
			this.txtLeftMargin.PasswordChar = ((char)(resources.GetObject("txtLeftMargin.PasswordChar")));
			this.txtLeftMargin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtLeftMargin.RightToLeft")));
			this.txtLeftMargin.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtLeftMargin.ScrollBars")));
			this.helpProvider.SetShowHelp(this.txtLeftMargin, ((bool)(resources.GetObject("txtLeftMargin.ShowHelp"))));
			this.txtLeftMargin.Size = ((System.Drawing.Size)(resources.GetObject("txtLeftMargin.Size")));
			this.txtLeftMargin.TabIndex = ((int)(resources.GetObject("txtLeftMargin.TabIndex")));
			this.txtLeftMargin.Text = resources.GetString("txtLeftMargin.Text");
			this.txtLeftMargin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtLeftMargin.TextAlign")));
			this.toolTip.SetToolTip(this.txtLeftMargin, resources.GetString("txtLeftMargin.ToolTip"));
			this.txtLeftMargin.Visible = ((bool)(resources.GetObject("txtLeftMargin.Visible")));
			this.txtLeftMargin.WordWrap = ((bool)(resources.GetObject("txtLeftMargin.WordWrap")));
			this.txtLeftMargin.TextChanged += new System.EventHandler(this.txtMargin_TextChanged);
			// 
			// label2
			// 
			this.label2.AccessibleDescription = resources.GetString("label2.AccessibleDescription");
			this.label2.AccessibleName = resources.GetString("label2.AccessibleName");
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
			this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
			this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
			this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
			this.label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
			this.helpProvider.SetHelpKeyword(this.label2, resources.GetString("label2.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.label2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label2.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.label2, resources.GetString("label2.HelpString"));
			this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
			this.label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
			this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
			this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
			this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
			this.label2.Name = "label2";
			this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
			this.helpProvider.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
			this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
			this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
			this.label2.Text = resources.GetString("label2.Text");
			this.label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
			this.toolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
			this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
			// 
			// grpBoxPaperSize
			// 
			this.grpBoxPaperSize.AccessibleDescription = resources.GetString("grpBoxPaperSize.AccessibleDescription");
			this.grpBoxPaperSize.AccessibleName = resources.GetString("grpBoxPaperSize.AccessibleName");
			this.grpBoxPaperSize.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpBoxPaperSize.Anchor")));
			this.grpBoxPaperSize.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpBoxPaperSize.BackgroundImage")));
			this.grpBoxPaperSize.Controls.Add(this.cmbPaperSizes);
			this.grpBoxPaperSize.Controls.Add(this.label1);
			this.grpBoxPaperSize.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpBoxPaperSize.Dock")));
			this.grpBoxPaperSize.Enabled = ((bool)(resources.GetObject("grpBoxPaperSize.Enabled")));
			this.grpBoxPaperSize.Font = ((System.Drawing.Font)(resources.GetObject("grpBoxPaperSize.Font")));
			this.helpProvider.SetHelpKeyword(this.grpBoxPaperSize, resources.GetString("grpBoxPaperSize.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.grpBoxPaperSize, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("grpBoxPaperSize.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.grpBoxPaperSize, resources.GetString("grpBoxPaperSize.HelpString"));
			this.grpBoxPaperSize.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpBoxPaperSize.ImeMode")));
			this.grpBoxPaperSize.LineColor = System.Drawing.SystemColors.ControlDark;
			this.grpBoxPaperSize.Location = ((System.Drawing.Point)(resources.GetObject("grpBoxPaperSize.Location")));
			this.grpBoxPaperSize.Name = "grpBoxPaperSize";
			this.grpBoxPaperSize.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpBoxPaperSize.RightToLeft")));
			this.helpProvider.SetShowHelp(this.grpBoxPaperSize, ((bool)(resources.GetObject("grpBoxPaperSize.ShowHelp"))));
			this.grpBoxPaperSize.Size = ((System.Drawing.Size)(resources.GetObject("grpBoxPaperSize.Size")));
			this.grpBoxPaperSize.TabIndex = ((int)(resources.GetObject("grpBoxPaperSize.TabIndex")));
			this.grpBoxPaperSize.TabStop = false;
			this.grpBoxPaperSize.Text = resources.GetString("grpBoxPaperSize.Text");
			this.toolTip.SetToolTip(this.grpBoxPaperSize, resources.GetString("grpBoxPaperSize.ToolTip"));
			this.grpBoxPaperSize.Visible = ((bool)(resources.GetObject("grpBoxPaperSize.Visible")));
			// 
			// cmbPaperSizes
			// 
			this.cmbPaperSizes.AccessibleDescription = resources.GetString("cmbPaperSizes.AccessibleDescription");
			this.cmbPaperSizes.AccessibleName = resources.GetString("cmbPaperSizes.AccessibleName");
			this.cmbPaperSizes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbPaperSizes.Anchor")));
			this.cmbPaperSizes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbPaperSizes.BackgroundImage")));
			this.cmbPaperSizes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbPaperSizes.Dock")));
			this.cmbPaperSizes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPaperSizes.Enabled = ((bool)(resources.GetObject("cmbPaperSizes.Enabled")));
			this.cmbPaperSizes.Font = ((System.Drawing.Font)(resources.GetObject("cmbPaperSizes.Font")));
			this.helpProvider.SetHelpKeyword(this.cmbPaperSizes, resources.GetString("cmbPaperSizes.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.cmbPaperSizes, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbPaperSizes.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.cmbPaperSizes, resources.GetString("cmbPaperSizes.HelpString"));
			this.cmbPaperSizes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbPaperSizes.ImeMode")));
			this.cmbPaperSizes.IntegralHeight = ((bool)(resources.GetObject("cmbPaperSizes.IntegralHeight")));
			this.cmbPaperSizes.Location = ((System.Drawing.Point)(resources.GetObject("cmbPaperSizes.Location")));
			this.cmbPaperSizes.MaxDropDownItems = ((int)(resources.GetObject("cmbPaperSizes.MaxDropDownItems")));
			this.cmbPaperSizes.MaxLength = ((int)(resources.GetObject("cmbPaperSizes.MaxLength")));
			this.cmbPaperSizes.Name = "cmbPaperSizes";
			this.cmbPaperSizes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbPaperSizes.RightToLeft")));
			this.helpProvider.SetShowHelp(this.cmbPaperSizes, ((bool)(resources.GetObject("cmbPaperSizes.ShowHelp"))));
			this.cmbPaperSizes.Size = ((System.Drawing.Size)(resources.GetObject("cmbPaperSizes.Size")));
			this.cmbPaperSizes.TabIndex = ((int)(resources.GetObject("cmbPaperSizes.TabIndex")));
			this.cmbPaperSizes.Text = resources.GetString("cmbPaperSizes.Text");
			this.toolTip.SetToolTip(this.cmbPaperSizes, resources.GetString("cmbPaperSizes.ToolTip"));
			this.cmbPaperSizes.Visible = ((bool)(resources.GetObject("cmbPaperSizes.Visible")));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.helpProvider.SetHelpKeyword(this.label1, resources.GetString("label1.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.label1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label1.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.label1, resources.GetString("label1.HelpString"));
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.helpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// tbPageLayout
			// 
			this.tbPageLayout.AccessibleDescription = resources.GetString("tbPageLayout.AccessibleDescription");
			this.tbPageLayout.AccessibleName = resources.GetString("tbPageLayout.AccessibleName");
			this.tbPageLayout.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbPageLayout.Anchor")));
			this.tbPageLayout.AutoScroll = ((bool)(resources.GetObject("tbPageLayout.AutoScroll")));
			this.tbPageLayout.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tbPageLayout.AutoScrollMargin")));
			this.tbPageLayout.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tbPageLayout.AutoScrollMinSize")));
			this.tbPageLayout.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbPageLayout.BackgroundImage")));
			this.tbPageLayout.Controls.Add(this.pnlSignature);
			this.tbPageLayout.Controls.Add(this.pnlLegalInfo);
			this.tbPageLayout.Controls.Add(this.chkSendLegalInfo);
			this.tbPageLayout.Controls.Add(this.chkSendSignature);
			this.tbPageLayout.Controls.Add(this.btnEditLegalInfo);
			this.tbPageLayout.Controls.Add(this.btnEditSignature);
			this.tbPageLayout.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbPageLayout.Dock")));
			this.tbPageLayout.Enabled = ((bool)(resources.GetObject("tbPageLayout.Enabled")));
			this.tbPageLayout.Font = ((System.Drawing.Font)(resources.GetObject("tbPageLayout.Font")));
			this.helpProvider.SetHelpKeyword(this.tbPageLayout, resources.GetString("tbPageLayout.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.tbPageLayout, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tbPageLayout.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.tbPageLayout, resources.GetString("tbPageLayout.HelpString"));
			this.tbPageLayout.ImageIndex = ((int)(resources.GetObject("tbPageLayout.ImageIndex")));
			this.tbPageLayout.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbPageLayout.ImeMode")));
			this.tbPageLayout.Location = ((System.Drawing.Point)(resources.GetObject("tbPageLayout.Location")));
			this.tbPageLayout.Name = "tbPageLayout";
			this.tbPageLayout.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbPageLayout.RightToLeft")));
			this.helpProvider.SetShowHelp(this.tbPageLayout, ((bool)(resources.GetObject("tbPageLayout.ShowHelp"))));
			this.tbPageLayout.Size = ((System.Drawing.Size)(resources.GetObject("tbPageLayout.Size")));
			this.tbPageLayout.TabIndex = ((int)(resources.GetObject("tbPageLayout.TabIndex")));
			this.tbPageLayout.Text = resources.GetString("tbPageLayout.Text");
			this.toolTip.SetToolTip(this.tbPageLayout, resources.GetString("tbPageLayout.ToolTip"));
			this.tbPageLayout.ToolTipText = resources.GetString("tbPageLayout.ToolTipText");
			this.tbPageLayout.Visible = ((bool)(resources.GetObject("tbPageLayout.Visible")));
			// 
			// helpProvider
			// 
			this.helpProvider.HelpNamespace = resources.GetString("helpProvider.HelpNamespace");
			// 
			// LandaniaOptionsLetter
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.tabControl1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.helpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.helpProvider.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "LandaniaOptionsLetter";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Leave += new System.EventHandler(this.LandaniaOptionsLetter_Leave);
			this.pnlSignature.ResumeLayout(false);
			this.pnlLegalInfo.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tbPageGeneral.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.grpBoxMargins.ResumeLayout(false);
			this.grpBoxPaperSize.ResumeLayout(false);
			this.tbPageLayout.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
