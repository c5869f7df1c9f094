using System;
using System.Windows.Forms;
using LandaNia.Editors;

namespace LandaNia.Editors
{


	public class EmailAddressEditor : System.Windows.Forms.RichTextBox
	{
		#region Member Variables
		
		private EmailAddresses m_Addresses;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		private bool m_UpdatingText=false;
		private bool m_Entered=false;

		#region Constructors and Destructors
		/// <summary>
		/// Initializes a new instance of EmailAddressEditor.
		/// </summary>
		public EmailAddressEditor()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			

			// Initialize member variables
			m_Addresses = new EmailAddresses();
			// Changes to the list made from outside redraw the text; changes parsed from typing redraw
			// it only when a finished address was added and no other entry would be dropped.
			m_Addresses.CollectionChanged += new EventHandler(m_Addresses_CollectionChanged);
		}

		#endregion

		#region Properties

		/// <summary>
		/// The underlying EmailAddresses object representing the email addresses
		/// in the text box.
		/// </summary>
		public EmailAddresses EmailAddresses
		{
			get { return m_Addresses; }
		}

		#endregion

		#region Methods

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

		public override bool Equals(object obj)
		{
			return base.Equals (obj);
		}

		protected override void OnEnter(EventArgs e)
		{
			m_Entered=true;
			base.OnEnter (e);
		}

		protected override void OnLeave(EventArgs e)
		{
			// The flag is cleared before parsing so an unfinished last entry without a trailing
			// space is accepted when focus leaves.
			m_Entered=false;
			base.OnLeave (e);

			UpdateEmailAddresses();
			ShowEmailAddresses();
		}

		private void UpdateEmailAddresses()
		{
			// Get the text entered
			System.Collections.Specialized.StringCollection sc = ValidateEmailAddresses();

			// Check to see if this email address exists
			EmailAddresses.BeginUpdate();
			// Existing entries are replaced in place only where the text at that position differs,
			// so an unchanged list raises no event.
			for(int i=0;i<sc.Count && EmailAddresses.Count>i;i++)
			{
				if(EmailAddresses[i].Email != sc[i])
					EmailAddresses[i] = new EmailAddress(sc[i]);
			}

			// Add any additional addresses
			for(int i=EmailAddresses.Count;i<sc.Count;i++)
			{
				EmailAddresses.Add(new EmailAddress(sc[i]));
			}

			// Remove any extra
			for(int i=EmailAddresses.Count - 1;i>=sc.Count;i--)
			{
				EmailAddresses.RemoveAt(i);
			}
			EmailAddresses.EndUpdate();
		}

		private System.Collections.Specialized.StringCollection ValidateEmailAddresses()
		{
			System.Collections.Specialized.StringCollection sc = new System.Collections.Specialized.StringCollection();
			// Check to see if more addresses have been added
			if(this.Text!=null)
			{
				string[] addresses = this.Text.Split(new char[] {';'});
				string strText="";
				// Every entry but the last is followed by a semicolon, so it counts as finished
				// and is kept whenever it is valid.
				for(int i=0;i<addresses.Length - 1;i++)
				{
					strText = addresses[i];
					if(EmailAddress.IsValidEmail(strText.Trim()))
					{
						sc.Add(strText.Trim());
					}
				}
				if(addresses.Length>=1)
				{
					// While the box has focus, the last entry counts only once a trailing space is
					// typed, so a partly typed address that already passes validation is not taken
					// early. After focus leaves, a valid last entry is always kept.
					strText=addresses[addresses.Length -1];
					// Since you're currently editing the text
					if(((this.m_Entered &&
						strText.EndsWith(" ") && EmailAddress.IsValidEmail(strText.Trim())) 
						||
						(!m_Entered &&
						EmailAddress.IsValidEmail(strText.Trim()))))
					{
						sc.Add(strText.Trim());	
					}
				}
			}
			return sc;
		}

		private void ShowEmailAddresses()
		{
			// The guard keeps the TextChanged events raised while the box is rebuilt from parsing
			// the text back into the list.
			if(!this.Visible || m_UpdatingText)
				return;

			m_UpdatingText = true;

			// Clearing and appending the text raises TextChanged, which m_UpdatingText suppresses.
			// Example: two addresses give "a; b; " with only the addresses underlined.
			this.Text="";

			// We have to add it to the text box
			System.Drawing.Font efont = new System.Drawing.Font(Font.FontFamily,
				Font.Size,System.Drawing.FontStyle.Underline);
			System.Drawing.Font nfont = new System.Drawing.Font(Font.FontFamily,
				Font.Size,System.Drawing.FontStyle.Regular);
			for(int i=0;i<EmailAddresses.Count;i++)
			{
				// The selection font set before AppendText is used for the appended run, so each
				// address is underlined and each separator is regular.
				this.SelectionFont = efont;
				this.AppendText(EmailAddresses[i].Email);
				this.SelectionFont = nfont;
				if(i!=EmailAddresses.Count)
					this.AppendText("; ");
			}

			m_UpdatingText=false;
		}

		#endregion

		#region Event Handlers
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged (e);
			// A hidden box is not rebuilt, so the text is refreshed here once it becomes visible.
			ShowEmailAddresses();
		}


		private void m_Addresses_CollectionChanged(object sender, EventArgs e)
		{
			ShowEmailAddresses();
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if(!m_UpdatingText)
			{
				int countBefore=EmailAddresses.Count;
				m_UpdatingText=true;
				try
				{
					UpdateEmailAddresses();
				}
				finally
				{
					m_UpdatingText=false;
				}
				// A newly finished address still gets its separator, but only while every entry in
				// the text is a kept address, so no entry being edited is wiped.
				if(EmailAddresses.Count>countBefore)
				{
					int entries=0;
					foreach(string entry in this.Text.Split(new char[] {';'}))
					{
						if(entry.Trim()!="")
							entries++;
					}
					if(entries==EmailAddresses.Count)
						ShowEmailAddresses();
				}
			}
		}

		#endregion

		#region Visual Studio generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Multiline = false;
			this.ScrollBars=System.Windows.Forms.RichTextBoxScrollBars.None;
		}
		#endregion

	}
}
