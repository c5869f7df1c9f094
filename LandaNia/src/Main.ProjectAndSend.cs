/*
 * Lets the user pick where recipients come from, keeps the send options and the Send button in
 * step with the loaded recipients and the three documents (mail, fax, letter), and opens, saves
 * and closes project files. ChangeMailSelection builds a data loader for the chosen source and
 * hands it to ChangeCustomerList. OnRecipientsLoaderChanged applies the project's saved filters,
 * refreshes the recipient counts and calls CheckIfSendIsAvailable. CheckAvailableSendOptions
 * decides which channels can be used, and CheckIfSendIsAvailable then enables Send from the chosen
 * mode. The state shared by all of this is m_ProjectFile, whose documents SetProject binds to the
 * three editors, and RecipientsLoader, which the project also keeps.
 */
namespace LandaNia
{
	using System;
	using System.Web;
	using System.IO;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using AxSHDocVw;
	using System.Windows.Forms;
	using SHDocVw;				// For construction mshtml doc interface
	using MySql.Data.MySqlClient;
	using System.Drawing.Printing;
	using LandaNia.Data;
	using LandaNia.Logic;
	using LandaNia.UI;
	using LandaNia.UI.DataLoadeFRMS.DataStorageAdapterAdjusters;
	using LandaNia.UI.OptionForms;
	using LandaNia.Data.LogFiles;


	public partial class Main : System.Windows.Forms.Form
	{
		/// <summary>
		/// Builds a data loader for the chosen recipients source and passes it to
		/// ChangeCustomerList, unless adjusting the adapter returned false or the named profile was
		/// not found. For the DLAM profile source, file holds the profile name. Any exception is
		/// logged instead of raised.
		/// </summary>
		void ChangeMailSelection(RecipientsSource recipientsSource,string file)
		{
			this.Cursor=Cursors.WaitCursor;
			DataLoaderAndMapper dataLoader=null;
			bool loadFailed=false;
			// With no source chosen, nothing is loaded and the current recipients stay as they
			// are.
			if(RecipientsSource.None==recipientsSource)
			{
				return;
			}
			try
			{
				if(recipientsSource==RecipientsSource.FileFromLocal || recipientsSource==RecipientsSource.FileFromWeb)
				{
					DataStorageFileType type=null;
					if(file==null)
					{
						// A caller may pass null to have the file and its type chosen here; the
						// last argument is true for a local file and false for one from the web.
						GetDataSourceFile2Load(out file,out type, recipientsSource==RecipientsSource.FileFromLocal);
					}
					DataStorageAdapter dsa=DataStorageAdapterInstantiater.InstantiateLoader(file,type);
					// When AdjustDSAByUserIfNeeded returns false, the load is marked as failed and
					// the current recipients are kept; the loader below is still built but not
					// handed on.
					loadFailed=!DataStorageAdapterAdjusterCreater.AdjustDSAByUserIfNeeded(dsa);
					dataLoader=new GeneralDataLoader(dsa);
				}
				else if(recipientsSource==RecipientsSource.Lorlelio)
				{
					// Lorlelio recipients are read from the database file of the currently active
					// Lorlelio document, through the FoxPro adapter.
					string m_fp =LorlelioInformation.CurrentActiveDocument.CusDBFLocation;
					DataStorageAdapter dsa =new FOXPRODataStorageAdapter(m_fp);
					dataLoader=new LorlelioDataLoader(dsa);
				}
				else if(recipientsSource==RecipientsSource.Outlook)
				{
					dataLoader=new OutlookDataLoader();
				}
				else if(recipientsSource==RecipientsSource.MySQL)
				{
					MySqlDataStorageAdapter dsa =new MySqlDataStorageAdapter();
					loadFailed=!DataStorageAdapterAdjusterCreater.AdjustDSAByUserIfNeeded(dsa);
					dataLoader=new GeneralDataLoader(dsa);
				}
				else if(recipientsSource==RecipientsSource.SQL)
				{
					SQLDataStorageAdapter dsa =new SQLDataStorageAdapter();
					loadFailed=!DataStorageAdapterAdjusterCreater.AdjustDSAByUserIfNeeded(dsa);
					dataLoader=new GeneralDataLoader(dsa);
				}
				else if(recipientsSource==RecipientsSource.Omnis)
				{
				}
				else if(recipientsSource==RecipientsSource.DLAMProfile)
				{
					ApplicationDLAMProfile profile=ApplicationDLAMProfiles.Instance.FindProfileWithName(file);
					if(profile!=null)
					{
						// The stored profile is deep-copied, so changes made through the loader do
						// not reach the profile held by ApplicationDLAMProfiles.
						profile=(ApplicationDLAMProfile)Helpers.DeepCopyObject(profile);
						dataLoader=new GeneralDataLoader(profile.DataAdapter,profile.Fields);
					}
					else loadFailed=true;
				}
				if(loadFailed==false)
					ChangeCustomerList(dataLoader);
			}
			catch(Exception exc)
			{
				MainLogFile.Instance.WriteMessage(ResLocator.GetResStr(ResLocator.UIResManager,"RES_LOG_InvalidMailSelection"));
				ExceptionHandler.HandleException(exc,MainLogFile.Instance);
			}
			// This also runs after a caught exception, so the channel options are rechecked,
			// without error messages, whether or not loading succeeded.
			this.CheckAvailableSendOptions(false);
			this.Cursor=Cursors.Default;
		}

