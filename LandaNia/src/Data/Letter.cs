/*
 * Specializes a sendable document for printed letters. It adds a LetterSignature field, can refuse
 * recipients without a mail address, and appends signature and legal text to the HTML body. It
 * prints pages through an HTML printer chosen by the current editor type. Static helpers print a
 * single HTML file either with an existing letter's sender or with a short-lived letter wrapped in
 * StartSending and EndSending. As with faxes, the letter-editor handler added in the constructor
 * is removed only in Dispose.
 */
using System;
using System.IO;
using LandaNia.Logic;
using LandaNia.Data.SingleDocumentSenders;
using System.Windows.Forms;

namespace LandaNia.Data
{
    public class Letter : SendableDocument
    {
        EventHandler m_LetterEditorChanged = null;

        public Letter()
        {
            m_LetterEditorChanged = new EventHandler(LandaniaPreferences_LetterEditorChanged);
            // Hook OnLetterEditorChanged event and update the editor
            LandaniaPreferences.Instance.LetterEditorChanged += m_LetterEditorChanged;
        }


        public override String DocumentName
        {
            get
            {
                return "Letter";
            }
        }

        /// <summary>
        /// Narrows the base sender to HTMLPrinter; the cast throws InvalidCastException if the
        /// sender built by CreateInternalDocumentSender is not one.
        /// </summary>
        protected HTMLPrinter InternalDocumentSender
        {
            get
            {
                return (HTMLPrinter)base.InternalDocumentSender;
            }
        }

        public override SendableType SendableType
        {
            get
            {
                return SendableType.Letter;
            }
        }

        public override FieldCollection DocumentFields
        {
            get
            {
                // The collection is cached after the first call, so LetterSignature is added once.
                if (m_DocumentFields == null)
                {
                    m_DocumentFields = base.DocumentFields;
                    Field field = new Field(LandaniaPreferences.Instance, "LetterSignature", ResLocator.GetResStr(ResLocator.DataResManager, "RES_LetterSignature"), "LetterSignature");
                    m_DocumentFields.Add(field);
                }

                return m_DocumentFields;
            }
        }

        public override void Dispose()
        {
            base.Dispose();
            LandaniaPreferences.Instance.LetterEditorChanged -= m_LetterEditorChanged;
        }

        public override bool CanSendToRecipiant(Customer recipiant, ref String err)
        {
            bool canSend = true;
            // The address check applies only when the OnlyPrintWhenAddressAvailable preference is
            // set; otherwise every recipient is accepted and err stays untouched.
            if (LandaniaPreferences.Instance.OnlyPrintWhenAddressAvailable && !recipiant.IsMailAddressAvailable())
            {
                canSend = false;
                err = ResLocator.GetResStr(ResLocator.DataResManager, "RES_ERR_RecAddressNotAvailable");
            }
            return canSend;
        }

        public void PrintUnsortedCoverPage()
        {
            // The cover page comes back as a file path. After printing, the file is deleted, and
            // any failure to delete is ignored so it cannot affect the print that already
            // happened.
            String unsortedCoverpage = PrintCoverPage.GetUnsortedCoverPage();
            InternalDocumentSender.PrintHTMLPage(unsortedCoverpage);
            try
            {
                File.Delete(unsortedCoverpage);
            }
            catch
            {
            }
        }

        public static void PrintPage(Letter letter, String htmlFile)
        {
            // Uses the given letter's sender as it stands, so the caller is responsible for
            // calling StartSending and EndSending around it.
            letter.InternalDocumentSender.PrintHTMLPage(htmlFile);
        }

        public static void PrintPage(String htmlFile)
        {
            // A temporary letter supplies the sender; StartSending must come before printing and
            // EndSending after it.
            Letter letter = new Letter();
            letter.StartSending();
            letter.InternalDocumentSender.PrintHTMLPage(htmlFile);
            letter.EndSending();
            letter = null;
        }

        public override String ParseDocumentFieldsInHTMLBody(String htmlBody)
        {
            String newBody = base.ParseDocumentFieldsInHTMLBody(htmlBody);
            if (LandaniaPreferences.Instance.SendLetterSignature)
            {
                newBody = DocumentParser.ParseDocumentFieldInHTMLText(newBody, DocumentFields["LetterSignature"].Title, "<BR><BR>" + LandaNia.Logic.Helpers.GetInnerBodyCode(DocumentFields["LetterSignature"].Value.ToString()));
            }
            if (LandaniaPreferences.Instance.SendFaxLegalInfo)
            {
                newBody = DocumentParser.InsertBeforeEndBody(newBody, "<BR>" + "<BR>" + LandaNia.Logic.Helpers.GetInnerBodyCode(LandaniaPreferences.Instance.FaxLegalInfo));
            }

            return newBody;
        }

        protected override SingleDocumentSender CreateInternalDocumentSender()
        {
            // MSWord and MSHTML get their own printers; every other editor type falls through to
            // the Publisher printer.
            if (this.EditorType == UsableEditors.MSWord)
            {
                return new WordHTMLPrinter(this);
            }
            else if (this.EditorType == UsableEditors.MSHTML)
            {
                return new IEHTMLPrinter(this);
            }
            else
            {
                return new PublisherHTMLPrinter(this);
            }
        }

        void LandaniaPreferences_LetterEditorChanged(object sender, EventArgs e)
        {
            // Must reset the EditorType, so the new Letter will use the new editor.
            this.EditorType = LandaniaPreferences.Instance.LetterEditor;
        }
    }
}
