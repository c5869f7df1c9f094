/*
 * Options page that shows the stored e-mail settings in its controls and writes them back into
 * Preferences. The constructor builds the ordered list of validation checkboxes before
 * ShowMailConfiguration loads the values from Preferences, and SaveConfiguration copies the
 * control values back when focus leaves the page. A few controls write Preferences directly
 * instead: the send-time box after a check, the skip-parameter text box as it is typed, and the
 * invalid-parameter editor. Hover and mouse-leave handlers push tooltip text or an empty string to
 * ControlInfoChanged subscribers. The two HTML editors stay inactive until their documents first
 * report complete.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Specialized;

using LandaNia.Data;
using LandaNia.Logic;
using LandaNia.Logic.EMail;
using onlyconnect;


namespace LandaNia.UI.OptionForms
{
	/// <summary>
	/// This class implements the e-mail settings page of the options dialog.
	/// </summary>
	public partial class LandaniaOptionsEMail : OptionPage
	{
		#region Fileds

		#region Componetns

		private CheckBox chkSendSignature;
		private CheckBox chkSendLegalInfo;
		private NumericUpDown timeMailPeriod;
		private Label label2;
		private Label label3;
		private ToolTip toolTip;
		private HelpProvider helpProvider;
		private Panel pnlSignature;
		private onlyconnect.HtmlEditor htmlEditorSignature;
		private Panel pnlLegalInfo;
		private onlyconnect.HtmlEditor htmlEditorLegalInfo;
		private System.ComponentModel.IContainer components;
		private CheckBox chkSendCopyToUserMail;
		private CheckBox chkSendToAlternativeEmailAddresses;
		private TabControl tbCtrlEmail;
		private TabPage tabPageGeneral;
		private TabPage tabPageBodyLayout;
		private TabPage tabPageLogging;
		private CheckBox chkDiagnostics;
		private CheckBox chkInvalidRecords;
		private CheckBox chkValidRecords;
		private Label lblInfoToWriteInLogFile;
		private Panel pnlCheckboxen;
		private CheckBox chkRegulareExpressions;
		private CheckBox chkDomain;
		private CheckBox chkMXRecords;
		private CheckBox chkSMTPServer;
		private CheckBox chkMailBox;
		private Label lblValidationtype_;
		private Panel pnlBatchEmail;
		private RadioButton rdBtnbatchEmail;
		private RadioButton rdBtnOneMail;
		private TabPage tabPageParameters;
		private Label lblEmailAsPicParams;
		private TextBox txtEmailAsPicParams;
		private TextBox txtEmailAsHTMLParams;
		private Label lblEmailAsHTMLParams;
		private Button btnEditEmailAsPic;
		private Button btnEditEmailAsHTML;
		private Button btnEditInvalidEmailParameters;
		private TextBox txtInvalidEmailParameters;
		private Label lblInvalidEmailParameters;
		private Button btnEditLegalInfo;
		private Button btnEditSignature;
		private Label label4;
		private Panel pnlBCCEmail;
		private NumericUpDown numMaxNumOfEmailsInBCC;
		private LandaNia.Editors.GroupBoxLine grpSendingOptions;
		private LandaNia.Editors.GroupBoxLine grpBoxEmailType;
		private Label lblUserEmail;
		private CheckBox chkEnableGeneralSkipChar;
		private Panel pnlCharToCheckInEmail;
		private TextBox txtGeneralParameterEmailSkip;
		private Label lblGeneralSkipSign;
		private Label label8;
		private ComboBox cmbSendFormat;
		private CheckBox chkAddUnsubscribeMsg2Email;
		#endregion

		// event to inform for the available info
		public event ControlInfoChangedDelegate ControlInfoChanged			// new description for current control selected 
		{
			add
			{
				cl += value;
			}
			remove
			{
				cl -= value;
			}
		}
		/// <summary>
		/// Backing delegate for ControlInfoChanged; it stays null until a handler is added, which
		/// OnControlInfoChanged checks before invoking it.
		/// </summary>
		private ControlInfoChangedDelegate cl;

		/// <summary>
		/// Set by the ReadyStateChanged handlers on the first "complete" state, so the font setup
		/// and re-activation run once per editor and not on any later complete state.
		/// </summary>
		private bool m_HtmlEditerLegalInfoInitialized = false;
		private bool m_HtmlEditerSignatureInitialized = false;

		/// <summary>
		/// Validation checkboxes in a fixed order. GetTestMailValidationLevel reads them by
		/// position, and UpdateEmailValidationLevel uses each box's Tag as an index into this list,
		/// so reordering the Add calls changes which box each Tag points to.
		/// </summary>
		private ArrayList m_AListEmailValidationOptions;
		#endregion

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public LandaniaOptionsEMail(LandaniaOptionsFRM baseForm) : base(baseForm)
		{
			InitializeComponent();
			// The list is filled before ShowMailConfiguration runs, because loading the validation
			// level iterates over it; running that first would iterate a null list.
			m_AListEmailValidationOptions = new ArrayList();
			m_AListEmailValidationOptions.Add(chkRegulareExpressions);
			m_AListEmailValidationOptions.Add(chkDomain);
			m_AListEmailValidationOptions.Add(chkMXRecords);
			m_AListEmailValidationOptions.Add(chkSMTPServer);
			m_AListEmailValidationOptions.Add(chkMailBox);
			// show configuration set in the prefs
			this.ShowMailConfiguration();
			// DisableUnavailableOptions runs after the values are loaded, so the enabled state of
			// feature-gated controls depends only on feature availability.
			this.SetToolTips();
			this.DisableUnavailableOptions();
			// Editor activation is switched off here and switched back on by the matching
			// ReadyStateChanged handler once the document first reports "complete".
			htmlEditorLegalInfo.IsActivationEnabled = false;
			htmlEditorSignature.IsActivationEnabled = false;
			htmlEditorLegalInfo.ReadyStateChanged += new ReadyStateChangedHandler(htmlEditorLegalInfo_ReadyStateChanged);
			htmlEditorSignature.ReadyStateChanged += new ReadyStateChangedHandler(htmlEditorSignature_ReadyStateChanged);
		}

		private void SetToolTips()
		{
			// Registers help-provider strings looked up from the UI resources; these are separate
			// from the toolTip texts that Control_MouseHover forwards.
			this.helpProvider.SetHelpString(this.timeMailPeriod, ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_TimeMailPeriod"));
			this.helpProvider.SetHelpString(this.chkSendSignature, ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_UseEmailSignature"));
			this.helpProvider.SetHelpString(this.chkSendLegalInfo, ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_UseEmailLegalInfo"));
		}


		#endregion

		#region Destructor
		
		/// <summary>
		/// dispose the object
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			// The designer components are released only on explicit disposal; base.Dispose runs in
			// both cases.
			if (disposing)
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#endregion

		#region Methods

		/// <summary>
		/// Disable the options which are not available.
		/// </summary>
		private void DisableUnavailableOptions()
		{
			// Each control is enabled only when its matching feature is available; disabling a
			// panel also disables every control it holds.
			timeMailPeriod.Enabled = AvailableFeatures.IsFeatureAvailable(Feature.AdjustEmailSendTime);
			
			pnlCheckboxen.Enabled  = AvailableFeatures.IsFeatureAvailable(Feature.EmailValidation);

			this.chkSendToAlternativeEmailAddresses.Enabled = AvailableFeatures.IsFeatureAvailable(Feature.UseAlternativeEmailAddresses);
		}

		/// <summary>
		/// Set the options in the dialog according to the current status of LandaNia.
		/// </summary>
		private void ShowMailConfiguration()
		{
			// Without an active account, the label shows "/" instead of a name and address.
			if (CompanyAccountCollection.ActiveAcount != null)
			{
				lblUserEmail.Text = CompanyAccountCollection.ActiveAcount.UserName + " (" + CompanyAccountCollection.ActiveAcount.UserMail + ")";
			}
			else
			{
				lblUserEmail.Text = "/";
			}

			// E-mail sending
			chkSendLegalInfo.Checked			= Preferences.SendEMailLegalInfo;
			chkSendSignature.Checked			= Preferences.SendEMailSignature;
			chkSendCopyToUserMail.Checked       = Preferences.SendOneCopyToUserEmail;
			chkSendToAlternativeEmailAddresses.Checked  = Preferences.SendToAlternativeEmailAddresses;
			chkAddUnsubscribeMsg2Email.Checked	= Preferences.AddUnsubscribeMsg2Email;
			chkEnableGeneralSkipChar.Checked    = Preferences.EnableGeneralSkipParameter;
			// Combo index 0 means sending as an image and index 1 means not as an image;
			// SaveConfiguration maps it back as "index 0 or not".
			cmbSendFormat.SelectedIndex         = Preferences.SendEmailsAsImage ? 0 : 1;
			// E-mail validation

			SetTestMailValidationLevel(Preferences.ValidationLevel);

			// E-mail contents
			{
				// Both editors load the stored HTML whether or not the matching send checkbox is
				// on.
				htmlEditorLegalInfo.LoadDocument(Preferences.EMailLegalInfo);
				htmlEditorSignature.LoadDocument(Preferences.EMailSignature);
			}
			// E-mail timer
			{
				// Assigning Value throws if the stored time lies outside the control's Minimum to
				// Maximum range; the same holds for the BCC count below.
				timeMailPeriod.Value = Preferences.EMailsSendTime;
			}
			// Logging options
			SetTypeOfInfoToWrite(Preferences.TypeOfInfoToWriteWhenEmailing);
			
			// E-mail send options 
			rdBtnOneMail.Checked = Preferences.SendOneBCCMail;
			numMaxNumOfEmailsInBCC.Value = Preferences.MaxNumOfEmailsInBCC;

			txtGeneralParameterEmailSkip.Text = Preferences.GeneralEmailSkipParameter;

            // Fills the three parameter text boxes by joining each stored collection with
            // semicolons.
            ShowEmailParameters();
		}

		/// <summary>
		/// Save the option dialog settings into the preferences
		/// </summary>
		private void SaveConfiguration()
		{
			// Any exception ends the save silently. Settings assigned before the failing line stay
			// in Preferences, and the rest keep their old values.
			try
			{
				// E-mail sending
				Preferences.SendEMailLegalInfo			= chkSendLegalInfo.Checked;
				Preferences.SendEMailSignature			= chkSendSignature.Checked;
				Preferences.SendOneCopyToUserEmail      = chkSendCopyToUserMail.Checked;
				Preferences.SendToAlternativeEmailAddresses = chkSendToAlternativeEmailAddresses.Checked;
				Preferences.AddUnsubscribeMsg2Email		= chkAddUnsubscribeMsg2Email.Checked;
				Preferences.EnableGeneralSkipParameter  = chkEnableGeneralSkipChar.Checked;
				Preferences.SendEmailsAsImage           = cmbSendFormat.SelectedIndex == 0;
				// E-mail validation
				Preferences.ValidationLevel = GetTestMailValidationLevel();
				
				// E-mail contents
				if (htmlEditorLegalInfo.IsReady)
				{
					// The editor HTML is copied only once the control reports ready; otherwise the
					// stored text is left as it was.
					Preferences.EMailLegalInfo = htmlEditorLegalInfo.HTML;
				}
				if (htmlEditorSignature.IsReady)
				{
					Preferences.EMailSignature = htmlEditorSignature.HTML;
				}

				// E-mail timer
				Preferences.EMailsSendTime = (long)timeMailPeriod.Value;

				// Logging options
				Preferences.TypeOfInfoToWriteWhenEmailing = this.GetTypeOfInfoToWrite();

				// E-mail send options
				Preferences.SendOneBCCMail = rdBtnOneMail.Checked;
				// NumericUpDown values are decimal, so the casts truncate any fraction; for
				// example, 2.7 becomes 2.
				Preferences.MaxNumOfEmailsInBCC = (int)numMaxNumOfEmailsInBCC.Value;

				Preferences.GeneralEmailSkipParameter = txtGeneralParameterEmailSkip.Text;

                // Writes the HTML and picture parameter lists; the invalid-address list is written
                // by its own edit button instead.
                SaveEmailParameters();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Get the type of info to be written 
		/// </summary>
		/// <returns></returns>
		private TypeOfInfoToWriteInLog GetTypeOfInfoToWrite()
		{
			// Starts from None and ORs in one flag per checked box, so with nothing checked None
			// is returned. For example, checking valid records and diagnostics gives ValidRecords
			// | Diagnostics.
			TypeOfInfoToWriteInLog typeOfInfo = TypeOfInfoToWriteInLog.None;
			// valid records
			if (this.chkValidRecords.Checked == true)
			{
				typeOfInfo = typeOfInfo | TypeOfInfoToWriteInLog.ValidRecords;
			}

			// invalid records
			if (this.chkInvalidRecords.Checked == true)
			{
				typeOfInfo = typeOfInfo | TypeOfInfoToWriteInLog.InvalidRecords;
			}

			// diagnistics
			if (this.chkDiagnostics.Checked == true)
			{
				typeOfInfo = typeOfInfo | TypeOfInfoToWriteInLog.Diagnostics;
			}

			// check whether at least one of the options is selected
			if ((this.chkValidRecords.Checked == true) || (this.chkInvalidRecords.Checked == true) || (this.chkDiagnostics.Checked == true))
			{
				// deselect the default value
				typeOfInfo = typeOfInfo & ~TypeOfInfoToWriteInLog.None;
			}
			return typeOfInfo;
		}

		/// <summary>
		/// Set the type of info to be deplayed 
		/// </summary>
		/// <returns></returns>
		private void SetTypeOfInfoToWrite(TypeOfInfoToWriteInLog typeOfInfo)
		{
			// valid records
			chkValidRecords.Checked = ((typeOfInfo & TypeOfInfoToWriteInLog.ValidRecords) == TypeOfInfoToWriteInLog.ValidRecords);

			// invalid records
			chkInvalidRecords.Checked = ((typeOfInfo & TypeOfInfoToWriteInLog.InvalidRecords) == TypeOfInfoToWriteInLog.InvalidRecords);

			// diagnistics
			chkDiagnostics.Checked = ((typeOfInfo & TypeOfInfoToWriteInLog.Diagnostics) == TypeOfInfoToWriteInLog.Diagnostics);
		}

		#endregion

		#region Event Methods

		private void LandaniaOptionsEMail_Leave(object sender, EventArgs e)
		{
			// Leaving the page commits the controls to Preferences and clears the info text shown
			// to subscribers.
			SaveConfiguration();
			this.OnControlInfoChanged("");
		}

		private void SetTestMailValidationLevel(EMailValidationType validationType)
		{
			// A null type leaves every validation checkbox as it is.
			if (validationType != null)
			{
				this.SetTestMailValidationLevel(validationType.Value);
			}
		}

		private void SetTestMailValidationLevel(int level)
		{
			// The flag tells UpdateEmailValidationLevel to ignore the CheckedChanged events that
			// the assignments below raise, so setting a level cannot trigger another level change.
			this.m_UpdatingCheckboxes = true;
			foreach (CheckBox chkBox in this.m_AListEmailValidationOptions)
			{
				// A box is checked when its Tag, parsed as an integer, is at most the level; for
				// example, level 3 checks the boxes tagged 1, 2 and 3 and clears higher ones. A
				// null or non-numeric Tag makes this throw.
				chkBox.Checked = int.Parse(chkBox.Tag.ToString()) <= level;
			}
			this.m_UpdatingCheckboxes = false;
		}

		private EMailValidationType GetTestMailValidationLevel()
		{
			// Counts how far the run of checked boxes reaches, starting at position 1. Position 0
			// is never read, so the result is at least 1. Trace: with positions 1 and 2 checked
			// and 3 unchecked, i=1 gives level 2, i=2 gives 3, and i=3 finds an unchecked box,
			// giving 4, which is then reduced to 3. With all five checked, the result is 5.
			bool hasAllPrevChecked = true;
			int validationLevel = 1;
			for (int i = 1; (i < this.m_AListEmailValidationOptions.Count) && hasAllPrevChecked; ++i)
			{
				hasAllPrevChecked = ((CheckBox)this.m_AListEmailValidationOptions[i]).Checked;
				++validationLevel;
			}
			// check for which combo/checkboxes are set
			if (!hasAllPrevChecked)
			{
				// The loop already counted the unchecked box that stopped it, so one is taken back
				// off.
				--validationLevel;
			}

			// The level number, from 1 up to the list count, is turned into the matching
			// EMailValidationType.
			return EMailValidationType.GetValidationType(validationLevel);
		}

		private void chkSendSignature_CheckedChanged(object sender, EventArgs e)
		{
			// The signature editor panel is usable only while signatures are sent; the legal-info
			// handler below does the same for its panel.
			this.pnlSignature.Enabled = chkSendSignature.Checked;
		}

		private void chkSendLegalInfo_CheckedChanged(object sender, EventArgs e)
		{
			this.pnlLegalInfo.Enabled = chkSendLegalInfo.Checked;
		}

		/// <summary>
		/// event raising fot the available info, shows info on the info-control of the main form
		/// </summary>
		/// <param name="message"></param>
		private void OnControlInfoChanged(string message)
		{
			// Raising is skipped when nobody has subscribed.
			if (cl != null)
			{
				cl(this, message);
			}
		}

		private void Control_MouseHover(object sender, EventArgs e)
		{
			string toolTipText = this.toolTip.GetToolTip((Control) sender);
			// Controls without a tooltip keep the previous info text instead of blanking it.
			if (toolTipText != "")
			{
				this.OnControlInfoChanged(toolTipText);
			}
		}


		private void timeMailPeriod_Leave(object sender, System.EventArgs e)
		{
			// A new send time is stored immediately only if Preferences accepts it; otherwise the
			// box snaps back to the stored value.
			if (Preferences.CanSetEMailSendTime((long)timeMailPeriod.Value))
			{
				Preferences.EMailsSendTime = (long)timeMailPeriod.Value;
			}
			else
			{
				timeMailPeriod.Value = Preferences.EMailsSendTime;
			}
		}

		private void rdBtnOneMail_CheckedChanged(object sender, System.EventArgs e)
		{
			// The BCC count panel is usable only while the single-BCC-mail option is chosen.
			this.pnlBCCEmail.Enabled = this.rdBtnOneMail.Checked;
		}

		private void LandaniaOptionsEMail_MouseLeave(object sender, System.EventArgs e)
		{
			// Moving the mouse off the page clears the info text.
			this.OnControlInfoChanged("");
		}

		private void numOfMails_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{

		}

		private void htmlEditorLegalInfo_ReadyStateChanged(object sender, ReadyStateChangedEventArgs e)
		{
			// Runs only for the first "complete" state. It sets the selection font to size 10 in
			// the signature editor's font family and re-enables activation.
			if ((m_HtmlEditerLegalInfoInitialized == false) && (e.ReadyState == "complete"))
			{
				htmlEditorLegalInfo.SelectionFont = new Font(htmlEditorSignature.Font.FontFamily, 10);
				m_HtmlEditerLegalInfoInitialized = true;
				htmlEditorLegalInfo.IsActivationEnabled = true;
			}
		}

		private void htmlEditorSignature_ReadyStateChanged(object sender, ReadyStateChangedEventArgs e)
		{
			// Same one-time setup as the legal-info handler, for the signature editor.
			if ((m_HtmlEditerSignatureInitialized == false) && (e.ReadyState == "complete"))
			{
				htmlEditorSignature.SelectionFont = new Font(htmlEditorSignature.Font.FontFamily, 10);
				m_HtmlEditerSignatureInitialized = true;
				htmlEditorSignature.IsActivationEnabled = true;
			}
		}

		private void htmlEditorSignature_DoubleClick(object sender, EventArgs e)
		{
			// Opens TextEditorFRM modally with the current HTML, then reloads the editor from
			// EditValue whatever the dialog result was. The edit button below reuses this handler.
			TextEditorFRM editFrm = new TextEditorFRM(htmlEditorSignature.HTML);
			editFrm.ShowDialog();
			htmlEditorSignature.LoadDocument(editFrm.EditValue);
		}

		private void htmlEditorLegalInfo_DoubleClick(object sender, EventArgs e)
		{
			TextEditorFRM editFrm = new TextEditorFRM(htmlEditorLegalInfo.HTML);
			editFrm.ShowDialog();
			htmlEditorLegalInfo.LoadDocument(editFrm.EditValue);
		}


		/// <summary>
		/// we do not allow to have an option set of a higher value unless al lower options have been set too.
		/// so if the user clicks on an option with a higher value, all lower options will be set too.
		/// 
		/// for instance if the user clicks on 'Domain lookup', both 'Regular expression check', and 'domain lookup' will be set.
		/// 
		/// on the other hand if the user clicks on 'Regular expression Check' only that one is set, less options than the others
		/// can be set seperately.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private bool m_UpdatingCheckboxes = false;
		/// <summary>
		/// When a box is changed by the user, this either resets the whole level to the box's Tag
		/// or leaves only that box changed.
		/// </summary>
		private void UpdateEmailValidationLevel(object sender, System.EventArgs e)
		{
			// we must check whether this is a call back caused by SetTestMailValidationLevel or not.
			if (this.m_UpdatingCheckboxes == false)
			{
				CheckBox chkBox = (CheckBox)sender;

				// The Tag serves both as the level to set and as an index into the validation
				// list. A Tag equal to or beyond the list count counts as an unchecked entry.
				int index = int.Parse(chkBox.Tag.ToString());
				bool currCheckBoxChecked = index < this.m_AListEmailValidationOptions.Count ? ((CheckBox)this.m_AListEmailValidationOptions[index]).Checked : false;
				// make shure the Mailbox can only be set when all other options are checked.
				if (chkBox.Checked || currCheckBoxChecked || (index == 1))
				{
					SetTestMailValidationLevel(index);
				}
			}
		}
		
		private void rdBtnbatchEmail_CheckedChanged(object sender, System.EventArgs e)
		{
			// The batch panel is usable only while batch sending is chosen.
			this.pnlBatchEmail.Enabled = this.rdBtnbatchEmail.Checked;
		}

		private void btnEditSignature_Click(object sender, System.EventArgs e)
		{
			// The button reuses the double-click handler, so both open the same modal editor.
			htmlEditorSignature_DoubleClick(sender, e);
		}

		private void btnEditLegalInfo_Click(object sender, System.EventArgs e)
		{
			htmlEditorLegalInfo_DoubleClick(sender, e);
		}

		private StringCollection HTMLParameters
		{
			get
			{
				// Splits the text at ';' without trimming. For example, "a;b" yields "a" and "b",
				// and empty text yields one empty string.
				StringCollection list = new StringCollection();
				list.AddRange(this.txtEmailAsHTMLParams.Text.Split(';'));
				return list;
			}
			set
			{
				// Appends each value followed by ';' and then drops the final separator. For
				// example, {"a","b"} becomes "a;b;" and then "a;b"; an empty collection leaves "".
				this.txtEmailAsHTMLParams.Text = "";
				foreach (string param in value)
				{
					this.txtEmailAsHTMLParams.Text += param + ";";
				}
				if (this.txtEmailAsHTMLParams.Text.Length > 0)
				{
					this.txtEmailAsHTMLParams.Text = this.txtEmailAsHTMLParams.Text.Remove(this.txtEmailAsHTMLParams.Text.Length - 1, 1);
				}
			}
		}
		
		/// <summary>
		/// Uses the same split and join as HTMLParameters, applied to the picture text box.
		/// </summary>
		private StringCollection PictureParameters
		{
			get
			{
				StringCollection list = new StringCollection();
				list.AddRange(this.txtEmailAsPicParams.Text.Split(';'));
				return list;
			}
			set
			{
				this.txtEmailAsPicParams.Text = "";
				foreach (string param in value)
				{
					this.txtEmailAsPicParams.Text += param + ";";
				}
				if (this.txtEmailAsPicParams.Text.Length > 0)
				{
					this.txtEmailAsPicParams.Text = this.txtEmailAsPicParams.Text.Remove(this.txtEmailAsPicParams.Text.Length - 1, 1);
				}
			}
		}

		/// <summary>
		/// Uses the same split and join as HTMLParameters, applied to the invalid-address text box.
		/// </summary>
		private StringCollection InvalidEmailParameters
		{
			get
			{
				StringCollection list = new StringCollection();
				list.AddRange(this.txtInvalidEmailParameters.Text.Split(';'));
				return list;
			}
			set
			{
				this.txtInvalidEmailParameters.Text = "";
				foreach (string param in value)
				{
					this.txtInvalidEmailParameters.Text += param + ";";
				}
				if (this.txtInvalidEmailParameters.Text.Length > 0)
				{
					this.txtInvalidEmailParameters.Text = this.txtInvalidEmailParameters.Text.Remove(this.txtInvalidEmailParameters.Text.Length - 1, 1);
				}
			}
		}

		private void ShowEmailParameters()
		{
			// Each setter rewrites its text box from the stored collection.
			this.HTMLParameters = Preferences.HTMLEmailParameters;
			this.PictureParameters = Preferences.PictureEmailParameters;
			this.InvalidEmailParameters = Preferences.InvalidEmailParameters;
		}

		private void SaveEmailParameters()
		{
			Preferences.HTMLEmailParameters = this.HTMLParameters;
			Preferences.PictureEmailParameters = this.PictureParameters;
		}

		private void btnEditEmailAsPic_Click(object sender, EventArgs e)
		{
			// The editor receives a fresh collection parsed from the text box. On OK, the result
			// goes back into the text box only and reaches Preferences on the next save.
			ParameterEditor editor = new ParameterEditor("Picture parameters", this.PictureParameters);
			if (DialogResult.OK == editor.ShowDialog())
			{
				this.PictureParameters = editor.Parameters;
			}
		}

		private void btnEditEmailAsHTML_Click(object sender, EventArgs e)
		{
			ParameterEditor editor = new ParameterEditor("HTML parameters", this.HTMLParameters);
			if (DialogResult.OK == editor.ShowDialog())
			{
				this.HTMLParameters = editor.Parameters;
			}
		}

		private void btnEditInvalidEmailParameters_Click(object sender, EventArgs e)
		{
			ParameterEditor editor = new ParameterEditor("Invalid E-mail parameters", this.InvalidEmailParameters);
			if (DialogResult.OK == editor.ShowDialog())
			{
				// Unlike the other two editors, this one writes Preferences immediately and then
				// refreshes the text box from the stored value.
				Preferences.InvalidEmailParameters = editor.Parameters;
				this.InvalidEmailParameters = Preferences.InvalidEmailParameters;
			}
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged (e);
			// Each time the page becomes visible, both boxes are reloaded from Preferences, which
			// this page's invalid-parameter button and skip-text handler write directly. Setting
			// the skip text raises its TextChanged handler again.
			if (this.Visible)
			{
				// just to make shure we got the right values
				this.InvalidEmailParameters = Preferences.InvalidEmailParameters;
				txtGeneralParameterEmailSkip.Text = Preferences.GeneralEmailSkipParameter;
			}
		}

		private void txtGeneralParameterEmailSkip_TextChanged(object sender, System.EventArgs e)
		{
			// Keeps a leading "/". Text that lacks one after trimming gets it inserted, which
			// raises TextChanged again; that second pass fills the checkbox caption through the
			// format string in its Tag and stores the text in Preferences. For example, typing "x"
			// into an empty box gives "/x", and clearing the box leaves "/".
			if (this.txtGeneralParameterEmailSkip.Text.Trim().StartsWith("/"))
			{
				chkEnableGeneralSkipChar.Text = string.Format(chkEnableGeneralSkipChar.Tag.ToString(), txtGeneralParameterEmailSkip.Text);
				Preferences.GeneralEmailSkipParameter = txtGeneralParameterEmailSkip.Text;
			}
			else
			{
				txtGeneralParameterEmailSkip.Text = txtGeneralParameterEmailSkip.Text.Insert(0,"/");
				// Replacing Text resets the caret, so it is moved back to the end to let typing
				// continue.
				txtGeneralParameterEmailSkip.SelectionStart = txtGeneralParameterEmailSkip.Text.Length;
			}
		}

		private void chkEnableGeneralSkipChar_CheckedChanged(object sender, System.EventArgs e)
		{
			// The skip-character panel is usable only while the skip option is checked.
			this.pnlCharToCheckInEmail.Enabled = this.chkEnableGeneralSkipChar.Checked;
		}

		#endregion

	}
}
