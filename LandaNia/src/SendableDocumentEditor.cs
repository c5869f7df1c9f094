using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using LandaNia.Data;
using LandaNia.Logic;

namespace LandaNia
{
	/// <summary>
	/// Summary description for SendableDocumentEditor.
	/// </summary>
	public class SendableDocumentEditor : System.Windows.Forms.UserControl
	{
		#region [M] Construction ================================================
		
		private bool m_EditorChanged = false;
		private bool m_Updating = false;

		/// <summary>
		/// Initializes a new instance of the <see cref="SendableDocumentEditor"/> class.
		/// </summary>
		public SendableDocumentEditor()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// The same delegate instance is used to subscribe and unsubscribe, so switching
			// documents detaches the handler from the previous one.
			m_EditorTypeChanged = new EventHandler(m_Document_EditorTypeChanged);
		}

		/// <summary>
		/// Gets the start sending label.
		/// </summary>
		/// <value>The get start sending label.</value>
		protected virtual string GetStartSendingLabel
		{
			get { return "Start sending"; }
		}

		/// <summary>
		/// Gets the document editor.
		/// </summary>
		/// <value>The document editor.</value>
		public IEditor DocumentEditor
		{
			// This is null while no editor exists. A control that does not implement IEditor
			// throws an InvalidCastException here.
			get { return (IEditor)m_Editor; }
		}

		#region Properties

		/// <summary>
		/// Gets or sets the document.
		/// </summary>
		/// <value>The document.</value>
		public SendableDocument Document
		{
			get { return m_Document; }
			set
			{
				// A null value is ignored, so the document can never be cleared and the current
				// subscription stays in place.
				if (value != null)
				{
					if (m_Document != null)
					{
						m_Document.EditorTypeChanged -= m_EditorTypeChanged;
					}
					m_Document = value;
					if (m_Document != null)
					{
						m_Document.EditorTypeChanged += m_EditorTypeChanged;
					}
					DocumentChanged();
				}
			}
		}
		#endregion
		#endregion

		#region Clean up
		/// <summary>
		/// Disposes the 'SendableDocumentEditor' instance.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Must be called before calling Dispose, to quit any open Word.
		/// </summary>
		public virtual void PreDispose()
		{
			// Dispose does not quit the editor, so this must run first to close the external
			// application.
			if (DocumentEditor != null)
			{
				DocumentEditor.Quit();
			}
		}

		#endregion

		#region [M] Updating ====================================================
		/// <summary>
		/// Called after the document changes.
		/// </summary>
		protected virtual void DocumentChanged()
		{
			m_Updating = true;
			// An editor is built only once the control has a parent. Otherwise the flag records
			// that a rebuild is still pending.
			if (Parent != null)
			{
				ChangeEditor();
			}
			else
			{
				m_EditorChanged = true;
			}
			m_Updating = false;
		}

		/// <summary>
		/// Changes the editor.
		/// </summary>
		private void ChangeEditor()
		{
			// This also guards the event path, because a type change can arrive while the control
			// is detached.
			if (m_Document != null && Parent != null)
			{
				// Disable the current editor data so it can be safely destroyed
				m_Document.Editor = null;

				// Destroy the old editor control and create a new one
				CreateEditor();

				// Pass the new editor layer to the document
				m_Document.Editor = DocumentEditor;
			}
		}

		/// <summary>
		/// Refreshes the document.
		/// </summary>
		public virtual void ResetDocument()
		{
		}