		/// <summary>
		/// The menu item and the To button follow the same path: LetUserChooseRecipientsSource
		/// returns the source and fills file with the chosen file or profile name.
		/// </summary>
		void mnuMailSelection_Click(object sender, System.EventArgs e)
		{
			string file="";
			ChangeMailSelection(LetUserChooseRecipientsSource(out file),file);
		}

		void btnTo_Click(object sender, System.EventArgs e)
		{
			string file="";
			ChangeMailSelection(LetUserChooseRecipientsSource(out file),file);
		}

		void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Selects optimal delivery and ticks only the channels that CheckAvailableSendOptions left
		/// enabled, so a disabled channel is never preselected.
		/// </summary>
		void InitializeSendConfiguration()
		{
			this.rdBtnOptimalDelivery.Checked=true;
			this.chkOptimalFax.Checked=this.chkOptimalFax.Enabled;
			this.chkOptimalLetter.Checked=this.chkOptimalLetter.Enabled;
			this.chkOptimalMail.Checked=this.chkOptimalMail.Enabled;
		}

		/// <summary>
		/// Resets to an empty project with no recipients and default send options. The on-screen
		/// logs are cleared, but the log files on disk are kept, because false is passed.
		/// </summary>
		void nmuNewMassMail_Click(object sender, System.EventArgs e)
		{
			this.m_ProjectFile.ClearAll();
			this.Text="IxsaRex";
			RecipientsLoader=null;
			InitializeSendConfiguration();
			ClearLogFiles(false);
			mailEditor.ResetDocument();
			faxEditor.ResetDocument();
			letterEditor.ResetDocument();
			this.UpdateThumbPreview();
		}

