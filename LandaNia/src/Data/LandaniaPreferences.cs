/*
 * Holds the user's fax, e-mail, letter and print, bounced-mail and window settings as one object
 * that XmlSerializer reads from and writes to an XML file in the user folder. The shared Instance
 * is built when the type initializes: LoadLandaniaPreferences deserializes the file or falls back
 * to defaults, then marks the result loaded. While m_IsLoaded is false, as during deserialization
 * and Reload, the STDPrinter setter drops printers that are not installed. Several setters
 * silently refuse values because of feature availability or a range check, and some raise change
 * events. Reload and Restore copy properties through these same setters by reflection, and Save
 * (also called by Dispose) writes the object back.
 */
using LandaNia.Logic;
using LandaNia.Logic.EMail;
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace LandaNia.Data
{
    /// <summary>
    /// Only public read/write properties that are not marked XmlIgnore, plus the public fields of
    /// the nested struct, reach the XML file. Get-only properties such as FaxPageSize are
    /// recomputed on each read and never stored.
    /// </summary>
    [Serializable]
    public class LandaniaPreferences : IDisposable
    {
        /// <summary>
        /// Built by plain concatenation with no separator, so the folder constant has to end with a
        /// path separator for the file to land inside that folder.
        /// </summary>
        public static readonly string Path = GlobalVariables.LANDANIA_USER_FOLDER + "IxsaRexConfig.xml";

        /// <summary>
        /// Built during type initialization from the XML file. Path is declared above this field so
        /// it is already set when LoadLandaniaPreferences runs; moving this line above Path would
        /// make the load read a null path.
        /// </summary>
        public static LandaniaPreferences Instance = LandaniaPreferences.LoadLandaniaPreferences();

        /// <summary>
        /// A value type, so MainWindowSettings returns a copy. To change the bounds or the state,
        /// change a local copy and assign the whole struct back; assigning a field through the
        /// property does not compile.
        /// </summary>
        public struct strMainWindowSettings
        {
            public System.Drawing.Rectangle WindowBounds;
            public System.Windows.Forms.FormWindowState WindowState;

            public strMainWindowSettings(System.Drawing.Rectangle windowBounds, System.Windows.Forms.FormWindowState windowState)
            {
                WindowBounds = windowBounds;
                WindowState = windowState;
            }
        }

        #region "Eventhandler Declarations"

        /// <summary>
        /// Private backing delegates for the public events below. Each one is raised only by its
        /// matching On... method, which checks it for null first.
        /// </summary>
        private event EventHandler m_SendOnBCCMailChanged = null;

        private event EventHandler m_SendOneCopyToUserEmailChanged = null;

        private event EventHandler m_PaperMarginChanged = null;

        private event EventHandler m_PrintPaperSizeChanged = null;

        private event EventHandler m_FaxChanged;

        private event EventHandler m_FaxEditorChanged;

        private event EventHandler m_MailEditorChanged;

        private event EventHandler m_LetterEditorChanged;

        #endregion

        #region Event Declaration

        /// <summary>
        /// Event is raised when the SendOnBCCMail has been changed
        /// </summary>
        public event EventHandler SendOnBCCMailChanged
        {
            add { m_SendOnBCCMailChanged += value; }
            remove { m_SendOnBCCMailChanged -= value; }
        }

        /// <summary>
        /// Event is raised when the SendOneCopyToUserEmail has been changed
        /// </summary>
        public event EventHandler SendOneCopyToUserEmailChanged
        {
            add { m_SendOneCopyToUserEmailChanged += value; }
            remove { m_SendOneCopyToUserEmailChanged -= value; }
        }

        /// <summary>
        /// Event is raised when the PaperMargin has been changed
        /// </summary>
        public event EventHandler PaperMarginChanged
        {
            add { m_PaperMarginChanged += value; }
            remove { m_PaperMarginChanged -= value; }
        }

        /// <summary>
        /// Event is raised when the PrintPaperSize has been changed
        /// </summary>
        public event EventHandler PrintPaperSizeChanged
        {
            add { m_PrintPaperSizeChanged += value; }
            remove { m_PrintPaperSizeChanged -= value; }
        }

        /// <summary>
        /// Raised by the STDFax setter, and only when the fax name actually changes.
        /// </summary>
        public event EventHandler FaxChanged
        {
            add { m_FaxChanged += value; }
            remove { m_FaxChanged -= value; }
        }

        /// <summary>
        /// Raised by the FaxEditor setter when a different editor is assigned.
        /// </summary>
        public event EventHandler FaxEditorChanged
        {
            add { m_FaxEditorChanged += value; }
            remove { m_FaxEditorChanged -= value; }
        }

        /// <summary>
        /// Raised by the MailEditor setter when a different editor is assigned.
        /// </summary>
        public event EventHandler MailEditorChanged
        {
            add { m_MailEditorChanged += value; }
            remove { m_MailEditorChanged -= value; }
        }

        /// <summary>
        /// Raised by LetterEditor after the print paper and margins have already been updated for
        /// the new editor.
        /// </summary>
        public event EventHandler LetterEditorChanged
        {
            add { m_LetterEditorChanged += value; }
            remove { m_LetterEditorChanged -= value; }
        }

        #endregion

        #region "Fax"
        private string m_FaxPrefix;
        public string FaxPrefix
        {
            get { return m_FaxPrefix; }
            set { m_FaxPrefix = value; }
        }

        private bool m_UseFaxPrefix;
        public bool UseFaxPrefix
        {
            get { return m_UseFaxPrefix; }
            set { m_UseFaxPrefix = value; }
        }

        private string m_FaxSignature;
        public string FaxSignature
        {
            get { return m_FaxSignature; }
            set { m_FaxSignature = value; }
        }

        /// <summary>
        /// Has no initializer, so it starts null. The lookup in the getter runs only when the field
        /// holds an empty string.
        /// </summary>
        private string m_STDFax;
        public string STDFax
        {
            get
            {
                //if the there is no default fax printer, get the first one in the array
                if (m_STDFax == "")
                {
                    // Caches the first fax name in the field so later reads skip the lookup. When
                    // no fax is found, the field holds null and this call returns an empty string
                    // instead.
                    m_STDFax = FaxInformation.GetFirstFaxName();
                    if (m_STDFax == null)
                    {
                        return "";
                    }
                    else
                    {
                        return m_STDFax;
                    }
                }
                else
                {
                    return m_STDFax;
                }
            }
            set
            {
                // Compares against the field rather than the getter, so a cached first-fax name
                // counts as the old value; FaxChanged fires only on a real change.
                if (m_STDFax != value)
                {
                    m_STDFax = value;
                    OnFaxChanged();
                }
            }
        }

        private string m_FaxLegalInfo;
        public string FaxLegalInfo
        {
            get { return m_FaxLegalInfo; }
            set { m_FaxLegalInfo = value; }
        }

        private bool m_SendFaxLegalInfo;
        public bool SendFaxLegalInfo
        {
            get { return m_SendFaxLegalInfo; }
            set { m_SendFaxLegalInfo = value; }
        }

        private bool m_SendFaxSignature;
        public bool SendFaxSignature
        {
            get { return m_SendFaxSignature; }
            set { m_SendFaxSignature = value; }
        }

        private bool m_WaitTillFaxIsSend;
        public bool WaitTillFaxIsSend
        {
            get { return m_WaitTillFaxIsSend; }
            set { m_WaitTillFaxIsSend = value; }
        }

        private bool m_DisableFaxMonitor;
        public bool DisableFaxMonitor
        {
            get { return m_DisableFaxMonitor; }
            set { m_DisableFaxMonitor = value; }
        }

        private TypeOfInfoToWriteInLog m_TypeOfInfoToWriteWhenFaxing;
        public TypeOfInfoToWriteInLog TypeOfInfoToWriteWhenFaxing
        {
            get { return m_TypeOfInfoToWriteWhenFaxing; }
            set { m_TypeOfInfoToWriteWhenFaxing = value; }
        }

        private bool m_FaxUsingMSWord;
        public bool FaxUsingMSWord
        {
            get
            {
                // The stored flag is kept, but reads report false whenever Word is not detected.
                // Save serializes through this getter, so the file then records false as well.
                return (WordFunctions.IsWordInstalled && m_FaxUsingMSWord);
            }
            set
            {
                m_FaxUsingMSWord = value;
            }
        }

        /// Pagesize of 595 and 842 points correspond to paperformat A4
        public System.Drawing.Size FaxPageSize
        {
            get { return new System.Drawing.Size(595, 842); }
        }

        public PaperMargin FaxPageMargins
        {
            // Fixed, unsaved value with 72 on every side, independent of the letter PaperMargin
            // setting.
            get { return new PaperMargin(72, 72, 72, 72); }
        }

        private UsableEditors m_FaxEditor = UsableEditors.MSHTML;
        public UsableEditors FaxEditor
        {
            get
            {
                return m_FaxEditor;
            }
            set
            {
                // Assigning the current editor again raises no event.
                if (value != m_FaxEditor)
                {
                    m_FaxEditor = value;
                    OnFaxEditorChanged();
                }
            }
        }

        #endregion

        #region "EMail"

        private bool m_SendEmailsAsImage;
        public bool SendEmailsAsImage
        {
            get { return m_SendEmailsAsImage; }
            set { m_SendEmailsAsImage = value; }
        }

        private bool m_AddUnsubscribeMsg2Email;
        public bool AddUnsubscribeMsg2Email
        {
            get { return m_AddUnsubscribeMsg2Email; }
            set { m_AddUnsubscribeMsg2Email = value; }
        }

        // First-start defaults: one mail per MinTimeForOneMail, which the setters' check accepts.
        private long m_MaxEMailsSendInTime = 1;
        /// <summary>
        /// The two send-rate setters drop the value silently, with no exception, when the
        /// AdjustEmailSendTime feature is missing or the rate check fails. Read the property back,
        /// or call CanSetMaxEmailsSendInTime first, to learn whether the value was taken.
        /// </summary>
        public long MaxEMailsSendInTime
        {
            get { return m_MaxEMailsSendInTime; }
            set
            {
                if (AvailableFeatures.IsFeatureAvailable(Feature.AdjustEmailSendTime))
                {
                    // The check pairs the new count with the current EMailsSendTime, so the order
                    // of the two assignments matters. From count 1 and time 200, setting the count
                    // to 10 is refused (200 / 10 = 20, below 200). Setting the time to 2000 first
                    // and then the count to 10 gives 200 and passes.
                    if (CanSetMaxEmailsSendInTime(value))
                    {
                        m_MaxEMailsSendInTime = value;
                    }
                }
            }

        }

        private long m_EMailsSendTime = 200;
        public long EMailsSendTime
        {
            get { return m_EMailsSendTime; }
            set
            {
                if (AvailableFeatures.IsFeatureAvailable(Feature.AdjustEmailSendTime))
                {
                    // Checked against the current MaxEMailsSendInTime. For example, with a count
                    // of 5, a time of 1000 passes (1000 / 5 = 200), but 999 fails because integer
                    // division gives 199.
                    if (CanSetEMailSendTime(value))
                    {
                        m_EMailsSendTime = value;
                    }
                }
            }
        }

        private string m_EMailSignature;
        public string EMailSignature
        {
            get { return m_EMailSignature; }
            set { m_EMailSignature = value; }
        }

        private string m_EMailLegalInfo;
        public string EMailLegalInfo
        {
            get { return m_EMailLegalInfo; }
            set { m_EMailLegalInfo = value; }
        }

        private bool m_SendEMailLegalInfo;
        public bool SendEMailLegalInfo
        {
            get { return m_SendEMailLegalInfo; }
            set { m_SendEMailLegalInfo = value; }
        }

        private bool m_SendEMailSignature;
        public bool SendEMailSignature
        {
            get { return m_SendEMailSignature; }
            set { m_SendEMailSignature = value; }
        }

        private bool m_CheckIfMailBoxExistsBeforeSending;
        public bool CheckIfMailBoxExistsBeforeSending
        {
            get { return m_CheckIfMailBoxExistsBeforeSending; }
            set { m_CheckIfMailBoxExistsBeforeSending = value; }
        }

        /// <summary>
        /// The XmlIgnore below keeps this out of the file; the level is saved only as the int from
        /// ValidationLevelValue.
        /// </summary>
        private EMailValidationType m_ValidationLevel = EMailValidationType.RegulareExpression;
        [XmlIgnore()]
        public EMailValidationType ValidationLevel
        {
            get
            {
                // The stored level takes effect only when the EmailValidation feature is available
                // and mailbox checking is on. Otherwise every read yields RegulareExpression,
                // while the stored level stays untouched.
                if (AvailableFeatures.IsFeatureAvailable(Feature.EmailValidation) && this.CheckIfMailBoxExistsBeforeSending)
                {
                    return m_ValidationLevel;
                }
                else
                {
                    return EMailValidationType.RegulareExpression;
                }
            }
            set
            {
                // Without the feature, or when the value is null, the assignment is ignored and
                // the previous level stays.
                if (AvailableFeatures.IsFeatureAvailable(Feature.EmailValidation) && value != null)
                {
                    m_ValidationLevel = value;
                }
            }
        }

        public int ValidationLevelValue
        {
            // Reads go through ValidationLevel, so the saved number is the effective level. With
            // mailbox checking off, RegulareExpression's value is written even if another level
            // was stored, and that is what the next load restores.
            get { return ValidationLevel.Value; }
            set
            {
                // A number that maps to no validation type is ignored. GetValidationType runs
                // twice: once for the check and once for the assignment.
                if (AvailableFeatures.IsFeatureAvailable(Feature.EmailValidation) && EMailValidationType.GetValidationType(value) != null)
                {
                    this.ValidationLevel = EMailValidationType.GetValidationType(value);
                }
            }
        }

        private bool m_SendOneCopyToUserEmail;
        public bool SendOneCopyToUserEmail
        {
            get { return m_SendOneCopyToUserEmail; }
            set
            {
                // Fires SendOneCopyToUserEmailChanged only when the flag actually flips.
                if (m_SendOneCopyToUserEmail != value)
                {
                    m_SendOneCopyToUserEmail = value;
                    OnSendOneCopyToUserEmailChanged();
                }
            }
        }

        private bool m_SendToAlternativeEmailAddresses;
        public bool SendToAlternativeEmailAddresses
        {
            get { return m_SendToAlternativeEmailAddresses; }
            set
            {
                // Ignored when the UseAlternativeEmailAddresses feature is missing, including
                // while the file is loading; in that case the loaded object keeps false.
                if (AvailableFeatures.IsFeatureAvailable(Feature.UseAlternativeEmailAddresses))
                {
                    m_SendToAlternativeEmailAddresses = value;
                }
            }
        }

        private TypeOfInfoToWriteInLog m_TypeOfInfoToWriteWhenEmailing;
        public TypeOfInfoToWriteInLog TypeOfInfoToWriteWhenEmailing
        {
            get { return m_TypeOfInfoToWriteWhenEmailing; }
            set { m_TypeOfInfoToWriteWhenEmailing = value; }
        }

        private bool m_SendOneBCCMail;
        public bool SendOneBCCMail
        {
            get { return m_SendOneBCCMail; }
            set
            {
                // Fires SendOnBCCMailChanged only when the flag actually flips.
                if (value != m_SendOneBCCMail)
                {
                    m_SendOneBCCMail = value;
                    OnSendOnBCCMailChanged();
                }
            }
        }


        // A BCC batch needs at least one address, or SendOneBCCMail never gets through the list.
        private int m_MaxNumOfEmailsInBCC = 50;
        public int MaxNumOfEmailsInBCC
        {
            get { return m_MaxNumOfEmailsInBCC; }
            set { m_MaxNumOfEmailsInBCC = value; }
        }

        /// <summary>
        /// The three parameter collections are marked XmlIgnore; their contents reach the file
        /// through the matching string-array properties further down.
        /// </summary>
        private StringCollection m_HTMLEmailParameters = new StringCollection();
        [XmlIgnore()]
        public StringCollection HTMLEmailParameters
        {
            get
            {
                return m_HTMLEmailParameters;
            }
            set
            {
                // Keeps the caller's collection object itself, so the in-place normalising also
                // changes the caller's collection. Entries added later through the getter's Add
                // are stored as given. A null collection makes CheckParameters throw.
                m_HTMLEmailParameters = value;
                CheckParameters(m_HTMLEmailParameters);
            }
        }

        private StringCollection m_PictureEmailParameters = new StringCollection();
        [XmlIgnore()]
        public StringCollection PictureEmailParameters
        {
            get
            {
                return m_PictureEmailParameters;
            }
            set
            {
                // Same in-place normalising of the assigned collection as HTMLEmailParameters.
                m_PictureEmailParameters = value;
                CheckParameters(m_PictureEmailParameters);
            }
        }

        private StringCollection m_InvalidEmailParameters = new StringCollection();
        [XmlIgnore()]
        public StringCollection InvalidEmailParameters
        {
            get
            {
                return m_InvalidEmailParameters;
            }
            set
            {
                // Same in-place normalising of the assigned collection as HTMLEmailParameters.
                m_InvalidEmailParameters = value;
                CheckParameters(m_InvalidEmailParameters);
            }
        }

        public string[] ArrayHTMLEmailParameters
        {
            get
            {
                // Copies into a new array on every read, so changes to the returned array never
                // reach the collection. This array form is what XmlSerializer writes and reads
                // back.
                string[] result = new string[this.HTMLEmailParameters.Count];
                for (int i = 0; i < result.Length; i++)
                {
                    result[i] = this.HTMLEmailParameters[i];
                }

                return result;
            }

            set
            {
                // Replaces the collection with a fresh one and fills it from the array, so any
                // collection object obtained earlier from the getter is no longer the live one. A
                // null array makes AddRange throw.
                this.HTMLEmailParameters = new StringCollection();
                this.HTMLEmailParameters.AddRange(value);
            }
        }

        /// <summary>
        /// Same copy-out on read and replace-on-write as ArrayHTMLEmailParameters.
        /// </summary>
        public string[] ArrayPictureEmailParameters
        {
            get
            {
                string[] result = new string[this.PictureEmailParameters.Count];
                for (int i = 0; i < result.Length; i++)
                {
                    result[i] = this.PictureEmailParameters[i];
                }

                return result;
            }

            set
            {
                this.PictureEmailParameters = new StringCollection();
                this.PictureEmailParameters.AddRange(value);
            }
        }

        /// <summary>
        /// Same copy-out on read and replace-on-write as ArrayHTMLEmailParameters.
        /// </summary>
        public string[] ArrayInvalidEmailParameters
        {
            get
            {
                string[] result = new string[this.InvalidEmailParameters.Count];
                for (int i = 0; i < result.Length; i++)
                {
                    result[i] = this.InvalidEmailParameters[i];
                }

                return result;
            }

            set
            {
                this.InvalidEmailParameters = new StringCollection();
                this.InvalidEmailParameters.AddRange(value);
            }
        }

        

        private UsableEditors m_MailEditor = UsableEditors.MSHTML;
        public UsableEditors MailEditor
        {
            get
            {
                return m_MailEditor;
            }
            set
            {
                if (value != m_MailEditor)
                {
                    m_MailEditor = value;
                    OnMailEditorChanged();
                }
            }
        }

        #endregion

        #region "Letter"
        private string m_LetterSignature;
        public string LetterSignature
        {
            get { return m_LetterSignature; }
            set { m_LetterSignature = value; }
        }

        private string m_LetterLegalInfo;
        public string LetterLegalInfo
        {
            get { return m_LetterLegalInfo; }
            set { m_LetterLegalInfo = value; }
        }

        private string m_PrintHeader;
        public string PrintHeader
        {
            get { return m_PrintHeader; }
            set { m_PrintHeader = value; }
        }

        private string m_PrintFooter;
        public string PrintFooter
        {
            get { return m_PrintFooter; }
            set { m_PrintFooter = value; }
        }

        private bool m_UsePrintHeader;
        public bool UsePrintHeader
        {
            get { return m_UsePrintHeader; }
            set { m_UsePrintHeader = value; }
        }

        private bool m_UsePrintFooter;
        public bool UsePrintFooter
        {
            get { return m_UsePrintFooter; }
            set { m_UsePrintFooter = value; }
        }

        /// <summary>
        /// Starts empty so that the first read resolves the system default printer.
        /// </summary>
        private string m_STDPrinter = "";
        public string STDPrinter
        {
            get
            {
                //if no printer is set, use the system's default printer
                if (m_STDPrinter == "")
                {
                    // The assignment inside the return caches the default printer name. Later
                    // reads return it without asking again, even if the system default changes.
                    return m_STDPrinter = PrintInformation.GetDefaultPrinter();
                }
                else
                {
                    return m_STDPrinter;
                }
            }
            set
            {
                // since while loading the module, setting this property can overwrite the preferences already set in landaniapreferences XML cache, hence check
                if (!m_IsLoaded && PrintInformation.DoesPrinterExist(value))
                {
                    // Before loading completes, a printer that is not installed is dropped and the
                    // field keeps its previous value, usually empty, so reads fall back to the
                    // system default.
                    m_STDPrinter = value;
                    UpdatePrintPaperAndMargin();
                }
                else if (m_IsLoaded)
                {
                    // Once loaded, any name is accepted, even one that does not exist.
                    // UpdatePrintPaperAndMargin then finds it missing and resets the paper to A4
                    // with margins of 25.
                    m_STDPrinter = value;
                    UpdatePrintPaperAndMargin();
                }

            }

        }

        private bool m_SendLetterSignature;
        public bool SendLetterSignature
        {
            get { return m_SendLetterSignature; }
            set { m_SendLetterSignature = value; }
        }

        private bool m_SendLetterLegalInfo;
        public bool SendLetterLegalInfo
        {
            get { return m_SendLetterLegalInfo; }
            set { m_SendLetterLegalInfo = value; }
        }

        private bool m_OnlyPrintWhenAddressAvailable;
        public bool OnlyPrintWhenAddressAvailable
        {
            get { return m_OnlyPrintWhenAddressAvailable; }
            set { m_OnlyPrintWhenAddressAvailable = value; }
        }

        /// <summary>
        /// Defaults to A4 with the same 595 x 842 points used for faxing.
        /// </summary>
        private PrintPaperSize m_PrintPaperSize = new PrintPaperSize("A4", 595, 842);
        public PrintPaperSize PrintPaperSize
        {
            get { return m_PrintPaperSize; }
            set
            {
                // Null is ignored and raises no event. Any other value raises
                // PrintPaperSizeChanged, even when it equals the current size.
                if (!(value == null))
                {
                    m_PrintPaperSize = value;
                    OnPrintPaperSizeChanged();
                }
            }
        }

        private PaperMargin m_PaperMargin = new PaperMargin(25, 25, 25, 25);
        public PaperMargin PaperMargin
        {
            get { return m_PaperMargin; }
            set
            {
                // There is no null check and no equality check, so every assignment, null
                // included, raises PaperMarginChanged.
                m_PaperMargin = value;
                OnPaperMarginChanged();
            }
        }

        private UsableEditors m_LetterEditor = UsableEditors.MSHTML;
        public UsableEditors LetterEditor
        {
            get
            {
                return m_LetterEditor;
            }
            set
            {
                if (value != m_LetterEditor)
                {
                    m_LetterEditor = value;
                    // Runs before LetterEditorChanged fires, so its handlers already see the paper
                    // for the new editor. PrintPaperSizeChanged, and for MSPublisher or a missing
                    // printer also PaperMarginChanged, fire first.
                    UpdatePrintPaperAndMargin();
                    OnLetterEditorChanged();
                }
            }
        }

        /// <summary>
        /// Derives paper size and margins from the current printer and letter editor. It reads
        /// STDPrinter through the getter, so an empty name means the system default. A missing
        /// printer resets both to A4 with 25 on each side. MSHTML takes only the printer's default
        /// paper size and keeps the margins. MSPublisher takes both size and margins, and any other
        /// editor leaves both alone. Every change goes through the property setters and raises
        /// their events.
        /// </summary>
        private void UpdatePrintPaperAndMargin()
        {
            //if the printer doesn't exist -> use A4 with default margins
            if (!PrintInformation.DoesPrinterExist(this.STDPrinter))
            {
                this.PrintPaperSize = new PrintPaperSize("A4", 595, 842);
                this.PaperMargin = new PaperMargin(25, 25, 25, 25);
            }
            else if (m_LetterEditor == UsableEditors.MSHTML)
            {
                // A new PrinterSettings starts on the system default printer; setting PrinterName
                // switches it so DefaultPageSettings describes the chosen printer.
                System.Drawing.Printing.PrinterSettings prtSettings = new System.Drawing.Printing.PrinterSettings();
                prtSettings.PrinterName = this.STDPrinter;
                this.PrintPaperSize = new PrintPaperSize(prtSettings.DefaultPageSettings.PaperSize);
            }
            else if (m_LetterEditor == UsableEditors.MSPublisher)
            {
                System.Drawing.Printing.PrinterSettings prtSettings = new System.Drawing.Printing.PrinterSettings();
                prtSettings.PrinterName = this.STDPrinter;
                this.PrintPaperSize = new PrintPaperSize(prtSettings.DefaultPageSettings.PaperSize);
                this.PaperMargin = new PaperMargin(prtSettings.DefaultPageSettings.Margins);
            }
        }

        #endregion
        #region "Analyse Respond Data"

        /// <summary>
        /// The field and property names differ. XmlSerializer names the element after the property,
        /// TypeOfInfoToWriteWhenAnalyzing.
        /// </summary>
        private TypeOfInfoToWriteInLog m_TypeOfInfoToWrite;
        public TypeOfInfoToWriteInLog TypeOfInfoToWriteWhenAnalyzing
        {
            get { return m_TypeOfInfoToWrite; }
            set { m_TypeOfInfoToWrite = value; }
        }

        #endregion
        #region "Send fax when mail fails"

        private bool m_SendFaxWhenMailFails;
        public bool SendFaxWhenMailFails
        {
            get { return m_SendFaxWhenMailFails; }
            set { m_SendFaxWhenMailFails = value; }
        }

        #endregion
        #region "TestMailing"

        private EMailValidationType m_TestMailingValidationLevel = EMailValidationType.RegulareExpression;
        [XmlIgnore()]
        public EMailValidationType TestMailingValidationLevel
        {
            // Unlike ValidationLevel, there is no feature or mailbox-check condition: the test
            // level is stored and returned exactly as set.
            get { return m_TestMailingValidationLevel; }
            set { m_TestMailingValidationLevel = value; }
        }

        public int TestEmailValidationLevelValue
        {
            get { return TestMailingValidationLevel.Value; }
            set
            {
                // Only numbers that map to a validation type are applied; any other number leaves
                // the current test level unchanged.
                if (EMailValidationType.GetValidationType(value) != null)
                {
                    this.TestMailingValidationLevel = EMailValidationType.GetValidationType(value);
                }
            }
        }

        #endregion
        #region "Various Parameter Handling"
        private bool m_AppendSpaceAfterInsertingField;
        public bool AppendSpaceAfterInsertingField
        {
            get { return m_AppendSpaceAfterInsertingField; }
            set { m_AppendSpaceAfterInsertingField = value; }
        }

        #endregion
        #region "Data Handling Options"
        private bool m_SuppressCountry;
        public bool SuppressCountry
        {
            get { return m_SuppressCountry; }
            set { m_SuppressCountry = value; }
        }

        #endregion
        #region "General Skip Parameter"
        private bool m_GENCanModifyEmailInDataSource;

        private string m_GENParameterToAddAfterInvalidEmail;
        public string GENParameterToAddAfterInvalidEmail
        {
            get
            {
                // Corrects itself on read. A stored parameter that is no longer in
                // InvalidEmailParameters is replaced by the first entry, or by an empty string
                // when the list is empty, and the replacement is kept. For example, a list of
                // "bounced" and "invalid" with "old" stored yields "bounced". Contains is
                // case-sensitive, so "Bounced" does not match "bounced".
                if (!this.InvalidEmailParameters.Contains(m_GENParameterToAddAfterInvalidEmail))
                {
                    if (this.InvalidEmailParameters.Count > 0)
                    {
                        m_GENParameterToAddAfterInvalidEmail = this.InvalidEmailParameters[0];
                    }
                    else
                    {
                        m_GENParameterToAddAfterInvalidEmail = string.Empty;
                    }
                }

                return m_GENParameterToAddAfterInvalidEmail;
            }

            set
            {
                // Stores any value unchecked. The correction happens only on the next read, which
                // Save performs too, so the file holds the corrected value.
                m_GENParameterToAddAfterInvalidEmail = value;
            }
        }

        private bool m_EnableGeneralSkipParameter;
        public bool EnableGeneralSkipParameter
        {
            get { return m_EnableGeneralSkipParameter; }
            set { m_EnableGeneralSkipParameter = value; }
        }
        private string m_GeneralEmailSkipParameter;
        public string GeneralEmailSkipParameter
        {
            get { return m_GeneralEmailSkipParameter; }
            set { m_GeneralEmailSkipParameter = value; }
        }

        #endregion
        #region "Company Logo"

        /// <summary>
        /// Created up front so that CompanyLogo is not null on a fresh object; the setter still
        /// stores whatever it is given.
        /// </summary>
        private CompanyLogo m_CompanyLogo = new CompanyLogo();
        /// <summary>
        /// This class contains informations about the CompanyLogo
        /// </summary>
        public CompanyLogo CompanyLogo
        {
            get { return m_CompanyLogo; }
            set { m_CompanyLogo = value; }
        }

        #endregion
        #region "Custom Banner"
        private CustomBanner m_CustomBanner = new CustomBanner();
        /// <summary>
        /// This class contains informations about the CustomBanner
        /// </summary>
        public CustomBanner CustomBanner
        {
            get { return m_CustomBanner; }
            set { m_CustomBanner = value; }
        }

        #endregion
        #region "TOA Lorlelio, suppress C-TITLE"

        private bool m_ConvertLorlelioTermsOfAddresses;
        public bool ConvertLorlelioTermsOfAddresses
        {
            get { return m_ConvertLorlelioTermsOfAddresses; }
            set { m_ConvertLorlelioTermsOfAddresses = value; }
        }

        private TermsOfAddressConversion m_TOAConversion1;
        public TermsOfAddressConversion TOAConversion1
        {
            get { return m_TOAConversion1; }
            set { m_TOAConversion1 = value; }
        }

        private TermsOfAddressConversion m_TOAConversion2;
        public TermsOfAddressConversion TOAConversion2
        {
            get { return m_TOAConversion2; }
            set { m_TOAConversion2 = value; }
        }


        private bool m_SuppressCTitleOnEmptyCEOName;
        public bool SuppressCTitleOnEmptyCEOName
        {
            get { return m_SuppressCTitleOnEmptyCEOName; }
            set { m_SuppressCTitleOnEmptyCEOName = value; }
        }
        private bool m_SuppressCTitleOnEmptyContactName;
        public bool SuppressCTitleOnEmptyContactName
        {
            get { return m_SuppressCTitleOnEmptyContactName; }
            set { m_SuppressCTitleOnEmptyContactName = value; }
        }

        #endregion
        #region "WSO"

        private bool m_WSORunForLorlelio;
        /// <summary>
        /// XmlIgnore keeps this out of the file. Reload copies every writable property from a
        /// freshly deserialized object, so a Reload sets this back to false.
        /// </summary>
        [XmlIgnore()]
        public bool WSORunForLorlelio
        {
            get { return m_WSORunForLorlelio; }
            set { m_WSORunForLorlelio = value; }
        }

        private string m_WSOPathOfBanners;
        public string WSOPathOfBanners
        {
            get { return m_WSOPathOfBanners; }
            set
            {
                // Only an existing directory is accepted; otherwise the previous value stays. This
                // also applies during loading, so a saved folder that is missing at startup is not
                // restored.
                if (Directory.Exists(value))
                {
                    m_WSOPathOfBanners = value;
                }

            }
        }

        private string m_WSODefaultBannerToUse;
        public string WSODefaultBannerToUse
        {
            get { return m_WSODefaultBannerToUse; }
            set
            {
                // Only an existing file is accepted, under the same rule as WSOPathOfBanners,
                // including during loading.
                if (File.Exists(value))
                {
                    m_WSODefaultBannerToUse = value;
                }
            }
        }

        #endregion
        #region "RunInDemoModeProperty"
        private bool m_RunInDemoMode;
        /// <summary>
        /// Never saved, and set back to false by Reload for the same reason as WSORunForLorlelio.
        /// </summary>
        [XmlIgnore()]
        public bool RunInDemoMode
        {
            get { return m_RunInDemoMode; }
            set { m_RunInDemoMode = value; }
        }

        #endregion
        #region "Bounced E-Mail Handler"

        private bool m_BEHCanModifyEmailInDataSource;
        public bool BEHCanModifyEmailInDataSource
        {
            get { return m_BEHCanModifyEmailInDataSource; }
            set { m_BEHCanModifyEmailInDataSource = value; }
        }

        private string m_BEHParameterToAddAfterInvalidEmail;
        public string BEHParameterToAddAfterInvalidEmail
        {
            get
            {
                // Uses the same fallback as GENParameterToAddAfterInvalidEmail, drawing on the
                // same InvalidEmailParameters list but keeping a separate stored choice.
                if (!this.InvalidEmailParameters.Contains(m_BEHParameterToAddAfterInvalidEmail))
                {
                    if (this.InvalidEmailParameters.Count > 0)
                    {
                        m_BEHParameterToAddAfterInvalidEmail = this.InvalidEmailParameters[0];
                    }
                    else
                    {
                        m_BEHParameterToAddAfterInvalidEmail = string.Empty;
                    }
                }
                return m_BEHParameterToAddAfterInvalidEmail;
            }

            set
            {
                m_BEHParameterToAddAfterInvalidEmail = value;
            }
        }

        private OperationOnFoundEmails m_OperationOnBouncedEmails = OperationOnFoundEmails.DoNothing;
        public OperationOnFoundEmails OperationOnBouncedEmails
        {
            get { return m_OperationOnBouncedEmails; }
            set { m_OperationOnBouncedEmails = value; }
        }

        private bool m_StartOptimalSendingAfterBEH;
        public bool StartOptimalSendingAfterBEH
        {
            get { return m_StartOptimalSendingAfterBEH; }
            set
            {
                m_StartOptimalSendingAfterBEH = value;
            }
        }

        private bool m_FaxAfterBEH;
        public bool FaxAfterBEH
        {
            get { return m_FaxAfterBEH; }
            set
            {
                m_FaxAfterBEH = value;
            }
        }

        private bool m_PrinterAfterBEH;
        public bool PrinterAfterBEH
        {
            get { return m_PrinterAfterBEH; }
            set
            {
                m_PrinterAfterBEH = value;
            }
        }
        #endregion

        #region "MainWindow"

        /// <summary>
        /// The window sits at the origin, 1024 x 768, in the normal state, until the file supplies
        /// saved bounds.
        /// </summary>
        private strMainWindowSettings m_MainWindowSettings = new strMainWindowSettings(new System.Drawing.Rectangle(0, 0, 1024, 768), System.Windows.Forms.FormWindowState.Normal);
        public strMainWindowSettings MainWindowSettings
        {
            get { return m_MainWindowSettings; }
            set { m_MainWindowSettings = value; }
        }

        #endregion

        #region "Print Recipients"

        private bool m_PRShowColumnBorders;
        public bool PRShowColumnBorders
        {
            get { return m_PRShowColumnBorders; }
            set { m_PRShowColumnBorders = value; }
        }

        private bool m_PRShowRowBorders;
        public bool PRShowRowBorders
        {
            get { return m_PRShowRowBorders; }
            set { m_PRShowRowBorders = value; }
        }

        /// <summary>
        /// Being bytes, the border sizes range from 0 to 255.
        /// </summary>
        private byte m_PRColumnBorderSize;
        public byte PRColumnBorderSize
        {
            get { return m_PRColumnBorderSize; }
            set { m_PRColumnBorderSize = value; }
        }

        private byte m_PRRowBorderSize;
        public byte PRRowBorderSize
        {
            get { return m_PRRowBorderSize; }
            set { m_PRRowBorderSize = value; }
        }

        private bool m_PRScaleColumnWidth;
        public bool PRScaleColumnWidth
        {
            get { return m_PRScaleColumnWidth; }
            set { m_PRScaleColumnWidth = value; }
        }

        private int m_PRRecipients2PrintIndex;
        public int PRRecipients2PrintIndex
        {
            get { return m_PRRecipients2PrintIndex; }
            set { m_PRRecipients2PrintIndex = value; }
        }

        private string m_PRSelectedPrinter;
        public string PRSelectedPrinter
        {
            get { return m_PRSelectedPrinter; }
            set { m_PRSelectedPrinter = value; }
        }

        #endregion
        /// <summary>
        /// The lowest allowed milliseconds per mail in the send-rate check. A value of -1 or below
        /// would make CheckTimeForOneMail accept any pair of positive numbers. As a private field
        /// it is never read from or written to the file.
        /// </summary>
        private int MinTimeForOneMail = 200;

        /// <summary>
        /// False on any freshly constructed object, and so throughout XmlSerializer's property
        /// assignments. LoadLandaniaPreferences, DeepCopy and the end of Reload set it to true.
        /// Only the STDPrinter setter reads it, and as a private field it is never serialized.
        /// </summary>
        private bool m_IsLoaded;

        /// <summary>
        /// Converts every parameter of the collection to trimmed lower case
        /// </summary>
        private void CheckParameters(StringCollection parameters)
        {
            // Rewrites each entry in place; the loop direction does not affect the result. Entries
            // that become equal after normalising, such as "Name" and " name", are both kept. A
            // null entry makes ToLower throw.
            for (int i = parameters.Count - 1; i >= 0; i--)
            {
                parameters[i] = parameters[i].ToLower().Trim();
            }
        }

        private void OnSendOnBCCMailChanged()
        {
            if (m_SendOnBCCMailChanged != null)
            {
                m_SendOnBCCMailChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// This method serializes the current LandaniaPreferences object and stores it under the LANDANIA_USER_FOLDER location
        /// </summary>
        public void Save()
        {
            // Any failure, from creating the folder to serializing, is caught and dropped here, so
            // the caller never learns that a save failed.
            TextWriter writer = null;
            try
            {
                // Creates the folder, including any missing parents, before opening the writer;
                // StreamWriter cannot create directories itself.
                FileInfo fileInfo = new FileInfo(Path);
                DirectoryInfo dirInfo = new DirectoryInfo(fileInfo.DirectoryName);
                if (!dirInfo.Exists)
                {
                    Directory.CreateDirectory(fileInfo.DirectoryName);
                }

                writer = new StreamWriter(Path, false);
                // Serialization reads every saved property through its getter. Getters that
                // resolve or correct values therefore decide what is written: STDPrinter, STDFax,
                // FaxUsingMSWord, ValidationLevelValue and the two parameter-choice getters.
                XmlSerializer sr = new XmlSerializer(typeof(LandaniaPreferences));
                sr.Serialize(writer, this);
            }
            catch (Exception)
            {
                // swallow the exception
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }

        /// <summary>
        ///	Returns a clone of this LandaniaPreferences Object in a new allocated space in memory. Thus this is a deep Clone. 
        /// </summary>
        public LandaniaPreferences DeepCopy()
        {
            // Round-trips this object through XML in memory, so the copy holds only what Save
            // would write. XmlIgnore-only values such as RunInDemoMode fall back to their
            // defaults, and event subscribers are not carried over. Exceptions are not caught
            // here.
            MemoryStream m = new MemoryStream();
            // Discarded once Deserialize returns the real copy.
            LandaniaPreferences newOpPrefs = new LandaniaPreferences();
            try
            {
                XmlSerializer sr = new XmlSerializer(typeof(LandaniaPreferences));
                sr.Serialize(m, this);
                m.Position = 0;
                newOpPrefs = (LandaniaPreferences)sr.Deserialize(m);
                // Marks the copy as loaded, so later STDPrinter assignments on it accept any name,
                // as on Instance.
                newOpPrefs.m_IsLoaded = true;
            }
            finally
            {
                if (m != null)
                {
                    m.Close();
                }
            }

            return newOpPrefs;
        }

        /// <summary>
        ///	Restores the value of the Landaniapreferences Object. 
        /// </summary>
        /// <param name="pref">
        ///	Landaniapreferences Object, which should be written in members of this Landaniapreferences object.
        /// </param>
        public void Restore(LandaniaPreferences pref)
        {
            // Copies every public writable property of pref onto this object through the normal
            // setters, so feature checks, range checks and change events all apply. Values that
            // pref reports through correcting getters arrive in their corrected form. After
            // DeepCopy, this returns the object to the copied state only as far as the setters
            // allow. A null pref throws.
            LandaniaPreferences newLandaniaPrefs = pref;
            PropertyInfo[] props = newLandaniaPrefs.GetType().GetProperties();
            PropertyInfo newProp;
            foreach (PropertyInfo prop in props)
            {
                if (prop.CanWrite)
                {
                    newProp = this.GetType().GetProperty(prop.Name);
                    newProp.SetValue(this, prop.GetValue(newLandaniaPrefs, null), null);
                }
            }
        }

        /// <summary>
        ///	Restores the value of the Landaniapreferences Object from the last saved config file. 
        /// </summary>
        public void Reload()
        {
            // Reads the file into a separate object and copies its writable properties onto this
            // instance. Existing references to this object and its event subscriptions stay valid,
            // and setters that detect a change raise their events. When the file is missing, no
            // property changes.
            TextReader tr = null;
            try
            {
                if (File.Exists(Path))
                {
                    XmlSerializer sr = new XmlSerializer(typeof(LandaniaPreferences));
                    tr = new StreamReader(Path);
                    LandaniaPreferences newLandaniaPrefs = (LandaniaPreferences)sr.Deserialize(tr);

                    // Cleared before copying, so the STDPrinter setter applies the same
                    // installed-printer check as during the first load.
                    this.m_IsLoaded = false;

                    PropertyInfo[] propsInfo = newLandaniaPrefs.GetType().GetProperties();
                    PropertyInfo newProp;
                    foreach (PropertyInfo prop in propsInfo)
                    {
                        if (prop.CanWrite)
                        {
                            newProp = GetType().GetProperty(prop.Name);
                            newProp.SetValue(this, prop.GetValue(newLandaniaPrefs, null), null);
                        }
                    }
                }
            }
            finally
            {
                if (tr != null)
                {
                    tr.Close();
                }
                // Runs even when the file is missing or the read fails. Unlike
                // LoadLandaniaPreferences, Reload lets exceptions reach the caller.
                this.m_IsLoaded = true;
                OnLoaded();
            }
        }

        /// <summary>
        ///	Creates a Landaniapreferences.Instance object from saved Config file initialized 
        /// </summary>
        private static LandaniaPreferences LoadLandaniaPreferences()
        {
            TextReader tr = null;
            // The default object returned when the file is missing or cannot be read; a later Save
            // then overwrites the unreadable file with these defaults.
            LandaniaPreferences newLandaniaPrefs = new LandaniaPreferences();
            try
            {
                if (File.Exists(Path))
                {
                    XmlSerializer sr = new XmlSerializer(typeof(LandaniaPreferences));
                    tr = new StreamReader(Path);
                    // The variable is replaced only after Deserialize returns, so a file that
                    // fails midway still yields the default object. The deserialized object was
                    // itself filled while its m_IsLoaded was false.
                    newLandaniaPrefs = (LandaniaPreferences)sr.Deserialize(tr);
                }
            }
            catch (Exception)
            {
                // swallow the exception
            }
            finally
            {
                if (tr != null)
                {
                    tr.Close();
                }
            }

            // Set only after deserialization has finished, so STDPrinter filtered printer names
            // while the file was applied and accepts any name from now on.
            newLandaniaPrefs.m_IsLoaded = true;
            newLandaniaPrefs.OnLoaded();

            return newLandaniaPrefs;
        }

        /// <summary>
        /// Method will be executed after the the LandaniaPreferences.Instance Object has been initialized
        /// </summary>
        private void OnLoaded()
        {
        }

        /// <summary>
        ///	Checks if the given parameter (time is in ms) is in the range of the minimum and maximum possible value
        /// </summary>
        /// <returns>
        ///	Returns True if sending the defined amount of emails is possible within the defined timespan
        /// </returns>
        public bool CanSetEMailSendTime(long emailSendtime)
        {
            // Pairs the proposed time with the current count. The setter repeats this same check,
            // so calling it first only tells whether an assignment would stick; the feature check
            // is not part of it.
            return CheckTimeForOneMail(m_MaxEMailsSendInTime, emailSendtime);
        }

        /// <summary>
        ///	Checks if the given parameter (Count of Emails in the defined Timespan should be send) is in the range of the minimum and maximum possible value
        /// </summary>
        /// <returns>
        ///	Returns True if sending the defined amount of emails is possible within the defined timespan
        /// </returns>
        public bool CanSetMaxEmailsSendInTime(long maxEmailsSendInTime)
        {
            // Pairs the proposed count with the current send time, mirroring CanSetEMailSendTime.
            return CheckTimeForOneMail(maxEmailsSendInTime, m_EMailsSendTime);
        }

        /// <summary>
        /// Checks if sending mails with MaxEMailsSendInTime and EmailsSendTime is possible
        /// </summary>
        private bool CheckTimeForOneMail(long mailsSendInTime, long mailsSendTime)
        {
            // Check min and max time
            if (mailsSendInTime < 1)
            {
                return false;
            }

            if (mailsSendTime < 1)
            {
                return false;
            }

            // Integer division truncates the time per mail: 1000 ms for 6 mails gives 166, below
            // the default 200, and fails, while 1200 for 6 gives 200 and passes. The earlier
            // checks against values below 1 keep the divisor from being zero.
            return (MinTimeForOneMail <= -1) || (MinTimeForOneMail <= (mailsSendTime / mailsSendInTime));
        }

        private void OnSendOneCopyToUserEmailChanged()
        {
            if (m_SendOneCopyToUserEmailChanged != null)
            {
                m_SendOneCopyToUserEmailChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Raises the <see cref="PaperMarginChanged">PaperMarginChanged</see> event
        /// </summary>
        public void OnPaperMarginChanged()
        {
            // Public, so other code can raise PaperMarginChanged without assigning a margin.
            if (m_PaperMarginChanged != null)
            {
                m_PaperMarginChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Raises the <see cref="PrintPaperSizeChanged">PrintPaperSize</see> event
        /// </summary>
        public void OnPrintPaperSizeChanged()
        {
            if (m_PrintPaperSizeChanged != null)
            {
                m_PrintPaperSizeChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// raises fax changed event
        /// </summary>
        public void OnFaxChanged()
        {
            if (m_FaxChanged != null)
            {
                m_FaxChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// raises mail editor changed event
        /// </summary>
        public void OnMailEditorChanged()
        {
            if (m_MailEditorChanged != null)
            {
                m_MailEditorChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// raised fax editor changed event
        /// </summary>
        public void OnFaxEditorChanged()
        {
            if (m_FaxEditorChanged != null)
            {
                m_FaxEditorChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// raises letter editor changed event
        /// </summary>
        public void OnLetterEditorChanged()
        {
            if (m_LetterEditorChanged != null)
            {
                m_LetterEditorChanged(this, new EventArgs());
            }
        }

        public void Dispose()
        {
            // Disposing only persists the settings. Save drops its own errors, so Dispose never
            // reports a failed write, and nothing is released, so the object stays usable
            // afterwards.
            Save();
            
        }
    }
}
