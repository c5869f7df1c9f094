/*
 * Shows the e-mail analysis preferences and writes them back: a fax-on-failure box, a five-step
 * cumulative validation level and three log-content flags. The constructor loads the controls from
 * Preferences, and SaveConfiguration stores them again when the page raises Leave or its link is
 * clicked. The level boxes share m_UpdatingCheckboxes, so that programmatic ticking by
 * SetTestMailValidationLevel is not handled as a user click. Hovering the fax box raises
 * ControlInfoChanged with its tooltip text. Moving the mouse off the page raises it with an empty
 * string.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using LandaNia.Logic;
using static LandaNia.Logic.ResLocator;
using LandaNia.Logic.EMail;
using LandaNia.Data;

namespace LandaNia.UI.OptionForms
{
	public class LandaniaOptionsMailAnalyse : OptionPage
	{
		
		/// <summary>
		/// Subscribers receive this page as sender together with a tooltip text, or an empty string
		/// when the mouse leaves the page.
		/// </summary>
		public event LandaNia.UI.OptionForms.ControlInfoChangedDelegate ControlInfoChanged
		{
			// Synchronized accessors lock the instance while adding or removing handlers.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				cp += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				cp -= value;
			}
		}
		
		/// <summary>
		/// Backing delegate for ControlInfoChanged; it is null while no handler is attached, and
		/// OnControlInfoChanged checks for that.
		/// </summary>
		private LandaNia.UI.OptionForms.ControlInfoChangedDelegate cp;

		private System.Windows.Forms.CheckBox chkSendFaxWhenMailFails;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.HelpProvider helpProvider;
		private System.Windows.Forms.Label lblValidationtype;
		/// <summary>
		/// Holds the five validation-level boxes in Tag order; the level getter, the level setter
		/// and the CheckedChanged handler all index into it.
		/// </summary>
		private System.Collections.ArrayList m_AListEmailValidationOptions;
		private System.Windows.Forms.CheckBox chkRegulareExpressions;
		private System.Windows.Forms.CheckBox chkDomain;
		private System.Windows.Forms.CheckBox chkMXRecords;
		private System.Windows.Forms.CheckBox chkSMTPServer;
		private System.Windows.Forms.CheckBox chkMailBox;
		/// <summary>
		/// True only while SetTestMailValidationLevel writes Checked values; without it, each write
		/// would raise CheckedChanged and call back into the setter.
		/// </summary>
		private bool m_UpdatingCheckboxes = false;
		private System.Windows.Forms.Panel pnlCheckboxen;
		private System.Windows.Forms.CheckBox chkValidRecords;
		private System.Windows.Forms.CheckBox chkInvalidRecords;
		private System.Windows.Forms.CheckBox chkDiagnostics;
		private System.Windows.Forms.Label lblInfoToWriteInLogFile;
		private System.Windows.Forms.LinkLabel linkLblSendFaxWhenMailInvalid2;

		public LandaniaOptionsMailAnalyse(LandaniaOptionsFRM baseForm) : base(baseForm)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The list order must match the Tag values 1 to 5, since list index n holds the box
			// tagged n+1; ShowEmailCheckingConfiguration reads this list, so it has to be filled
			// first.
			m_AListEmailValidationOptions = new ArrayList();
			m_AListEmailValidationOptions.Add(chkRegulareExpressions);
			m_AListEmailValidationOptions.Add(chkDomain);
			m_AListEmailValidationOptions.Add(chkMXRecords);
			m_AListEmailValidationOptions.Add(chkSMTPServer);							
			m_AListEmailValidationOptions.Add(chkMailBox);
			ShowEmailCheckingConfiguration();
			// Tooltip texts stay readable through GetToolTip for Control_MouseHover, but they
			// never pop up themselves.
			toolTip.Active = false;
			SetToolTips();
		}

		public LandaniaOptionsMailAnalyse() : this(null)
		{
		}

		private void SetToolTips()
		{
			// Runs after InitializeComponent, so these help strings replace the ones the designer
			// set for the same two controls.
			helpProvider.SetHelpString(chkSendFaxWhenMailFails, UIResManager.GetString("RES_INFO_SendFaxWhenMailIsnotValid"));
			helpProvider.SetHelpString(lblInfoToWriteInLogFile, UIResManager.GetString("RES_INFO_CheckMailLogFileInfoType"));
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void ShowEmailCheckingConfiguration()
		{
			chkSendFaxWhenMailFails.Checked = Preferences.SendFaxWhenMailFails;
			// Calls the EMailValidationType overload, which passes the stored level's int Value on
			// to the box-ticking overload.
			SetTestMailValidationLevel(Preferences.TestMailingValidationLevel);			
			SetTypeOfInfoToWrite(Preferences.TypeOfInfoToWriteWhenAnalyzing);
		}

		
		/// <summary>
		/// Any exception while storing preferences is swallowed, so a failed save leaves earlier
		/// values without notice.
		/// </summary>
		private void SaveConfiguration()
		{
			try
			{
				
				Preferences.SendFaxWhenMailFails = chkSendFaxWhenMailFails.Checked;
				// The level is rebuilt from the boxes, so only a run of ticked boxes counts; a
				// later box after a gap is not stored.
				Preferences.TestMailingValidationLevel = GetTestMailValidationLevel();
				Preferences.TypeOfInfoToWriteWhenAnalyzing = GetTypeOfInfoToWrite();
				
			}
			catch{;}
		}		

		private void Control_MouseHover(object sender, System.EventArgs e)
		{
			// Only the fax box has this handler wired. GetToolTip returns the text even though the
			// toolTip was made inactive in the constructor.
			string theTip = toolTip.GetToolTip((Control) sender);
			// Controls without a tooltip send nothing; the MouseLeave handler sends an empty
			// string instead to clear the shown info.
			if(theTip != "")
			{
				OnControlInfoChanged(theTip);
			}
		}		
		
		
		private void OnControlInfoChanged(string message)
		{
			//Propagate the event... 
			if(null != cp)
			{
				cp(this, message); 
			}
		}

		/// <summary>
		/// Example: Valid records and Diagnostics ticked gives None | ValidRecords | Diagnostics,
		/// which the final masking reduces to ValidRecords | Diagnostics.
		/// </summary>
		private TypeOfInfoToWriteInLog GetTypeOfInfoToWrite()
		{
			TypeOfInfoToWriteInLog infoToWrite = TypeOfInfoToWriteInLog.None;

			if( chkValidRecords.Checked )
			{
				infoToWrite |= TypeOfInfoToWriteInLog.ValidRecords;
			}
			if( chkInvalidRecords.Checked )
			{
				infoToWrite |= TypeOfInfoToWriteInLog.InvalidRecords;
			}
			if( chkDiagnostics.Checked )
			{
				infoToWrite |= TypeOfInfoToWriteInLog.Diagnostics;
			}
			// With any box ticked, the None bits are cleared from the result; with none ticked,
			// the result stays None.
			if( chkValidRecords.Checked | chkInvalidRecords.Checked | chkDiagnostics.Checked )
			{
				infoToWrite &= ~TypeOfInfoToWriteInLog.None;
			}

			// A result of None means all three boxes are clear.
			return infoToWrite;
		}

		private void SetTypeOfInfoToWrite( TypeOfInfoToWriteInLog typeOfInfo )
		{
			// Each box reflects only its own flag; other bits in typeOfInfo are ignored.
			chkValidRecords.Checked = ( (typeOfInfo & TypeOfInfoToWriteInLog.ValidRecords) == TypeOfInfoToWriteInLog.ValidRecords );
			chkInvalidRecords.Checked = ( (typeOfInfo & TypeOfInfoToWriteInLog.InvalidRecords) == TypeOfInfoToWriteInLog.InvalidRecords );
			chkDiagnostics.Checked = ( (typeOfInfo & TypeOfInfoToWriteInLog.Diagnostics) == TypeOfInfoToWriteInLog.Diagnostics );
		}

		private void SetTestMailValidationLevel(EMailValidationType validationType)
		{			
			SetTestMailValidationLevel(validationType.Value);
		}

		/// <summary>
		/// Boxes are cumulative: every box whose Tag is at most level gets ticked, the rest
		/// cleared. The flag stops chkValidationLevel_CheckedChanged from reacting to these
		/// programmatic changes. Each Tag must parse as an int.
		/// </summary>
		private void SetTestMailValidationLevel(int level)
		{
			m_UpdatingCheckboxes = true;
			foreach(CheckBox checkbox in m_AListEmailValidationOptions)
			{
				checkbox.Checked = (Int32.Parse(checkbox.Tag.ToString()) <= level);
			}
			m_UpdatingCheckboxes = false;
		}

		/// <summary>
		/// Returns the count of consecutive ticked boxes from the top, with the first box always
		/// counted, so the result is 1 to 5. Example: boxes 1-3 ticked and 4 clear gives i=4 at
		/// loop exit, then 3.
		/// </summary>
		private EMailValidationType GetTestMailValidationLevel()
		{
			bool allChecked = true;
			int i = 1;

			while(i < m_AListEmailValidationOptions.Count && allChecked != false)
			{
				allChecked = ((CheckBox)m_AListEmailValidationOptions[i]).Checked;
				i++;
			}
			if(allChecked == false)
			{
				// The loop stepped past the first clear box; step back to the last ticked one. If
				// every box is ticked, i ends at Count (5) unchanged.
				i--;
			}
			// The count is 1 to 5 and is turned back into the validation type that Preferences
			// stores.
			return EMailValidationType.GetValidationType(i);
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LandaniaOptionsMailAnalyse));
			this.chkSendFaxWhenMailFails = new System.Windows.Forms.CheckBox();
			this.lblInfoToWriteInLogFile = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.chkRegulareExpressions = new System.Windows.Forms.CheckBox();
			this.chkDomain = new System.Windows.Forms.CheckBox();
			this.chkMXRecords = new System.Windows.Forms.CheckBox();
			this.chkSMTPServer = new System.Windows.Forms.CheckBox();
			this.lblValidationtype = new System.Windows.Forms.Label();
			this.chkMailBox = new System.Windows.Forms.CheckBox();
			this.pnlCheckboxen = new System.Windows.Forms.Panel();
			this.chkValidRecords = new System.Windows.Forms.CheckBox();
			this.chkInvalidRecords = new System.Windows.Forms.CheckBox();
			this.chkDiagnostics = new System.Windows.Forms.CheckBox();
			this.linkLblSendFaxWhenMailInvalid2 = new System.Windows.Forms.LinkLabel();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.pnlCheckboxen.SuspendLayout();
			this.SuspendLayout();
			// 
			// chkSendFaxWhenMailFails
			// 
			this.chkSendFaxWhenMailFails.AccessibleDescription = resources.GetString("chkSendFaxWhenMailFails.AccessibleDescription");
			this.chkSendFaxWhenMailFails.AccessibleName = resources.GetString("chkSendFaxWhenMailFails.AccessibleName");
			this.chkSendFaxWhenMailFails.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkSendFaxWhenMailFails.Anchor")));
			this.chkSendFaxWhenMailFails.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkSendFaxWhenMailFails.Appearance")));
			this.chkSendFaxWhenMailFails.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkSendFaxWhenMailFails.BackgroundImage")));
			this.chkSendFaxWhenMailFails.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkSendFaxWhenMailFails.CheckAlign")));
			this.chkSendFaxWhenMailFails.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkSendFaxWhenMailFails.Dock")));
			this.chkSendFaxWhenMailFails.Enabled = ((bool)(resources.GetObject("chkSendFaxWhenMailFails.Enabled")));
			this.chkSendFaxWhenMailFails.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkSendFaxWhenMailFails.FlatStyle")));
			this.chkSendFaxWhenMailFails.Font = ((System.Drawing.Font)(resources.GetObject("chkSendFaxWhenMailFails.Font")));
			this.helpProvider.SetHelpKeyword(this.chkSendFaxWhenMailFails, resources.GetString("chkSendFaxWhenMailFails.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.chkSendFaxWhenMailFails, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkSendFaxWhenMailFails.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.chkSendFaxWhenMailFails, resources.GetString("chkSendFaxWhenMailFails.HelpString"));
			this.chkSendFaxWhenMailFails.Image = ((System.Drawing.Image)(resources.GetObject("chkSendFaxWhenMailFails.Image")));
			this.chkSendFaxWhenMailFails.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkSendFaxWhenMailFails.ImageAlign")));
			this.chkSendFaxWhenMailFails.ImageIndex = ((int)(resources.GetObject("chkSendFaxWhenMailFails.ImageIndex")));
			this.chkSendFaxWhenMailFails.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkSendFaxWhenMailFails.ImeMode")));
			this.chkSendFaxWhenMailFails.Location = ((System.Drawing.Point)(resources.GetObject("chkSendFaxWhenMailFails.Location")));
			this.chkSendFaxWhenMailFails.Name = "chkSendFaxWhenMailFails";
			this.chkSendFaxWhenMailFails.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkSendFaxWhenMailFails.RightToLeft")));
			this.helpProvider.SetShowHelp(this.chkSendFaxWhenMailFails, ((bool)(resources.GetObject("chkSendFaxWhenMailFails.ShowHelp"))));
			this.chkSendFaxWhenMailFails.Size = ((System.Drawing.Size)(resources.GetObject("chkSendFaxWhenMailFails.Size")));
			this.chkSendFaxWhenMailFails.TabIndex = ((int)(resources.GetObject("chkSendFaxWhenMailFails.TabIndex")));
			this.chkSendFaxWhenMailFails.Text = resources.GetString("chkSendFaxWhenMailFails.Text");
			this.chkSendFaxWhenMailFails.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkSendFaxWhenMailFails.TextAlign")));
			this.toolTip.SetToolTip(this.chkSendFaxWhenMailFails, resources.GetString("chkSendFaxWhenMailFails.ToolTip"));
			this.chkSendFaxWhenMailFails.Visible = ((bool)(resources.GetObject("chkSendFaxWhenMailFails.Visible")));
			this.chkSendFaxWhenMailFails.MouseHover += new System.EventHandler(this.Control_MouseHover);
			// 
			// lblInfoToWriteInLogFile
			// 
			this.lblInfoToWriteInLogFile.AccessibleDescription = resources.GetString("lblInfoToWriteInLogFile.AccessibleDescription");
			this.lblInfoToWriteInLogFile.AccessibleName = resources.GetString("lblInfoToWriteInLogFile.AccessibleName");
			this.lblInfoToWriteInLogFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblInfoToWriteInLogFile.Anchor")));
			this.lblInfoToWriteInLogFile.AutoSize = ((bool)(resources.GetObject("lblInfoToWriteInLogFile.AutoSize")));
			this.lblInfoToWriteInLogFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblInfoToWriteInLogFile.Dock")));
			this.lblInfoToWriteInLogFile.Enabled = ((bool)(resources.GetObject("lblInfoToWriteInLogFile.Enabled")));
			this.lblInfoToWriteInLogFile.Font = ((System.Drawing.Font)(resources.GetObject("lblInfoToWriteInLogFile.Font")));
			this.helpProvider.SetHelpKeyword(this.lblInfoToWriteInLogFile, resources.GetString("lblInfoToWriteInLogFile.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.lblInfoToWriteInLogFile, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblInfoToWriteInLogFile.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.lblInfoToWriteInLogFile, resources.GetString("lblInfoToWriteInLogFile.HelpString"));
			this.lblInfoToWriteInLogFile.Image = ((System.Drawing.Image)(resources.GetObject("lblInfoToWriteInLogFile.Image")));
			this.lblInfoToWriteInLogFile.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblInfoToWriteInLogFile.ImageAlign")));
			this.lblInfoToWriteInLogFile.ImageIndex = ((int)(resources.GetObject("lblInfoToWriteInLogFile.ImageIndex")));
			this.lblInfoToWriteInLogFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblInfoToWriteInLogFile.ImeMode")));
			this.lblInfoToWriteInLogFile.Location = ((System.Drawing.Point)(resources.GetObject("lblInfoToWriteInLogFile.Location")));
			this.lblInfoToWriteInLogFile.Name = "lblInfoToWriteInLogFile";
			this.lblInfoToWriteInLogFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblInfoToWriteInLogFile.RightToLeft")));
			this.helpProvider.SetShowHelp(this.lblInfoToWriteInLogFile, ((bool)(resources.GetObject("lblInfoToWriteInLogFile.ShowHelp"))));
			this.lblInfoToWriteInLogFile.Size = ((System.Drawing.Size)(resources.GetObject("lblInfoToWriteInLogFile.Size")));
			this.lblInfoToWriteInLogFile.TabIndex = ((int)(resources.GetObject("lblInfoToWriteInLogFile.TabIndex")));
			this.lblInfoToWriteInLogFile.Text = resources.GetString("lblInfoToWriteInLogFile.Text");
			this.lblInfoToWriteInLogFile.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblInfoToWriteInLogFile.TextAlign")));
			this.toolTip.SetToolTip(this.lblInfoToWriteInLogFile, resources.GetString("lblInfoToWriteInLogFile.ToolTip"));
			this.lblInfoToWriteInLogFile.Visible = ((bool)(resources.GetObject("lblInfoToWriteInLogFile.Visible")));
			// 
			// chkRegulareExpressions
			// 
			this.chkRegulareExpressions.AccessibleDescription = resources.GetString("chkRegulareExpressions.AccessibleDescription");
			this.chkRegulareExpressions.AccessibleName = resources.GetString("chkRegulareExpressions.AccessibleName");
			this.chkRegulareExpressions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkRegulareExpressions.Anchor")));
			this.chkRegulareExpressions.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkRegulareExpressions.Appearance")));
			this.chkRegulareExpressions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRegulareExpressions.BackgroundImage")));
			this.chkRegulareExpressions.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkRegulareExpressions.CheckAlign")));
			this.chkRegulareExpressions.Checked = true;
			this.chkRegulareExpressions.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkRegulareExpressions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkRegulareExpressions.Dock")));
			this.chkRegulareExpressions.Enabled = ((bool)(resources.GetObject("chkRegulareExpressions.Enabled")));
			this.chkRegulareExpressions.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkRegulareExpressions.FlatStyle")));
			this.chkRegulareExpressions.Font = ((System.Drawing.Font)(resources.GetObject("chkRegulareExpressions.Font")));
			this.helpProvider.SetHelpKeyword(this.chkRegulareExpressions, resources.GetString("chkRegulareExpressions.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.chkRegulareExpressions, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkRegulareExpressions.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.chkRegulareExpressions, resources.GetString("chkRegulareExpressions.HelpString"));
			this.chkRegulareExpressions.Image = ((System.Drawing.Image)(resources.GetObject("chkRegulareExpressions.Image")));
			this.chkRegulareExpressions.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkRegulareExpressions.ImageAlign")));
			this.chkRegulareExpressions.ImageIndex = ((int)(resources.GetObject("chkRegulareExpressions.ImageIndex")));
			this.chkRegulareExpressions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkRegulareExpressions.ImeMode")));
			this.chkRegulareExpressions.Location = ((System.Drawing.Point)(resources.GetObject("chkRegulareExpressions.Location")));
			this.chkRegulareExpressions.Name = "chkRegulareExpressions";
			this.chkRegulareExpressions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkRegulareExpressions.RightToLeft")));
			this.helpProvider.SetShowHelp(this.chkRegulareExpressions, ((bool)(resources.GetObject("chkRegulareExpressions.ShowHelp"))));
			this.chkRegulareExpressions.Size = ((System.Drawing.Size)(resources.GetObject("chkRegulareExpressions.Size")));
			this.chkRegulareExpressions.TabIndex = ((int)(resources.GetObject("chkRegulareExpressions.TabIndex")));
			this.chkRegulareExpressions.Tag = "1";
			this.chkRegulareExpressions.Text = resources.GetString("chkRegulareExpressions.Text");
			this.chkRegulareExpressions.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkRegulareExpressions.TextAlign")));
			this.toolTip.SetToolTip(this.chkRegulareExpressions, resources.GetString("chkRegulareExpressions.ToolTip"));
			this.chkRegulareExpressions.Visible = ((bool)(resources.GetObject("chkRegulareExpressions.Visible")));
			this.chkRegulareExpressions.CheckedChanged += new System.EventHandler(this.chkValidationLevel_CheckedChanged);
			// 
			// chkDomain
			// 
			this.chkDomain.AccessibleDescription = resources.GetString("chkDomain.AccessibleDescription");
			this.chkDomain.AccessibleName = resources.GetString("chkDomain.AccessibleName");
			this.chkDomain.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkDomain.Anchor")));
			this.chkDomain.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkDomain.Appearance")));
			this.chkDomain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkDomain.BackgroundImage")));
			this.chkDomain.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkDomain.CheckAlign")));
			this.chkDomain.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkDomain.Dock")));
			this.chkDomain.Enabled = ((bool)(resources.GetObject("chkDomain.Enabled")));
			this.chkDomain.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkDomain.FlatStyle")));
			this.chkDomain.Font = ((System.Drawing.Font)(resources.GetObject("chkDomain.Font")));
			this.helpProvider.SetHelpKeyword(this.chkDomain, resources.GetString("chkDomain.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.chkDomain, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkDomain.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.chkDomain, resources.GetString("chkDomain.HelpString"));
			this.chkDomain.Image = ((System.Drawing.Image)(resources.GetObject("chkDomain.Image")));
			this.chkDomain.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkDomain.ImageAlign")));
			this.chkDomain.ImageIndex = ((int)(resources.GetObject("chkDomain.ImageIndex")));
			this.chkDomain.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkDomain.ImeMode")));
			this.chkDomain.Location = ((System.Drawing.Point)(resources.GetObject("chkDomain.Location")));
			this.chkDomain.Name = "chkDomain";
			this.chkDomain.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkDomain.RightToLeft")));
			this.helpProvider.SetShowHelp(this.chkDomain, ((bool)(resources.GetObject("chkDomain.ShowHelp"))));
			this.chkDomain.Size = ((System.Drawing.Size)(resources.GetObject("chkDomain.Size")));
			this.chkDomain.TabIndex = ((int)(resources.GetObject("chkDomain.TabIndex")));
			this.chkDomain.Tag = "2";
			this.chkDomain.Text = resources.GetString("chkDomain.Text");
			this.chkDomain.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkDomain.TextAlign")));
			this.toolTip.SetToolTip(this.chkDomain, resources.GetString("chkDomain.ToolTip"));
			this.chkDomain.Visible = ((bool)(resources.GetObject("chkDomain.Visible")));
			this.chkDomain.CheckedChanged += new System.EventHandler(this.chkValidationLevel_CheckedChanged);
			// 
			// chkMXRecords
			// 
			this.chkMXRecords.AccessibleDescription = resources.GetString("chkMXRecords.AccessibleDescription");
			this.chkMXRecords.AccessibleName = resources.GetString("chkMXRecords.AccessibleName");
			this.chkMXRecords.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkMXRecords.Anchor")));
			this.chkMXRecords.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkMXRecords.Appearance")));
			this.chkMXRecords.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkMXRecords.BackgroundImage")));
			this.chkMXRecords.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkMXRecords.CheckAlign")));
			this.chkMXRecords.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkMXRecords.Dock")));
			this.chkMXRecords.Enabled = ((bool)(resources.GetObject("chkMXRecords.Enabled")));
			this.chkMXRecords.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkMXRecords.FlatStyle")));
			this.chkMXRecords.Font = ((System.Drawing.Font)(resources.GetObject("chkMXRecords.Font")));
			this.helpProvider.SetHelpKeyword(this.chkMXRecords, resources.GetString("chkMXRecords.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.chkMXRecords, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkMXRecords.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.chkMXRecords, resources.GetString("chkMXRecords.HelpString"));
			this.chkMXRecords.Image = ((System.Drawing.Image)(resources.GetObject("chkMXRecords.Image")));
			this.chkMXRecords.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkMXRecords.ImageAlign")));
			this.chkMXRecords.ImageIndex = ((int)(resources.GetObject("chkMXRecords.ImageIndex")));
			this.chkMXRecords.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkMXRecords.ImeMode")));
			this.chkMXRecords.Location = ((System.Drawing.Point)(resources.GetObject("chkMXRecords.Location")));
			this.chkMXRecords.Name = "chkMXRecords";
			this.chkMXRecords.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkMXRecords.RightToLeft")));
			this.helpProvider.SetShowHelp(this.chkMXRecords, ((bool)(resources.GetObject("chkMXRecords.ShowHelp"))));
			this.chkMXRecords.Size = ((System.Drawing.Size)(resources.GetObject("chkMXRecords.Size")));
			this.chkMXRecords.TabIndex = ((int)(resources.GetObject("chkMXRecords.TabIndex")));
			this.chkMXRecords.Tag = "3";
			this.chkMXRecords.Text = resources.GetString("chkMXRecords.Text");
			this.chkMXRecords.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkMXRecords.TextAlign")));
			this.toolTip.SetToolTip(this.chkMXRecords, resources.GetString("chkMXRecords.ToolTip"));
			this.chkMXRecords.Visible = ((bool)(resources.GetObject("chkMXRecords.Visible")));
			this.chkMXRecords.CheckedChanged += new System.EventHandler(this.chkValidationLevel_CheckedChanged);
			// 
			// chkSMTPServer
			// 
			this.chkSMTPServer.AccessibleDescription = resources.GetString("chkSMTPServer.AccessibleDescription");
			this.chkSMTPServer.AccessibleName = resources.GetString("chkSMTPServer.AccessibleName");
			this.chkSMTPServer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkSMTPServer.Anchor")));
			this.chkSMTPServer.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkSMTPServer.Appearance")));
			this.chkSMTPServer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkSMTPServer.BackgroundImage")));
			this.chkSMTPServer.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkSMTPServer.CheckAlign")));
			this.chkSMTPServer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkSMTPServer.Dock")));
			this.chkSMTPServer.Enabled = ((bool)(resources.GetObject("chkSMTPServer.Enabled")));
			this.chkSMTPServer.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkSMTPServer.FlatStyle")));
			this.chkSMTPServer.Font = ((System.Drawing.Font)(resources.GetObject("chkSMTPServer.Font")));
			this.helpProvider.SetHelpKeyword(this.chkSMTPServer, resources.GetString("chkSMTPServer.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.chkSMTPServer, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkSMTPServer.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.chkSMTPServer, resources.GetString("chkSMTPServer.HelpString"));
			this.chkSMTPServer.Image = ((System.Drawing.Image)(resources.GetObject("chkSMTPServer.Image")));
			this.chkSMTPServer.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkSMTPServer.ImageAlign")));
			this.chkSMTPServer.ImageIndex = ((int)(resources.GetObject("chkSMTPServer.ImageIndex")));
			this.chkSMTPServer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkSMTPServer.ImeMode")));
			this.chkSMTPServer.Location = ((System.Drawing.Point)(resources.GetObject("chkSMTPServer.Location")));
			this.chkSMTPServer.Name = "chkSMTPServer";
			this.chkSMTPServer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkSMTPServer.RightToLeft")));
			this.helpProvider.SetShowHelp(this.chkSMTPServer, ((bool)(resources.GetObject("chkSMTPServer.ShowHelp"))));
			this.chkSMTPServer.Size = ((System.Drawing.Size)(resources.GetObject("chkSMTPServer.Size")));
			this.chkSMTPServer.TabIndex = ((int)(resources.GetObject("chkSMTPServer.TabIndex")));
			this.chkSMTPServer.Tag = "4";
			this.chkSMTPServer.Text = resources.GetString("chkSMTPServer.Text");
			this.chkSMTPServer.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkSMTPServer.TextAlign")));
			this.toolTip.SetToolTip(this.chkSMTPServer, resources.GetString("chkSMTPServer.ToolTip"));
			this.chkSMTPServer.Visible = ((bool)(resources.GetObject("chkSMTPServer.Visible")));
			this.chkSMTPServer.CheckedChanged += new System.EventHandler(this.chkValidationLevel_CheckedChanged);
			// 
			// lblValidationtype
			// 
			this.lblValidationtype.AccessibleDescription = resources.GetString("lblValidationtype.AccessibleDescription");
			this.lblValidationtype.AccessibleName = resources.GetString("lblValidationtype.AccessibleName");
			this.lblValidationtype.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblValidationtype.Anchor")));
			this.lblValidationtype.AutoSize = ((bool)(resources.GetObject("lblValidationtype.AutoSize")));
			this.lblValidationtype.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblValidationtype.Dock")));
			this.lblValidationtype.Enabled = ((bool)(resources.GetObject("lblValidationtype.Enabled")));
			this.lblValidationtype.Font = ((System.Drawing.Font)(resources.GetObject("lblValidationtype.Font")));
			this.helpProvider.SetHelpKeyword(this.lblValidationtype, resources.GetString("lblValidationtype.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.lblValidationtype, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblValidationtype.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.lblValidationtype, resources.GetString("lblValidationtype.HelpString"));
			this.lblValidationtype.Image = ((System.Drawing.Image)(resources.GetObject("lblValidationtype.Image")));
			this.lblValidationtype.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblValidationtype.ImageAlign")));
			this.lblValidationtype.ImageIndex = ((int)(resources.GetObject("lblValidationtype.ImageIndex")));
			this.lblValidationtype.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblValidationtype.ImeMode")));
			this.lblValidationtype.Location = ((System.Drawing.Point)(resources.GetObject("lblValidationtype.Location")));
			this.lblValidationtype.Name = "lblValidationtype";
			this.lblValidationtype.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblValidationtype.RightToLeft")));
			this.helpProvider.SetShowHelp(this.lblValidationtype, ((bool)(resources.GetObject("lblValidationtype.ShowHelp"))));
			this.lblValidationtype.Size = ((System.Drawing.Size)(resources.GetObject("lblValidationtype.Size")));
			this.lblValidationtype.TabIndex = ((int)(resources.GetObject("lblValidationtype.TabIndex")));
			this.lblValidationtype.Text = resources.GetString("lblValidationtype.Text");
			this.lblValidationtype.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblValidationtype.TextAlign")));
			this.toolTip.SetToolTip(this.lblValidationtype, resources.GetString("lblValidationtype.ToolTip"));
			this.lblValidationtype.Visible = ((bool)(resources.GetObject("lblValidationtype.Visible")));
			// 
			// chkMailBox
			// 
			this.chkMailBox.AccessibleDescription = resources.GetString("chkMailBox.AccessibleDescription");
			this.chkMailBox.AccessibleName = resources.GetString("chkMailBox.AccessibleName");
			this.chkMailBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkMailBox.Anchor")));
			this.chkMailBox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkMailBox.Appearance")));
			this.chkMailBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkMailBox.BackgroundImage")));
			this.chkMailBox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkMailBox.CheckAlign")));
			this.chkMailBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkMailBox.Dock")));
			this.chkMailBox.Enabled = ((bool)(resources.GetObject("chkMailBox.Enabled")));
			this.chkMailBox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkMailBox.FlatStyle")));
			this.chkMailBox.Font = ((System.Drawing.Font)(resources.GetObject("chkMailBox.Font")));
			this.helpProvider.SetHelpKeyword(this.chkMailBox, resources.GetString("chkMailBox.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.chkMailBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkMailBox.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.chkMailBox, resources.GetString("chkMailBox.HelpString"));
			this.chkMailBox.Image = ((System.Drawing.Image)(resources.GetObject("chkMailBox.Image")));
			this.chkMailBox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkMailBox.ImageAlign")));
			this.chkMailBox.ImageIndex = ((int)(resources.GetObject("chkMailBox.ImageIndex")));
			this.chkMailBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkMailBox.ImeMode")));
			this.chkMailBox.Location = ((System.Drawing.Point)(resources.GetObject("chkMailBox.Location")));
			this.chkMailBox.Name = "chkMailBox";
			this.chkMailBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkMailBox.RightToLeft")));
			this.helpProvider.SetShowHelp(this.chkMailBox, ((bool)(resources.GetObject("chkMailBox.ShowHelp"))));
			this.chkMailBox.Size = ((System.Drawing.Size)(resources.GetObject("chkMailBox.Size")));
			this.chkMailBox.TabIndex = ((int)(resources.GetObject("chkMailBox.TabIndex")));
			this.chkMailBox.Tag = "5";
			this.chkMailBox.Text = resources.GetString("chkMailBox.Text");
			this.chkMailBox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkMailBox.TextAlign")));
			this.toolTip.SetToolTip(this.chkMailBox, resources.GetString("chkMailBox.ToolTip"));
			this.chkMailBox.Visible = ((bool)(resources.GetObject("chkMailBox.Visible")));
			this.chkMailBox.CheckedChanged += new System.EventHandler(this.chkValidationLevel_CheckedChanged);
			// 
			// pnlCheckboxen
			// 
			this.pnlCheckboxen.AccessibleDescription = resources.GetString("pnlCheckboxen.AccessibleDescription");
			this.pnlCheckboxen.AccessibleName = resources.GetString("pnlCheckboxen.AccessibleName");
			this.pnlCheckboxen.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlCheckboxen.Anchor")));
			this.pnlCheckboxen.AutoScroll = ((bool)(resources.GetObject("pnlCheckboxen.AutoScroll")));
			this.pnlCheckboxen.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlCheckboxen.AutoScrollMargin")));
			this.pnlCheckboxen.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlCheckboxen.AutoScrollMinSize")));
			this.pnlCheckboxen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCheckboxen.BackgroundImage")));
			this.pnlCheckboxen.Controls.Add(this.chkRegulareExpressions);
			this.pnlCheckboxen.Controls.Add(this.chkDomain);
			this.pnlCheckboxen.Controls.Add(this.chkMXRecords);
			this.pnlCheckboxen.Controls.Add(this.chkSMTPServer);
			this.pnlCheckboxen.Controls.Add(this.chkMailBox);
			this.pnlCheckboxen.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlCheckboxen.Dock")));
			this.pnlCheckboxen.Enabled = ((bool)(resources.GetObject("pnlCheckboxen.Enabled")));
			this.pnlCheckboxen.Font = ((System.Drawing.Font)(resources.GetObject("pnlCheckboxen.Font")));
			this.helpProvider.SetHelpKeyword(this.pnlCheckboxen, resources.GetString("pnlCheckboxen.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.pnlCheckboxen, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pnlCheckboxen.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.pnlCheckboxen, resources.GetString("pnlCheckboxen.HelpString"));
			this.pnlCheckboxen.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlCheckboxen.ImeMode")));
			this.pnlCheckboxen.Location = ((System.Drawing.Point)(resources.GetObject("pnlCheckboxen.Location")));
			this.pnlCheckboxen.Name = "pnlCheckboxen";
			this.pnlCheckboxen.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlCheckboxen.RightToLeft")));
			this.helpProvider.SetShowHelp(this.pnlCheckboxen, ((bool)(resources.GetObject("pnlCheckboxen.ShowHelp"))));
			this.pnlCheckboxen.Size = ((System.Drawing.Size)(resources.GetObject("pnlCheckboxen.Size")));
			this.pnlCheckboxen.TabIndex = ((int)(resources.GetObject("pnlCheckboxen.TabIndex")));
			this.pnlCheckboxen.Text = resources.GetString("pnlCheckboxen.Text");
			this.toolTip.SetToolTip(this.pnlCheckboxen, resources.GetString("pnlCheckboxen.ToolTip"));
			this.pnlCheckboxen.Visible = ((bool)(resources.GetObject("pnlCheckboxen.Visible")));
			// 
			// chkValidRecords
			// 
			this.chkValidRecords.AccessibleDescription = resources.GetString("chkValidRecords.AccessibleDescription");
			this.chkValidRecords.AccessibleName = resources.GetString("chkValidRecords.AccessibleName");
			this.chkValidRecords.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkValidRecords.Anchor")));
			this.chkValidRecords.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkValidRecords.Appearance")));
			this.chkValidRecords.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkValidRecords.BackgroundImage")));
			this.chkValidRecords.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkValidRecords.CheckAlign")));
			this.chkValidRecords.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkValidRecords.Dock")));
			this.chkValidRecords.Enabled = ((bool)(resources.GetObject("chkValidRecords.Enabled")));
			this.chkValidRecords.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkValidRecords.FlatStyle")));
			this.chkValidRecords.Font = ((System.Drawing.Font)(resources.GetObject("chkValidRecords.Font")));
			this.helpProvider.SetHelpKeyword(this.chkValidRecords, resources.GetString("chkValidRecords.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.chkValidRecords, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkValidRecords.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.chkValidRecords, resources.GetString("chkValidRecords.HelpString"));
			this.chkValidRecords.Image = ((System.Drawing.Image)(resources.GetObject("chkValidRecords.Image")));
			this.chkValidRecords.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkValidRecords.ImageAlign")));
			this.chkValidRecords.ImageIndex = ((int)(resources.GetObject("chkValidRecords.ImageIndex")));
			this.chkValidRecords.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkValidRecords.ImeMode")));
			this.chkValidRecords.Location = ((System.Drawing.Point)(resources.GetObject("chkValidRecords.Location")));
			this.chkValidRecords.Name = "chkValidRecords";
			this.chkValidRecords.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkValidRecords.RightToLeft")));
			this.helpProvider.SetShowHelp(this.chkValidRecords, ((bool)(resources.GetObject("chkValidRecords.ShowHelp"))));
			this.chkValidRecords.Size = ((System.Drawing.Size)(resources.GetObject("chkValidRecords.Size")));
			this.chkValidRecords.TabIndex = ((int)(resources.GetObject("chkValidRecords.TabIndex")));
			this.chkValidRecords.Text = resources.GetString("chkValidRecords.Text");
			this.chkValidRecords.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkValidRecords.TextAlign")));
			this.toolTip.SetToolTip(this.chkValidRecords, resources.GetString("chkValidRecords.ToolTip"));
			this.chkValidRecords.Visible = ((bool)(resources.GetObject("chkValidRecords.Visible")));
			// 
			// chkInvalidRecords
			// 
			this.chkInvalidRecords.AccessibleDescription = resources.GetString("chkInvalidRecords.AccessibleDescription");
			this.chkInvalidRecords.AccessibleName = resources.GetString("chkInvalidRecords.AccessibleName");
			this.chkInvalidRecords.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkInvalidRecords.Anchor")));
			this.chkInvalidRecords.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkInvalidRecords.Appearance")));
			this.chkInvalidRecords.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkInvalidRecords.BackgroundImage")));
			this.chkInvalidRecords.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkInvalidRecords.CheckAlign")));
			this.chkInvalidRecords.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkInvalidRecords.Dock")));
			this.chkInvalidRecords.Enabled = ((bool)(resources.GetObject("chkInvalidRecords.Enabled")));
			this.chkInvalidRecords.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkInvalidRecords.FlatStyle")));
			this.chkInvalidRecords.Font = ((System.Drawing.Font)(resources.GetObject("chkInvalidRecords.Font")));
			this.helpProvider.SetHelpKeyword(this.chkInvalidRecords, resources.GetString("chkInvalidRecords.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.chkInvalidRecords, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkInvalidRecords.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.chkInvalidRecords, resources.GetString("chkInvalidRecords.HelpString"));
			this.chkInvalidRecords.Image = ((System.Drawing.Image)(resources.GetObject("chkInvalidRecords.Image")));
			this.chkInvalidRecords.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkInvalidRecords.ImageAlign")));
			this.chkInvalidRecords.ImageIndex = ((int)(resources.GetObject("chkInvalidRecords.ImageIndex")));
			this.chkInvalidRecords.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkInvalidRecords.ImeMode")));
			this.chkInvalidRecords.Location = ((System.Drawing.Point)(resources.GetObject("chkInvalidRecords.Location")));
			this.chkInvalidRecords.Name = "chkInvalidRecords";
			this.chkInvalidRecords.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkInvalidRecords.RightToLeft")));
			this.helpProvider.SetShowHelp(this.chkInvalidRecords, ((bool)(resources.GetObject("chkInvalidRecords.ShowHelp"))));
			this.chkInvalidRecords.Size = ((System.Drawing.Size)(resources.GetObject("chkInvalidRecords.Size")));
			this.chkInvalidRecords.TabIndex = ((int)(resources.GetObject("chkInvalidRecords.TabIndex")));
			this.chkInvalidRecords.Text = resources.GetString("chkInvalidRecords.Text");
			this.chkInvalidRecords.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkInvalidRecords.TextAlign")));
			this.toolTip.SetToolTip(this.chkInvalidRecords, resources.GetString("chkInvalidRecords.ToolTip"));
			this.chkInvalidRecords.Visible = ((bool)(resources.GetObject("chkInvalidRecords.Visible")));
			// 
			// chkDiagnostics
			// 
			this.chkDiagnostics.AccessibleDescription = resources.GetString("chkDiagnostics.AccessibleDescription");
			this.chkDiagnostics.AccessibleName = resources.GetString("chkDiagnostics.AccessibleName");
			this.chkDiagnostics.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkDiagnostics.Anchor")));
			this.chkDiagnostics.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkDiagnostics.Appearance")));
			this.chkDiagnostics.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkDiagnostics.BackgroundImage")));
			this.chkDiagnostics.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkDiagnostics.CheckAlign")));
			this.chkDiagnostics.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkDiagnostics.Dock")));
			this.chkDiagnostics.Enabled = ((bool)(resources.GetObject("chkDiagnostics.Enabled")));
			this.chkDiagnostics.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkDiagnostics.FlatStyle")));
			this.chkDiagnostics.Font = ((System.Drawing.Font)(resources.GetObject("chkDiagnostics.Font")));
			this.helpProvider.SetHelpKeyword(this.chkDiagnostics, resources.GetString("chkDiagnostics.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.chkDiagnostics, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkDiagnostics.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.chkDiagnostics, resources.GetString("chkDiagnostics.HelpString"));
			this.chkDiagnostics.Image = ((System.Drawing.Image)(resources.GetObject("chkDiagnostics.Image")));
			this.chkDiagnostics.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkDiagnostics.ImageAlign")));
			this.chkDiagnostics.ImageIndex = ((int)(resources.GetObject("chkDiagnostics.ImageIndex")));
			this.chkDiagnostics.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkDiagnostics.ImeMode")));
			this.chkDiagnostics.Location = ((System.Drawing.Point)(resources.GetObject("chkDiagnostics.Location")));
			this.chkDiagnostics.Name = "chkDiagnostics";
			this.chkDiagnostics.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkDiagnostics.RightToLeft")));
			this.helpProvider.SetShowHelp(this.chkDiagnostics, ((bool)(resources.GetObject("chkDiagnostics.ShowHelp"))));
			this.chkDiagnostics.Size = ((System.Drawing.Size)(resources.GetObject("chkDiagnostics.Size")));
			this.chkDiagnostics.TabIndex = ((int)(resources.GetObject("chkDiagnostics.TabIndex")));
			this.chkDiagnostics.Text = resources.GetString("chkDiagnostics.Text");
			this.chkDiagnostics.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkDiagnostics.TextAlign")));
			this.toolTip.SetToolTip(this.chkDiagnostics, resources.GetString("chkDiagnostics.ToolTip"));
			this.chkDiagnostics.Visible = ((bool)(resources.GetObject("chkDiagnostics.Visible")));
			// 
			// linkLblSendFaxWhenMailInvalid2
			// 
			this.linkLblSendFaxWhenMailInvalid2.AccessibleDescription = resources.GetString("linkLblSendFaxWhenMailInvalid2.AccessibleDescription");
			this.linkLblSendFaxWhenMailInvalid2.AccessibleName = resources.GetString("linkLblSendFaxWhenMailInvalid2.AccessibleName");
			this.linkLblSendFaxWhenMailInvalid2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linkLblSendFaxWhenMailInvalid2.Anchor")));
			this.linkLblSendFaxWhenMailInvalid2.AutoSize = ((bool)(resources.GetObject("linkLblSendFaxWhenMailInvalid2.AutoSize")));
			this.linkLblSendFaxWhenMailInvalid2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("linkLblSendFaxWhenMailInvalid2.Dock")));
			this.linkLblSendFaxWhenMailInvalid2.Enabled = ((bool)(resources.GetObject("linkLblSendFaxWhenMailInvalid2.Enabled")));
			this.linkLblSendFaxWhenMailInvalid2.Font = ((System.Drawing.Font)(resources.GetObject("linkLblSendFaxWhenMailInvalid2.Font")));
			this.helpProvider.SetHelpKeyword(this.linkLblSendFaxWhenMailInvalid2, resources.GetString("linkLblSendFaxWhenMailInvalid2.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.linkLblSendFaxWhenMailInvalid2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("linkLblSendFaxWhenMailInvalid2.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.linkLblSendFaxWhenMailInvalid2, resources.GetString("linkLblSendFaxWhenMailInvalid2.HelpString"));
			this.linkLblSendFaxWhenMailInvalid2.Image = ((System.Drawing.Image)(resources.GetObject("linkLblSendFaxWhenMailInvalid2.Image")));
			this.linkLblSendFaxWhenMailInvalid2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkLblSendFaxWhenMailInvalid2.ImageAlign")));
			this.linkLblSendFaxWhenMailInvalid2.ImageIndex = ((int)(resources.GetObject("linkLblSendFaxWhenMailInvalid2.ImageIndex")));
			this.linkLblSendFaxWhenMailInvalid2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linkLblSendFaxWhenMailInvalid2.ImeMode")));
			this.linkLblSendFaxWhenMailInvalid2.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("linkLblSendFaxWhenMailInvalid2.LinkArea")));
			this.linkLblSendFaxWhenMailInvalid2.Location = ((System.Drawing.Point)(resources.GetObject("linkLblSendFaxWhenMailInvalid2.Location")));
			this.linkLblSendFaxWhenMailInvalid2.Name = "linkLblSendFaxWhenMailInvalid2";
			this.linkLblSendFaxWhenMailInvalid2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("linkLblSendFaxWhenMailInvalid2.RightToLeft")));
			this.helpProvider.SetShowHelp(this.linkLblSendFaxWhenMailInvalid2, ((bool)(resources.GetObject("linkLblSendFaxWhenMailInvalid2.ShowHelp"))));
			this.linkLblSendFaxWhenMailInvalid2.Size = ((System.Drawing.Size)(resources.GetObject("linkLblSendFaxWhenMailInvalid2.Size")));
			this.linkLblSendFaxWhenMailInvalid2.TabIndex = ((int)(resources.GetObject("linkLblSendFaxWhenMailInvalid2.TabIndex")));
			this.linkLblSendFaxWhenMailInvalid2.TabStop = true;
			this.linkLblSendFaxWhenMailInvalid2.Text = resources.GetString("linkLblSendFaxWhenMailInvalid2.Text");
			this.linkLblSendFaxWhenMailInvalid2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkLblSendFaxWhenMailInvalid2.TextAlign")));
			this.toolTip.SetToolTip(this.linkLblSendFaxWhenMailInvalid2, resources.GetString("linkLblSendFaxWhenMailInvalid2.ToolTip"));
			this.linkLblSendFaxWhenMailInvalid2.Visible = ((bool)(resources.GetObject("linkLblSendFaxWhenMailInvalid2.Visible")));
			this.linkLblSendFaxWhenMailInvalid2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblSendFaxWhenMailInvalid_LinkClicked);
			// 
			// helpProvider
			// 
			this.helpProvider.HelpNamespace = resources.GetString("helpProvider.HelpNamespace");
			// 
			// LandaniaOptionsMailAnalyse
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.linkLblSendFaxWhenMailInvalid2);
			this.Controls.Add(this.chkDiagnostics);
			this.Controls.Add(this.chkInvalidRecords);
			this.Controls.Add(this.chkValidRecords);
			this.Controls.Add(this.pnlCheckboxen);
			this.Controls.Add(this.lblValidationtype);
			this.Controls.Add(this.lblInfoToWriteInLogFile);
			this.Controls.Add(this.chkSendFaxWhenMailFails);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.helpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.helpProvider.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "LandaniaOptionsMailAnalyse";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.MouseLeave += new System.EventHandler(this.LandaniaOptionsEmailChecking_MouseLeave);
			this.Leave += new System.EventHandler(this.LandaniaOptionsEmailChecking_Leave);
			this.pnlCheckboxen.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Saves every time focus leaves the page, so changes reach Preferences without a separate
		/// apply step.
		/// </summary>
		private void LandaniaOptionsEmailChecking_Leave(object sender, System.EventArgs e)
		{
			SaveConfiguration();
		}

		/// <summary>
		/// The empty string tells subscribers to clear the info text that a hover set.
		/// </summary>
		private void LandaniaOptionsEmailChecking_MouseLeave(object sender, System.EventArgs e)
		{
			OnControlInfoChanged("");
		}

		private void chkValidationLevel_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!m_UpdatingCheckboxes)
			{
				// position is the sender's 1-based Tag, so list[position] is the box just below
				// it.
				int position = Int32.Parse(((CheckBox)sender).Tag.ToString());
				// For the last box, position equals Count (5), so there is no lower box and
				// nextChecked is false.
				bool nextChecked = (position < m_AListEmailValidationOptions.Count ? ((CheckBox)m_AListEmailValidationOptions[position]).Checked : false);
				// Ticking a box, or clearing one whose lower neighbour is ticked, makes this box
				// the new level. Clearing the first box resets to level 1, so it is ticked again.
				// Clearing the last ticked box leaves the others as they are.
				if(((CheckBox)sender).Checked || nextChecked || position == 1)
				{
					// Example: boxes 1-4 are ticked and the user clears box 2. Box 3 is still
					// ticked, so level 2 ticks box 2 again and clears boxes 3 and 4.
					SetTestMailValidationLevel(position);
				}				
			}
		}

		private void linkLblSendFaxWhenMailInvalid_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Save before closing, because closing the form may not raise Leave on this page.
			SaveConfiguration();
            this.BaseForm.CloseWithOK();
            // The tab switch runs after CloseWithOK on the same base form; the number 2 is passed
            // on as it stands.
            this.BaseForm.MainApplicationForm.ActiveTabWindow = 2;
		}

	}
}