		/// <summary>
		/// Each channel is enabled only when its feature is available, when no loader is set or the
		/// loader supports that channel, and when its document reports it can be sent. Otherwise
		/// both its checkbox and its only-this-channel radio button are disabled and unchecked.
		/// With showErrors set, any reason returned by CanSendDocument is logged.
		/// </summary>
		void CheckAvailableSendOptions(bool showErrors)
		{
			string whyPrintingisNotPossible=string.Empty;
			if(AvailableFeatures.IsFeatureAvailable(Feature.Faxing) &&
				(this.RecipientsLoader==null || this.RecipientsLoader.CanFax) &&
				this.m_ProjectFile.Fax.CanSendDocument(ref whyPrintingisNotPossible))
			{
				this.chkOptimalFax.Enabled=this.rdBtnOnlyFax.Enabled=true;
			}
			else
			{
				this.chkOptimalFax.Enabled=this.rdBtnOnlyFax.Enabled=false;
				this.chkOptimalFax.Checked=this.rdBtnOnlyFax.Checked=false;
				if(showErrors && !Helpers.StringNullOrEmpty(whyPrintingisNotPossible))
					MainLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.UIResManager,"RES_ERR_CanNotSendFax"),whyPrintingisNotPossible));
			}
			// The reason is reset between checks so that the fax reason is not logged again for
			// mail.
			whyPrintingisNotPossible=string.Empty;
			// Mail also counts as possible when addresses were typed into emailAddressEditor, even
			// if the loader cannot mail.
			if(AvailableFeatures.IsFeatureAvailable(Feature.Emailing) &&
				(this.RecipientsLoader==null || this.RecipientsLoader.CanMail || this.emailAddressEditor.EmailAddresses.Count>0) &&
				this.m_ProjectFile.Mail.CanSendDocument(ref whyPrintingisNotPossible))
			{
				this.chkOptimalMail.Enabled=this.rdBtnOnlyMail.Enabled=true;
			}
			else
			{
				this.chkOptimalMail.Enabled=this.rdBtnOnlyMail.Enabled=false;
				this.chkOptimalMail.Checked=this.rdBtnOnlyMail.Checked=false;
				if(showErrors && !Helpers.StringNullOrEmpty(whyPrintingisNotPossible))
					MainLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.UIResManager,"RES_ERR_CanNotSendEMail"),whyPrintingisNotPossible));
			}
			whyPrintingisNotPossible=string.Empty;
			if(AvailableFeatures.IsFeatureAvailable(Feature.Printing) &&
				(this.RecipientsLoader==null || this.RecipientsLoader.CanPrint) &&
				this.m_ProjectFile.Letter.CanSendDocument(ref whyPrintingisNotPossible))
			{
				this.chkOptimalLetter.Enabled=this.rdBtnOnlyLetter.Enabled=true;
			}
			else
			{
				this.chkOptimalLetter.Enabled=this.rdBtnOnlyLetter.Enabled=false;
				this.chkOptimalLetter.Checked=this.rdBtnOnlyLetter.Checked=false;
				if(showErrors && !Helpers.StringNullOrEmpty(whyPrintingisNotPossible))
					MainLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.UIResManager,"RES_ERR_CanNotPrintLetters"),whyPrintingisNotPossible));
			}
			// Bounced email recovery needs a loaded, non-empty recipient list that can mail, and a
			// searcher able to run; with no loader it is always off.
			if(AvailableFeatures.IsFeatureAvailable(Feature.BouncedEmailDetection) &&
				this.RecipientsLoader!=null && this.RecipientsLoader.GetCustomers.Count>0 &&
				this.RecipientsLoader.CanMail && OutlookBouncedEmailsSearcher.CanSearchBouncedEmails)
			{
				this.rdBtnRecoverBouncedEmails.Enabled=true;
			}
			else
			{
				this.rdBtnRecoverBouncedEmails.Enabled=false;
				this.rdBtnRecoverBouncedEmails.Checked=false;
			}
			this.rdBtnCheckEMailAddresses.Enabled=AvailableFeatures.IsFeatureAvailable(Feature.EmailAnalysis);
		}

		/// <summary>
		/// Send is enabled only with an active account. Bounce recovery needs recipients that can
		/// mail. Address checking needs such recipients or typed addresses. A normal send needs
		/// recipients or typed addresses, plus at least one chosen channel whose document has inner
		/// text. Example: only letters chosen and the letter document empty gives a disabled Send.
		/// </summary>
		private void CheckIfSendIsAvailable()
		{
			bool enableSend=false;
			bool hasRecipients=(RecipientsLoader!=null && RecipientsLoader.GetCustomers.Count>0);
			if(this.ActiveAccount!=null)
			{
				if(rdBtnRecoverBouncedEmails.Checked)
				{
					if(hasRecipients)
					{
						enableSend=(RecipientsLoader.CanMail && this.rdBtnRecoverBouncedEmails.Enabled);
					}
				}
				else if(rdBtnCheckEMailAddresses.Checked)
				{
					enableSend=(hasRecipients && RecipientsLoader.CanMail && this.rdBtnCheckEMailAddresses.Enabled) ||
						(this.emailAddressEditor.EmailAddresses.Count>0 && this.rdBtnCheckEMailAddresses.Enabled);
				}
				else
				{
					if(hasRecipients || this.emailAddressEditor.EmailAddresses.Count>0)
					{
						enableSend=(SendEMails() && m_ProjectFile.Mail.HasInnterText ||
							SendFaxes() && m_ProjectFile.Fax.HasInnterText ||
							SendLetters() && m_ProjectFile.Letter.HasInnterText);
					}
				}
			}
			this.btnSend.Enabled=enableSend;
			// The address editor is usable whenever mail is sent or addresses are checked, whether
			// or not Send itself is enabled.
			this.lblEmailAddresses.Enabled=this.emailAddressEditor.Enabled=SendEMails() || rdBtnCheckEMailAddresses.Checked;
			
			// Monitoring is refreshed only after the form is fully initialised and while the send
			// tab is shown.
			if(m_FullyInitialized && tabCtrl.SelectedTab==tabPageSendDocuments)
				UpdateMonitoring();
		}

		/// <summary>
		/// The dialog edits a copy of the filter reference. Only on OK are the count label, the
		/// field menus and the project's filters updated, so Cancel keeps the previous filters. The
		/// button is enabled only while a loader with customers is set, so RecipientsLoader is not
		/// null here.
		/// </summary>
		void btnOverviewRecipients_Click(object sender, System.EventArgs e)
		{
			OverviewRecipients om=new OverviewRecipients(RecipientsLoader);
			
			om.Filters=m_ProjectFile.Filters;
			
			if(om.ShowDialog(this)==DialogResult.OK)
			{
				CustomerCollection CustomerCollection=RecipientsLoader.GetCustomers;
				// The count shows sendable over total; for example, 40 of 55 customers still
				// marked for sending gives "40/55" inside the RES_INFO_Count text.
				this.txtToCount.Text=string.Format(ResLocator.GetResStr(ResLocator.UIResManager,"RES_INFO_Count"),CustomerCollection.GetSendableCustomers().Count.ToString()+"/"+ CustomerCollection.Count.ToString());
				if(om.DataRemapped)
					UpdateMenuFieldsOfRecipients();
				m_ProjectFile.Filters=om.Filters;
			}
			
		}


		/// <summary>
		/// Field and format menus are disabled on the send tab. On a document tab, that tab's
		/// document becomes the focused one, and its editor's field menu items are cloned into
		/// mnuDocumentFields, because a WinForms MenuItem can belong to only one menu.
		/// </summary>
		void tabCtrl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.mnuWinkinFields.Enabled=tabCtrl.SelectedTab!=this.tabPageSendDocuments;
			this.mnuCompanyFields.Enabled=tabCtrl.SelectedTab!=this.tabPageSendDocuments;
			this.mnuDocumentFields.Enabled=tabCtrl.SelectedTab!=this.tabPageSendDocuments;
			this.mnuFormat.Enabled=tabCtrl.SelectedTab!=this.tabPageSendDocuments;
			if(tabCtrl.SelectedTab==tabPageFax)
				m_FocusedSendableDocument=m_ProjectFile.Fax;
			else if(tabCtrl.SelectedTab==tabPageLetter)
				m_FocusedSendableDocument=m_ProjectFile.Letter;
			else if(tabCtrl.SelectedTab==tabPageMail)
				m_FocusedSendableDocument=m_ProjectFile.Mail;
			else
				m_FocusedSendableDocument=null;
			if(m_FocusedSendableDocument!=null)
			{
				mnuDocumentFields.MenuItems.Clear();
				MenuItem mnuAdded=m_FocusedSendableDocument.Editor.MenuDocumentFields;
				if(mnuAdded!=null)
					foreach(MenuItem item in mnuAdded.MenuItems)
						mnuDocumentFields.MenuItems.Add(item.CloneMenu());
				else
					MainLogFile.Instance.WriteMessage(ResLocator.GetResStr(ResLocator.UIResManager,"Res_Err_ReadingDocMenu"));
			}
			CheckIfSendIsAvailable();
			if(tabCtrl.SelectedTab==tabPageSendDocuments)
			{
				// Thumbnails are rebuilt when the send tab is shown, so edits made on the document
				// tabs appear there.
				UpdateThumbPreview();
			}
		}

		/// <summary>
		/// A document without inner text gets an empty thumbnail instead of its HTML.
		/// </summary>
		private void UpdateThumbPreview()
		{
			if(m_ProjectFile.Mail.HasInnterText)
				this.htmlThumbCtlMail.ShowThumbNailOfHtmlText(m_ProjectFile.Mail.HTML);
			else
				this.htmlThumbCtlMail.ShowThumbNailOfHtmlText("");

			if(m_ProjectFile.Fax.HasInnterText)
				this.htmlThumbCtlFax.ShowThumbNailOfHtmlText(m_ProjectFile.Fax.HTML);
			else
				this.htmlThumbCtlFax.ShowThumbNailOfHtmlText("");
			
			if(m_ProjectFile.Letter.HasInnterText)
				this.htmlThumbCtlLetter.ShowThumbNailOfHtmlText(m_ProjectFile.Letter.HTML);
			else
				this.htmlThumbCtlLetter.ShowThumbNailOfHtmlText("");
		}

		/// <summary>
		/// Loads the chosen template into the document of the current tab and remembers its path.
		/// Any error while loading is shown in a message box with the exception text.
		/// </summary>
		void mnuInsertTemplate_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(openTemplate.ShowDialog()==DialogResult.OK)
				{
					m_FocusedSendableDocument.LoadURL(openTemplate.FileName);
					htmlDocumentPath=openTemplate.FileName;
				}
			}
			catch(Exception exc)
			{
				string message=string.Format(ResLocator.GetResStr(ResLocator.UIResManager,"RES_ERR_CantOpenFile"),exc.Message);
				MessageBox.Show(message,"IxsaRex",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}

		}

		/// <summary>
		/// Save needs a project that has already been saved to a path; Save As only needs a
		/// project.
		/// </summary>
		void menuFile_Popup(object sender, System.EventArgs e)
		{
			mnuSaveDocuments.Enabled							=(m_ProjectFile!=null && m_ProjectFile.HasBeenSaved());
			mnuSaveDocumentsAs.Enabled							=(m_ProjectFile!=null);
				
		}

		/// <summary>
		/// Windows raises the File menu's Popup before a shortcut of its items (Ctrl+S finds Save
		/// enabled once the project has a path); Mono does not, so it is raised here.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Runs before every command key is dispatched, so the Save item's enabled state is
			// current when its shortcut is checked.
			menuFile_Popup(menuFile, EventArgs.Empty);
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// The four log text boxes are always cleared; the four log files only when clearOnHD is
		/// true.
		/// </summary>
		void ClearLogFiles(bool clearOnHD)
		{
			this.txtLog.Text="";
			this.txtEmailLog.Text="";
			this.txtFaxLog.Text="";
			this.txtPrinterLog.Text="";
			if(clearOnHD)
			{
				MainLogFile.Instance.Clear();
				MailLogFile.Instance.Clear();
				FaxLogFile.Instance.Clear();
				LetterLogFile.Instance.Clear();
			}
		}

		/// <summary>
		/// Switches to the first tab before loading. Send availability is rechecked even when the
		/// dialog was cancelled.
		/// </summary>
		private void mnuOpenDocuments_Click(object sender, System.EventArgs e)
		{
			if(openFile.ShowDialog(this)==DialogResult.OK)
			{
				tabCtrl.SelectedIndex=0;
				ClearLogFiles(false);
				LoadProject(openFile.FileName);
				UpdateThumbPreview();
			}
			CheckIfSendIsAvailable();
		}

		/// <summary>
		/// Handlers are detached from the old project's documents before the swap, so the old
		/// documents no longer call editorChangedDelegate. The new documents take their editor
		/// types from the preferences and the active account as sender.
		/// </summary>
		private void SetProject(ProjectFile project)
		{
			if(m_ProjectFile!=null)
			{
				m_ProjectFile.Mail.EditorChanged-=editorChangedDelegate;
				m_ProjectFile.Fax.EditorChanged-=editorChangedDelegate;
				m_ProjectFile.Letter.EditorChanged-=editorChangedDelegate;
			}
			m_ProjectFile=project;
			m_ProjectFile.Mail.EditorType=LandaniaPreferences.Instance.MailEditor;
			m_ProjectFile.Fax.EditorType=LandaniaPreferences.Instance.FaxEditor;
			m_ProjectFile.Letter.EditorType=LandaniaPreferences.Instance.LetterEditor;
			
			m_ProjectFile.Mail.EditorChanged+=editorChangedDelegate;
			m_ProjectFile.Fax.EditorChanged+=editorChangedDelegate;
			m_ProjectFile.Letter.EditorChanged+=editorChangedDelegate;
			
			
			mailEditor.Document=m_ProjectFile.Mail;
			faxEditor.Document=m_ProjectFile.Fax;
			letterEditor.Document=m_ProjectFile.Letter;

			m_ProjectFile.Mail.Sender=this.ActiveAccount;
			m_ProjectFile.Fax.Sender=this.ActiveAccount;
			m_ProjectFile.Letter.Sender=this.ActiveAccount;

		}

		/// <summary>
		/// The editors are detached first. Then the project's editor types are written into the
		/// preferences, and SetProject reads them back, so the editor types stored in the file are
		/// kept. A null result only resets the title, and errors are logged, not shown.
		/// </summary>
		private void LoadProject(string path)
		{
			try
			{
				ProjectFile proj=ProjectFile.Load(path);
				if(proj!=null)
				{
					mailEditor.Document=null;
					faxEditor.Document=null;
					letterEditor.Document=null;
					LandaniaPreferences.Instance.MailEditor=proj.Mail.EditorType;
					LandaniaPreferences.Instance.FaxEditor=proj.Fax.EditorType;
					LandaniaPreferences.Instance.LetterEditor=proj.Letter.EditorType;
					SetProject(proj);
					this.ChangeCustomerList(this.m_ProjectFile.RecipientsLoader);
					this.Text="IxsaRex - "+new FileInfo(path).Name;
					UpdateMonitoring();
				}
				else
				{
					this.Text="IxsaRex";
				}
			}
			catch(Exception exc)
			{
				MainLogFile.Instance.WriteMessage(exc.Message);
			}
		}

		/// <summary>
		/// In the normal window state, the current bounds are saved; otherwise the bounds held in
		/// m_LastWindowbounds are saved, together with the window state.
		/// </summary>
		void SaveWindowSettings()
		{
			Rectangle bounds;
			if(this.WindowState==FormWindowState.Normal)
				bounds=this.Bounds;
			else
				bounds=m_LastWindowbounds;
			LandaniaPreferences.Instance.MainWindowSettings=new LandaniaPreferences.strMainWindowSettings(bounds, this.WindowState);
			
		}

		private void mnuSaveDocuments_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Relies on LastSavePath being set, since menuFile_Popup enables Save only after
				// HasBeenSaved.
				m_ProjectFile.Save(m_ProjectFile.LastSavePath);
				MainLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.UIResManager,"RES_LOG_ProjectSaved"),m_ProjectFile.LastSavePath));
			}
			catch(Exception exc)
			{
				MainLogFile.Instance.WriteMessage(exc.Message,MessageType.Warning);
				MessageBox.Show(exc.Message);
			}
		}

		private void mnuSaveDocumentsAs_Click(object sender, System.EventArgs e)
		{
			if(saveFileAs.ShowDialog(this)==DialogResult.OK)
			{
				try
				{
					m_ProjectFile.Save(saveFileAs.FileName);
					MainLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.UIResManager,"RES_LOG_ProjectSavedAs"),saveFileAs.FileName));
					// The title is updated only after a successful save.
					this.Text="IxsaRex - "+new FileInfo(saveFileAs.FileName).Name;
				}
				catch(Exception exc)
				{
					MainLogFile.Instance.WriteMessage(exc.Message,MessageType.Warning);
					MessageBox.Show(exc.Message);
				}
			}
		}

		private void mnuClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// If AskForSaveProject returns false, closing is cancelled. Otherwise btnAbort_Click is
		/// run and the window settings are stored before the base class raises Closing.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			
			if(AskForSaveProject())
			{
				this.btnAbort_Click(null, null);
				SaveWindowSettings();
			}
			else
			{
				e.Cancel=true;
			}
			base.OnClosing(e);
		}

		/// <summary>
		/// If the dialog leaves no company account selected, the default account from
		/// CompanyAccountCollection becomes active instead.
		/// </summary>
		void ChangeCompanyAccount()
		{
			CompanyAccountOverview comPAccountOverview=new CompanyAccountOverview(this.m_Account);
			comPAccountOverview.ShowDialog();
			if(comPAccountOverview.SelectedCompanyAccount!=null)
				this.ActiveAccount=comPAccountOverview.SelectedCompanyAccount;
			else
				this.ActiveAccount=CompanyAccountCollection.Instance.GetDefaultCompanyAccount();
		}

		/// <summary>
		/// Saved filters are applied only when the project already holds this same loader;
		/// customers that the filters drop are marked not to be sent. With a different loader, the
		/// stored filters are cleared. With no loader, both text fields stay empty.
		/// </summary>
		void OnRecipientsLoaderChanged()
		{
			txtToCount.Text=txtTo.Text="";
			if(this.RecipientsLoader!=null)
			{
				
				if(m_ProjectFile.Filters!=null && m_ProjectFile.RecipientsLoader==RecipientsLoader)
				{
					CustomerCollection filteredCustomers=m_ProjectFile.Filters.StartFiltering(RecipientsLoader.GetCustomers);
					foreach(Customer customer in RecipientsLoader.GetCustomers)
					{
						if(!(filteredCustomers.Contains(customer)))
							customer.SendToThisCustomer=false;
					}
				}
				else
				{
					m_ProjectFile.Filters=null;
				}

				txtTo.Text=RecipientsLoader.LoadedDatabaseInfo;
				txtToCount.Text=string.Format(ResLocator.GetResStr(ResLocator.UIResManager,"RES_INFO_Count"),RecipientsLoader.GetCustomers.GetSendableCustomers().Count.ToString()+"/"+ RecipientsLoader.GetCustomers.Count.ToString());
			}
			// Worked out before the project takes the new loader. It is true only when both the
			// old and the new loader exist and their database info differs, as when switching from
			// one file to another.
			bool newDataBase=((m_ProjectFile.RecipientsLoader!=null && RecipientsLoader!=null) && (m_ProjectFile.RecipientsLoader.LoadedDatabaseInfo!=RecipientsLoader.LoadedDatabaseInfo));
			m_ProjectFile.RecipientsLoader=RecipientsLoader;

            // Ask properly for record resetting.
			if(newDataBase && RecipientsLoader!=null && MessageBox.Show(ResLocator.GetResStr(ResLocator.UIResManager,"RES_INFO_DelNotExistingFields"),"IxsaRex",MessageBoxButtons.YesNo)==DialogResult.Yes)
				m_ProjectFile.RemoveNonExistingFieldsInDocs();
			// The overview button needs a non-empty recipient list, since its handler reads the
			// customers without a null check.
			btnOverviewRecipients.Enabled=(RecipientsLoader!=null && RecipientsLoader.GetCustomers.Count>0);
			UpdateMenuFieldsOfRecipients();
			CheckIfSendIsAvailable();
		}

		private void mnuCompanyInfo_Click(object sender, System.EventArgs e)
		{
			ChangeCompanyAccount();
		}

		private void menuItem6_Click(object sender, System.EventArgs e)
		{
			LandaniaOptionsFRM optionsFRM=new LandaniaOptionsFRM(this);
			optionsFRM.ShowDialog();
		}

		/// <summary>
		/// In recovery mode with StartOptimalSendingAfterBEH set, the bounced customers that are
		/// found are then sent to. Without that setting, only the bounce handling runs and the
		/// sending state is cleared here. Otherwise every sendable customer is sent to, or an empty
		/// collection when no loader is set.
		/// </summary>
		private void btnSend_Click(object sender, System.EventArgs e)
		{
			bool recoverBouncedEmails=(this.rdBtnRecoverBouncedEmails.Checked && this.rdBtnRecoverBouncedEmails.Enabled);
			m_DocumentSender=null;
			FromInSendingState=true;
			if(recoverBouncedEmails)
			{
                // Exkurs EmailRecovery.
				if(LandaniaPreferences.Instance.StartOptimalSendingAfterBEH)
				{
					CustomerCollection bouncedCustomers=StartBouncedEmailHandling();
					StartDocumentSender(bouncedCustomers);
				}
				else
				{
					StartBouncedEmailHandling();
					FromInSendingState=false;
				}
			}
			else
			{
				CustomerCollection allCustomers=new CustomerCollection();
				if(RecipientsLoader!=null )
				{
					allCustomers=RecipientsLoader.GetCustomers.GetSendableCustomers();
				}
				StartDocumentSender(allCustomers);
			}
			
			// The last mailing time is recorded only for real sends, not for address checks or
			// bounce recovery.
			if(!rdBtnCheckEMailAddresses.Checked && !recoverBouncedEmails)
			{
				m_ProjectFile.LatestMailTime=DateTime.Now;
			}
			
		}
		private void AskForDeletionOfLogging()
		{
			DialogResult result=MessageBox.Show(ResLocator.GetResStr(ResLocator.UIResManager,"RES_INFO_StartNewLog"),ResLocator.GetResStr(ResLocator.UIResManager,"RES_INFO_ClearLogFiles"),MessageBoxButtons.YesNo,MessageBoxIcon.Question);
			if(DialogResult.Yes==result)
			{
				ClearLogFiles(true);
			}
		}
		/// <summary>
		/// True when the mail HTML contains at least one hyperlink.
		/// </summary>
		private bool AreThereHyperlinksInEmailDoc()
		{
			string html=m_ProjectFile.Mail.HTML;
			ICollection links=Helpers.GetAllHyperlinksLinksFromHTML(html);
			return links.Count>0;
		}

		/// <summary>
		/// Answering Yes sets SendEmailsAsImage to false; No leaves the preference unchanged.
		/// </summary>
		private void AskIfEmailMustBeSendAsImage()
		{
			string message= ResLocator.GetResStr(ResLocator.UIResManager,"RES_UI_EmailContainsHyperlinks");

			DialogResult result=MessageBox.Show(ResLocator.GetResStr(ResLocator.UIResManager,"RES_UI_EmailContainsHyperlinks"),"IxsaRex",MessageBoxButtons.YesNo,MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
			if(result==DialogResult.Yes)
			{
				LandaniaPreferences.Instance.SendEmailsAsImage=false;
			}
		}

		private void linkMailOptions_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			LandaniaOptionsFRM optionsFRM=new LandaniaOptionsFRM(LandaniaOptionsFRM.PossibleOptions.EMail,this);
			optionsFRM.ShowDialog();
		}

		private void linkFaxOptions_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			LandaniaOptionsFRM optionsFRM=new LandaniaOptionsFRM(LandaniaOptionsFRM.PossibleOptions.Fax,this);
			optionsFRM.ShowDialog();
		}

		private void linkPrintingOptions_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			LandaniaOptionsFRM optionsFRM=new LandaniaOptionsFRM(LandaniaOptionsFRM.PossibleOptions.Letter,this);
			optionsFRM.ShowDialog();
		}

		/// <summary>
		/// The analysis options open only when the EmailAnalysis feature is available, matching the
		/// enabled state set in CheckAvailableSendOptions.
		/// </summary>
		private void linkMailAnalyseOptions_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if(!AvailableFeatures.IsFeatureAvailable(Feature.EmailAnalysis))
				return;
			LandaniaOptionsFRM optionsFRM=new LandaniaOptionsFRM(LandaniaOptionsFRM.PossibleOptions.MailAnalyse,this);
			optionsFRM.ShowDialog();
		}

		private void linkEmailRecovery_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			LandaniaOptionsFRM optionsFRM=new LandaniaOptionsFRM(LandaniaOptionsFRM.PossibleOptions.BouncedEmailsDetection,this);
			optionsFRM.ShowDialog();
		}

		/// <summary>
		/// Bounds are recorded only while the window is not in the normal state; SaveWindowSettings
		/// uses them in that case.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			if(this.WindowState!=FormWindowState.Normal)
				m_LastWindowbounds=this.Bounds;
			base.OnSizeChanged (e);
		}
		protected override void OnLocationChanged(EventArgs e)
		{
			if(this.WindowState!=FormWindowState.Normal)
				m_LastWindowbounds=this.Bounds;
			base.OnLocationChanged (e);
		}

		/// <summary>
		/// Clicking the language that is already chosen just keeps it checked. Another language is
		/// stored by the culture name converted from the menu text, and it takes effect after a
		/// restart, which the user may start now.
		/// </summary>
		private void mnuChangeLanguage_Click(object sender, System.EventArgs e)
		{
			if(m_MnuItemChosenLanguage!=(MenuItem)sender)
			{
				if(m_MnuItemChosenLanguage!=null)
					m_MnuItemChosenLanguage.Checked=false;
				LandaniaRegistryInfo.Language=m_SupportedCultures.ConvertNativeName2CultureInfo(((MenuItem)sender).Text).Name;
				((MenuItem)sender).Checked=true;
				m_MnuItemChosenLanguage=(MenuItem)sender;
				if(MessageBox.Show(ResLocator.GetResStr(ResLocator.UIResManager,"RES_INFO_AskForRestart"),"IxsaRex",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1)==DialogResult.Yes)
				{
					Startup.RestartApplication();
					
				}
			}
			else
			{
				m_MnuItemChosenLanguage.Checked=true;
			}
		}

		private void mnuAbout_Click(object sender, System.EventArgs e)
		{
			About about=new About();
			about.ShowDialog();
		}

	}

}
