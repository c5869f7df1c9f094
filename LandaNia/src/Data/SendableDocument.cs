namespace LandaNia.Data
{
	using System;
	using System.Windows.Forms;
	using System.IO;
	using LandaNia.Logic;
	/// <summary>
	/// This abstract baseclass dictates the interface for classes who inherit from it.
	/// All the possible documents which can possibly be send inherits from this baseclass.
	/// <example>
	/// A Letter, a Fax and an Email are sendable documents
	/// </example>
	/// 
	/// </summary>
	public abstract class SendableDocument :ISingleDocumentSender, IDisposable
	{
		/// <summary>
		/// Specifies which type of SendableDocument we have.
		/// Should be overriden by concrete implementations 
		/// of the SendableDocument abstract baseclass.
		/// </summary>
		public abstract SendableType SendableType{get;}
		/// <summary>
		/// Is fired when Editor changed
		/// </summary>
		public event EditorChangedDelegate EditorChanged;
		/// <summary>
		/// Is fired when EditorType changes
		/// </summary>
		public event EventHandler EditorTypeChanged;
		/// <summary>
		/// MSHTML is the default because EditorAvailable treats it as always present.
		/// </summary>
		private UsableEditors m_EditorType = UsableEditors.MSHTML;
		string m_PathWhichLoadedFrom;
		LandaNia.Logic.IEditor m_Editor;
		Account m_Sender;
		string m_Subject;
		protected string m_HTML;
		/// <summary>
		/// Contains the HTML of the Doucument for when we click previous editors
		/// </summary>
		string m_SnapshotHTML = "";
		protected FieldCollection m_DocumentFields;
		bool m_PathMustBeSet = false;
		#region 
		/// <summary>
		/// this method is overriden by sonsublasses of the SendableDocument class
		/// to create the DocumentSenderToUse
		/// </summary>
		/// <returns></returns>
		SingleDocumentSender m_InternalDocSender;
		protected  abstract SingleDocumentSender CreateInternalDocumentSender();
		#endregion
		/// <summary>
		/// Creates a new object of type SendableDocument
		/// </summary>
		public SendableDocument()
		{
			// Runs before subclass constructors, so CreateInternalDocumentSender runs on a
			// subclass whose own fields are not yet set.
			this.HTML = "";
			m_PathWhichLoadedFrom = "";
			this.m_InternalDocSender= CreateInternalDocumentSender();
		}
		/// <summary>
		/// Gets or sets the Sender of the document
		/// </summary>
		public Account Sender
		{
			get{return m_Sender;}
			set{m_Sender = value;}
		}
		/// <summary>
		/// Gets or sets the subject of the document
		/// </summary>
		public string Subject
		{
			get{return m_Subject;}
			set{m_Subject = value;}
		}
		/// <summary>
		/// Gets or sets the EditorType. Does not take effect before
		/// the editor is set
		/// </summary>
		public UsableEditors EditorType
		{
			get{return m_EditorType;}
			set
			{
				// An unavailable editor type is silently ignored and the type stays as it was.
				if (value!=m_EditorType && EditorAvailable(value))
				{
					m_EditorType = value;
					// recreate internal document sender
					m_InternalDocSender = CreateInternalDocumentSender();
					OnEditorTypeChanged();
				}
			}
		}
		protected SingleDocumentSender InternalDocumentSender
		{
			get{return m_InternalDocSender;}
		}
		/// <summary>
		/// Gets or sets the IEditor of the document
		/// </summary>
		public LandaNia.Logic.IEditor Editor
		{
			get
			{
				return m_Editor;
			}
			set
			{
				// The HTML is read from the old editor before it is detached, so its edits carry
				// over to the new one.
				m_HTML = this.HTML;
				// Clearing the editor first makes HTML return the stored text while the new editor
				// is loaded.
				this.m_Editor = null;
				if(value!=null)
				{
					value.SendableType = this.SendableType;
					if(m_PathMustBeSet)
					{
						// A document loaded from a file is reloaded by path so relative links stay
						// valid.
						value.LoadUrl(this.PathWhichLoadedFrom);
					}
					else 
					{
						if(HTML!="")
						{
							// When the document was unchanged since the snapshot, a new snapshot
							// is taken in the new editor so the editor's own reformatting does not
							// look like a change.
							if(SnapshotOfHTML.Equals(HTML))
							{
								value.LoadText(HTML);
								this.TakeSnapshotHTML();
							}
							else
							{
								value.LoadText(HTML);
							}
						}
					}
				}
				m_Editor = value;
				// The path is only used on the first editor; later editor changes load the text.
				m_PathMustBeSet = false;
				this.OnEditorChanged(value);
			}
		}
		/// <summary>
		/// Gets or sets the HTML of the Document
		/// </summary>
		public virtual string HTML
		{
			get
			{
				// While the editor is still loading its value is incomplete, so the stored text is
				// returned instead.
				if(Editor == null || Editor.ReadyState == "loading")
					return m_HTML;
				return Editor.EditValue;
			}
			set
			{
				this.m_HTML = value;
				if(Editor!=null)
					Editor.LoadText(value);
			}
		}
		/// <summary>
		/// Gets the HTML of the document. Use when writing to disk
		/// </summary>
		public string FullHTML
		{
			get
			{
				// Falls back to the body HTML both while loading and before the editor is
				// initialised.
				if(Editor == null || Editor.ReadyState == "loading" || Editor.ReadyState == "unitialised")
					return HTML;
				return Editor.FullHTMLValue;
			}
		}
		/// <summary>
		/// Gets wether the document has innerText with actual content
		/// </summary>
		public bool HasInnterText
		{
			get
			{
				if(Editor!=null)
					return !Editor.IsEmpty;
				// Without an editor, whitespace-only HTML counts as empty; tags alone still count
				// as content.
				return this.HTML.Trim().Length>0;
			}
		}

		/// <summary>
		/// Gets the other fields of the document
		/// </summary>
		public virtual FieldCollection DocumentFields
		{
			get
			{
				if(m_DocumentFields == null)
				{
					// The date field is added once on first access; subclasses extend this same
					// collection.
					m_DocumentFields = new FieldCollection();
					m_DocumentFields.Add(new DateField());
				}
				return m_DocumentFields;
			}
		}
		/// <summary>
		/// Gets the HTML of the Document at last snapshot
		/// </summary>
		public string SnapshotOfHTML
		{
			get
			{
				return this.m_SnapshotHTML;
			}
		}
		/// <summary>
		/// Takes a snapshot of the HTML body of of the documentToSend
		/// </summary>
		public void TakeSnapshotHTML()
		{
            if (Editor != null)
            {
                // Waits for loading by pumping messages, so other UI events can run before the
                // snapshot is taken.
                while (Editor.ReadyState == "loading")
                    Application.DoEvents();
				string val = this.HTML;
                
                this.m_SnapshotHTML = Helpers.GetInnerBodyCode(val);
                
            }
            else
            {
                this.m_SnapshotHTML = Helpers.GetInnerBodyCode(HTML);
            }
					
		}
		/// <summary>
		/// Gets wether a document is changed since last snapshot of the HTML document is taken
		/// </summary>
		public bool IsChangedSinceLastSnapshotHTML
		{
			get
			{
				string strCurrentHTML = LandaNia.Logic.Helpers.GetInnerBodyCode(this.HTML);
				// Only the body is compared, so head changes do not count as edits.
				return !this.m_SnapshotHTML.Equals(strCurrentHTML);
			}
		}

		/// <summary>
		/// Gets the name of the document
		/// </summary>
		public virtual string DocumentName
		{
			get{ return "";}
		}
		/// <summary>
		/// Gets the path from wich this document loaded its data
		/// </summary>
		public string PathWhichLoadedFrom
		{
			get
			{
				string path1 = (this.Editor!=null)?Editor.GetPathFromWichDocumentLoaded():"";
				string path2 = (path1.Equals(""))?m_PathWhichLoadedFrom:path1;
				// Editors report loaded paths as file URLs; the prefix is stripped to get a plain
				// path.
				if(path2.StartsWith("file://"))
					path2 = path2.Remove(0,7);
				return path2;
			}
		}
		/// <summary>
		/// Loads the document from file on disk
		/// </summary>
		/// <param name="url"></param>
		public void LoadURL(string url)
		{
			FileInfo f = new FileInfo(url);
			if(f.Exists)
			{
				
				// The stream is only closed on success; an exception while reading leaves it open.
				Stream s = new FileStream(url, FileMode.Open, 
					FileAccess.Read, FileShare.Read);
				StreamReader sr = new StreamReader(s);
				string myText = sr.ReadToEnd();
				sr.Close();
				//PutCustomBannerInDocument
				myText = LandaniaPreferences.Instance.CustomBanner.PlaceBannerInHTML(myText);
				
				// The banner is placed before paths are made absolute, so relative paths in the
				// banner are resolved against the file's folder too.
				this.HTML = Helpers.ConvertRelativePathsToAbsolutePaths(f.DirectoryName,myText);
			}
			// The path is kept even when the file does not exist, and HTML is then left unchanged.
			this.m_PathWhichLoadedFrom = url;
		}
		/// <summary>
		/// Gets wether the document can be send to a specified recipiant
		/// </summary>
		/// <param name="recipiant">receiver of the document</param>
		/// <param name="err">an error message</param>
		/// <returns>wether the document can be send to a specified receicant (Customer)</returns>
		public virtual bool CanSendToRecipiant(Customer recipiant,ref string err)
		{
			// The base class never allows sending; subclasses must override.
			return false;
		}
		/// <summary>
		/// Creates the necessary subtype of a SendableDocument
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public static SendableDocument CreateSendableDocument(SendableType type)
		{
			SendableDocument newSendableDocument = null;
			if(type == SendableType.Fax)
				newSendableDocument = new LandaNia.Data.Fax();
			else if(type == SendableType.Letter)
				newSendableDocument = new LandaNia.Data.Letter();
			else if(type == SendableType.Mail)
				newSendableDocument = new LandaNia.Data.Mail();
			// Returns null for any other type.
			return newSendableDocument;
		}
		/// <summary>
		/// Parses the documentfields in the SendableDocument
		/// </summary>
		/// <param name="htmlBody"></param>
		/// <returns></returns>
		public virtual string ParseDocumentFieldsInHTMLBody(string htmlBody)
		{
			// Throws if a subclass's field collection has no field named Date.
			htmlBody = DocumentParser.ParseDocumentFieldInHTMLText(htmlBody,
				this.DocumentFields["Date"].Title,
				this.DocumentFields["Date"].Value);
			return htmlBody;
		}
		/// <summary>
		/// Removes all non existing records fields from the document that 
		/// do not exist in FieldCollection fields
		/// </summary>
		/// <param name="existingFields"></param>
		public void RemoveNonExistingRecFields(FieldCollection existingFields)
		{
            this.HTML = DocumentParser.RemoveNonExistingRecFields(this.HTML,existingFields);
		}
		/// <summary>
		/// Gets wether the selected editor is available.
		/// Example:
		/// If the user selected MSWord but MSWord is not instaled
		/// then we can not use MSWord
		/// </summary>
		/// <param name="editor"></param>
		/// <returns></returns>
		private bool EditorAvailable(UsableEditors editor)
		{
			bool available = false;
			if(editor == UsableEditors.MSWord && WordFunctions.IsWordInstalled)
				available = true;
			else if(editor == UsableEditors.MSPublisher && LandaNia.Logic.PublisherFunctions.IsPublisherInstalled)
				available = true;
			else if(editor == UsableEditors.MSHTML)
				available =true;
			return available;
		}
		/// <summary>
		/// Fires the EditorChanged event when the editor changes
		/// </summary>
		/// <param name="editor"></param>
		protected virtual void OnEditorChanged(LandaNia.Logic.IEditor editor)
		{
			try
			{
				// Exceptions from handlers are swallowed so a failing listener cannot stop the
				// editor switch.
				if(this.EditorChanged!=null)
					this.EditorChanged(this,
						new LandaNia.Data.EditorChangedEventArgs(editor));
			}
			catch{}
		}
		/// <summary>
		/// Fires the EditorTypeChanged event when the editortype changes
		/// </summary>
		protected virtual void OnEditorTypeChanged()
		{
			if(this.EditorTypeChanged!=null)
				this.EditorTypeChanged(this,new System.EventArgs());
		}
		#region Implementation of ISenddoc
		/// <summary>
		///  <see cref="LandaNia.Data.SendableDocument.ReasonWhyDocumentCantBeUsed"/>
		/// </summary>
		public string ReasonWhyDocumentCantBeUsed
		{
			get
			{
				return this.InternalDocumentSender.ReasonWhyDocumentCantBeUsed;
			}
		}
		/// <summary>
		/// <see cref="LandaNia.Data.SendableDocument.ReadyToSend"/>
		/// </summary>
		public virtual bool ReadyToSend
		{
			get
			{
				return this.InternalDocumentSender.ReadyToSend;
			}
		}

		/// <summary>
		/// <see cref="LandaNia.Data.SendableDocument.StartSending"/>
		/// </summary>
		public virtual void StartSending()
		{
			this.InternalDocumentSender.StartSending();
		}
		/// <summary>
		/// <see cref="LandaNia.Data.SendableDocument.Send"/>
		/// </summary>
		/// <param name="recipiant"></param>
		/// <param name="err"></param>
		/// <returns></returns>
		public virtual bool Send(Customer recipiant, ref string err)
		{
			return this.InternalDocumentSender.Send(recipiant,ref err);
		}
		public virtual void EndSending()
		{
			this.InternalDocumentSender.EndSending();
		}

		/// <summary>
		/// <see cref="LandaNia.Data.SendableDocument.CanSendDocument"/>
		/// </summary>
		/// <returns></returns>
		public virtual bool CanSendDocument()
		{
			return this.InternalDocumentSender.CanSendDocument();
		}
		public virtual bool CanSendDocument(ref string err)
		{
			return this.InternalDocumentSender.CanSendDocument(ref err);
		}
		
		#endregion
		#region Implementation ofIDisposable:
		/// <summary>
		/// Does nothing here; subclasses that subscribe to events release them in their override.
		/// </summary>
		public virtual void Dispose()
		{
		}
		#endregion
	}
}
