/*
 * Specializes a sendable document for faxing. It adds a FaxSignature field and requires the
 * recipient's fax number to hold 1 to 16 digits unless demo mode is on. It appends signature and
 * legal text to the HTML body and sends through an HTMLFaxer. It subscribes to the preferences'
 * fax-editor event at construction, and only Dispose removes that handler, so the preferences
 * singleton keeps the object reachable until Dispose runs.
 */
using System;
using LandaNia.Logic;
using System.Windows.Forms;

namespace LandaNia.Data
{
	public class Fax : SendableDocument
	{
		EventHandler m_FaxEditorChanged = null;

		public Fax()
		{
			m_FaxEditorChanged = new EventHandler(LandaniaPreferences_FaxEditorChanged);
			// Hook FaxEditorChanged event and update the editor
			LandaniaPreferences.Instance.FaxEditorChanged += m_FaxEditorChanged;
		}
	
		public override String DocumentName
		{
			get
			{
				return "Fax";
			}
		}
		public override SendableType SendableType
		{
			get
			{
				return SendableType.Fax;
			}
		}

		public override FieldCollection DocumentFields
		{
			get
			{
				// The collection is built once, on first access, from the base fields plus
				// FaxSignature; later calls return the same cached collection, so the field is
				// never added twice.
				if (m_DocumentFields == null)
				{
					m_DocumentFields = base.DocumentFields;
					Field field = new Field(LandaniaPreferences.Instance, "FaxSignature", ResLocator.GetResStr(ResLocator.DataResManager, "RES_FaxSignature"),"FaxSignature");
					m_DocumentFields.Add(field);
				}

				return m_DocumentFields;
			}
		}

		public override void Dispose()
		{
			base.Dispose();
			LandaniaPreferences.Instance.FaxEditorChanged -= m_FaxEditorChanged;
		}

		public override bool CanSendToRecipiant(Customer recipiant, ref String err)
		{
			if (LandaniaPreferences.Instance.RunInDemoMode)
			{
				return true;
			}

			bool canSend = true;
			// Example: "+49 (30) 123-456" becomes "4930123456", ten digits, which passes; a number
			// with no digits or more than 16 fails and sets err.
			String faxNumber = GetPlainFaxNumber(recipiant.Fax);

			if (faxNumber.Length == 0 || faxNumber.Length > 16)
			{
				err = ResLocator.GetResStr(ResLocator.UIResManager, "RES_ERR_FaxNumberIsInvalid");

				canSend = false;
			}

			return canSend;
		}

		public static String GetPlainFaxNumber(String faxNumber)
		{
			String plainFaxNumber = "";
			char received;
			foreach (char value in faxNumber)
			{
				received = value;
				if (received >= '0' && received <= '9')
				{
					plainFaxNumber += received;
				}
			}
			return plainFaxNumber;
		}

		public override String ParseDocumentFieldsInHTMLBody(String htmlBody)
		{
			// The base fields are replaced first. The signature placeholder then gets two line
			// breaks plus the inner body markup of the signature, and the legal text is inserted
			// last, just before the end of the body.
			String newBody = base.ParseDocumentFieldsInHTMLBody(htmlBody);
			if (LandaniaPreferences.Instance.SendFaxSignature)
			{
				newBody = DocumentParser.ParseDocumentFieldInHTMLText(newBody, DocumentFields["FaxSignature"].Title, "<BR><BR>" + LandaNia.Logic.Helpers.GetInnerBodyCode(DocumentFields["FaxSignature"].Value.ToString()));
			}

			if (LandaniaPreferences.Instance.SendLetterLegalInfo)
			{
				newBody = DocumentParser.InsertBeforeEndBody(newBody, "<BR>" + "<BR>" + LandaNia.Logic.Helpers.GetInnerBodyCode(LandaniaPreferences.Instance.LetterLegalInfo));
			}

			return newBody;
		}

		protected override LandaNia.Data.SingleDocumentSender CreateInternalDocumentSender()
		{
			return new LandaNia.Data.SingleDocumentSenders.HTMLFaxer(this);
		}

		void LandaniaPreferences_FaxEditorChanged(object sender, EventArgs e)
		{
			// Must reset the EditorType, so the new Fax will use the new editor.
			EditorType = LandaniaPreferences.Instance.FaxEditor;
		}

	}
}