		/// <summary>
		/// Creates the editor.
		/// </summary>
		private void CreateEditor()
		{
			// At this point, the document should not have an editor attached.
			if (m_Editor != null)
			{
				// Destroy the old editor and create the corresponding new one
				m_Editor.Dispose();
				// The disposed editor is removed from the panel before its replacement is added,
				// so the panel holds only one editor.
				pnlEditor.Controls.Clear();
			}

			// What type of document
			if (Document.EditorType == UsableEditors.MSWord)
			{
				// The created control class has to support the IEditor interface
				m_Editor = new WordEditor();
			}
			else if (Document.EditorType == UsableEditors.MSHTML)
			{
				// The created control class has to support the IEditor interface
				m_Editor = new FullHTMLEditor();
			}
			else if (Document.EditorType == UsableEditors.MSPublisher)
			{
				// The created control class has to support the IEditor interface
				m_Editor = new PublisherEditor();				
			}
			
			m_Editor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			m_Editor.Dock = DockStyle.Fill;
			m_Editor.Enabled = true;
			m_Editor.Name = "m_Editor";
			m_Editor.Visible = true;
			pnlEditor.Controls.Add(m_Editor);
			// The panel is brought forward so that the filled editor is not hidden behind sibling
			// controls.
			pnlEditor.BringToFront();
			// attach the editor field to the IEditor interface.
			DocumentEditor.LoadEditor();
			// Listeners are notified only after LoadEditor, so they see an editor that is already
			// loaded. The document itself gets the editor only after this returns.
			OnDocumentEditorChanged();
		}
		#endregion

		#region Editor Changed

		private EventHandler m_EditorTypeChanged;

		/// <summary>
		/// Handles the Document EditorTypeChanged event.  Fixes the Editor to be the Document's Editor.
		/// </summary>
		/// <param name="sender">The object that fired the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void m_Document_EditorTypeChanged(object sender, EventArgs e)
		{
			// This runs each time the document reports a new editor type. The old editor is
			// destroyed and replaced, even when the type matches.
			ChangeEditor();
		}

		/// <summary>
		/// Event fired when Document editor is changed
		/// </summary>
        public event EventHandler DocumentEditorChanged;

        /// <summary>
        /// Raises the <see cref="E:DocumentEditorChanged"/> event.
        /// </summary>
		protected virtual void OnDocumentEditorChanged()
		{
            // With no subscribers the event field is null, so raising it without this check would
            // throw.
            if (DocumentEditorChanged != null)
            {
                DocumentEditorChanged(this, new EventArgs());
            }
		}
		#endregion

		#region [R] Windows Form Designer generated code ========================
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		protected System.Windows.Forms.Panel pnlEditor;
		private Control m_Editor;
		private SendableDocument m_Document;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SendableDocumentEditor));
			this.pnlEditor = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// pnlEditor
			// 
			this.pnlEditor.AccessibleDescription = resources.GetString("pnlEditor.AccessibleDescription");
			this.pnlEditor.AccessibleName = resources.GetString("pnlEditor.AccessibleName");
			this.pnlEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlEditor.Anchor")));
			this.pnlEditor.AutoScroll = ((bool)(resources.GetObject("pnlEditor.AutoScroll")));
			this.pnlEditor.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlEditor.AutoScrollMargin")));
			this.pnlEditor.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlEditor.AutoScrollMinSize")));
			this.pnlEditor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlEditor.BackgroundImage")));
			this.pnlEditor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlEditor.Dock")));
			this.pnlEditor.Enabled = ((bool)(resources.GetObject("pnlEditor.Enabled")));
			this.pnlEditor.Font = ((System.Drawing.Font)(resources.GetObject("pnlEditor.Font")));
			this.pnlEditor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlEditor.ImeMode")));
			this.pnlEditor.Location = ((System.Drawing.Point)(resources.GetObject("pnlEditor.Location")));
			this.pnlEditor.Name = "pnlEditor";
			this.pnlEditor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlEditor.RightToLeft")));
			this.pnlEditor.Size = ((System.Drawing.Size)(resources.GetObject("pnlEditor.Size")));
			this.pnlEditor.TabIndex = ((int)(resources.GetObject("pnlEditor.TabIndex")));
			this.pnlEditor.Text = resources.GetString("pnlEditor.Text");
			this.pnlEditor.Visible = ((bool)(resources.GetObject("pnlEditor.Visible")));
			// 
			// SendableDocumentEditor
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.pnlEditor);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "SendableDocumentEditor";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion
	}
}
