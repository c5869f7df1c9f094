using System;
using System.Text.RegularExpressions;

using LandaNia.Data;

namespace LandaNia.Logic
{
	public class DocumentParser
	{
		private static String BEGIN_USERDEFINED_INFO = "[";
		private static String END_USERDEFINED_INFO = "]";
		private static String COMPANYFIELDS_PREFIX = "company";
		private static String USERFIELDS_PREFIX = "recipient";
		private static String DOCUMENTFIELDS_PREFIX = "document";
		private static String SEPERATOR = ": ";
		private static FieldCollection m_ExistingFields = null;
		[ThreadStatic] private static Object newFieldValue;

		#region public methods
		/// <summary>
		/// Inserts user-related, customer-related and for an newsletter
		/// necessary (addresslist-entry-related) information. This methods does not work with
		/// calendars
		/// 
		/// document fields will not be considered, so if the documents text contains
		/// document field fields ([document: XXX]), they will be kept and not replaced!
		/// </summary>
		/// <param name="document">document db entry</param>
		/// <param name="recipient">recipients db entry</param>
		/// <param name="adjustedDocument">document text</param>
		/// <returns>document text with inserted information</returns>
		public static String ParseDocument(SendableDocument document, Customer recipient, String adjustedDocument)
		{
			String[] xtraTexts = new String[0];
			return ParseDocument(document, recipient, adjustedDocument, ref xtraTexts);
		}

		/// <summary>
		/// Inserts user-related, customer-related and for an newsletter
		/// necessary (addresslist-entry-related) information. This methods does not work with
		/// calendars
		/// 
		/// document fields will not be considered, so if the documents text contains
		/// document field fields ([document: XXX]), they will be kept and not replaced!
		/// </summary>
		/// <param name="document">document db entry</param>
		/// <param name="recipient">recipients db entry</param>
		/// <param name="adjustedDocument">document text</param>
		/// <param name="xtraTexts2Parse">subject, recipient adress, etc.</param>
		/// <returns>document text with inserted information</returns>
		public static String ParseDocument(SendableDocument document, Customer recipient, String adjustedDocument, ref String[] xtraTexts2Parse)
		{
			// parse fields in the body of the email...
			String templText = adjustedDocument.Replace("\r\n", " ");
			// Document fields are resolved by the document itself first; whatever is left of them
			// is deleted at the end of ParseString.
			templText = ParseString(document, recipient, document.ParseDocumentFieldsInHTMLBody(templText));

			// ...and in the seperately seined texts.
			for (int i = 0; i < xtraTexts2Parse.Length; ++i)
			{
				// Each extra text, such as the subject or recipient address, is parsed in place
				// and the results are written back through the ref array, so the caller's array
				// holds them afterwards.
				xtraTexts2Parse[i] = DocumentParser.ParseString(document, recipient, xtraTexts2Parse[i]);
			}
			return templText;
		}

		public static String ParseString(SendableDocument document, Customer recipient, String str2Parse)
		{
			if (str2Parse == null)
				return str2Parse;
			Account senderAccount = document.Sender;

			// Drops the recipient's Country placeholder when it names the sender's own country,
			// matched by full name, three-letter ISO code or any listed other name.
			if (LandaniaPreferences.Instance.SuppressCountry)
			{
				Country country = Countries.Instance[document.Sender.CompanyCountry];
				if (country != null && recipient.Country != null)
				{
					if ( (country.FullName.Equals(recipient.Country))
						|| (country.ThreeLetterIsoSTD.Equals(recipient.Country))
						|| (Array.IndexOf(country.OtherNames, recipient.Country) >= 0) 
						 )
					{
						str2Parse = DocumentParser.ParseUserFieldInHTMLText(str2Parse, "Country", "");
					}
				}
			}

			if (recipient is LorlelioCustomer)
			{
				// Placeholders are built from the field titles, so a missing field gives an empty
				// title here.
				String contactTitle = recipient.Fields["ContactTitle"] != null ? recipient.Fields["ContactTitle"].Title : "";
				String contact = recipient.Fields["Contact"] != null ? recipient.Fields["Contact"].Title : ""; 
				String ceoTitle = recipient.Fields["CeoTitle"] != null ? recipient.Fields["CeoTitle"].Title : "";
				String ceo = recipient.Fields["Ceo"] != null ? recipient.Fields["Ceo"].Title : "";

				if (LandaniaPreferences.Instance.SuppressCTitleOnEmptyCEOName)
				{
					if (((LorlelioCustomer)recipient).Ceo == null || ((LorlelioCustomer)recipient).Ceo == "")
					{
						// Removes the title placeholder together with the name placeholder that
						// follows it, allowing HTML tags and one or two whitespace characters
						// between them. This must run before the recipient fields are replaced,
						// because after that the placeholders are gone.
						String pattern = CreatePattern(DocumentParser.USERFIELDS_PREFIX, ceoTitle)
							+ @"(<.*?>)*(\s){1,2}(<.*?>)*"
							+ CreatePattern(DocumentParser.USERFIELDS_PREFIX, ceo);
						str2Parse = ParseFieldInHTMLText(pattern, str2Parse, "");
					}
				}

				if (LandaniaPreferences.Instance.SuppressCTitleOnEmptyContactName)
				{
					if (((LorlelioCustomer)recipient).Contact == null || ((LorlelioCustomer)recipient).Contact == "")
					{
						String pattern = CreatePattern(DocumentParser.USERFIELDS_PREFIX, contactTitle)
							+ @"(<.*?>)*(\s){1,2}(<.*?>)*"
							+ CreatePattern(DocumentParser.USERFIELDS_PREFIX, contact);
						str2Parse = ParseFieldInHTMLText(pattern, str2Parse, "");
					}
				}
			}

			// recipent fields
			if (AvailableFeatures.IsFeatureAvailable(Feature.InsertRecepientFields))
			{
				// Only runs when the InsertRecepientFields feature is available; otherwise
				// recipient placeholders survive only until the removal step below deletes them.
				foreach (String key in recipient.Fields.AllFieldNames)
				{
					Field field = recipient.Fields[key];
					if (field != null)
					{
						// For the "Mail" field the value is taken from recipient.Mail, not from
						// the field's stored value.
						if (key.Equals("Mail"))
							str2Parse = DocumentParser.ParseUserFieldInHTMLText(str2Parse, field.Title, recipient.Mail);
						else
							str2Parse = DocumentParser.ParseUserFieldInHTMLText(str2Parse, field.Title, field.Value);
					}
				}
			}

			// account fields (company name, postcode, etc.)
			foreach (String key in senderAccount.Fields.AllFieldNames)
			{
				Field field = senderAccount.Fields[key];
				if (field != null)
				{
					str2Parse = DocumentParser.ParseCompanyFieldInHTMLText(str2Parse, field.Title, field.Value);
				}
			}

			// ok, so delete all the [company:], [recipient:], [document:] fields...
			str2Parse = DocumentParser.ParseFieldInHTMLText(DocumentParser.COMPANYFIELDS_PREFIX, str2Parse, "", "");
			str2Parse = DocumentParser.ParseFieldInHTMLText(DocumentParser.USERFIELDS_PREFIX, str2Parse, "", "");
			str2Parse = DocumentParser.ParseFieldInHTMLText(DocumentParser.DOCUMENTFIELDS_PREFIX, str2Parse, "", "");

			return str2Parse;
		}

		/// <summary>
		/// Adds additional html code to document body:
		///   - IxsaRex logo
		///   - unsubscribe message
		/// </summary>
		/// <param name="document">document db entry</param>
		/// <param name="recipient">recipients db entry</param>
		/// <param name="adjustedDocument">document text</param>
		/// <returns>html code that was necessary before the html-end-tag</returns>
		public static String AddAditionalHTML(SendableDocument document, Customer recipient, String adjustedDocument)
		{
			String imgURL				= ResLocator.GetPathSmallIxsaRexLogo();		// -> path of IxsaRex-logo.

			// templText is the email's body
			String templText			= adjustedDocument.Replace("\r\n", " ");

			// this is needed for the unsubscribe-mail and the IxsaRex-logo
			templText = DocumentParser.InsertBeforeEndBody(templText, "<br>");

			// (1) message to newsletter recipients that they can write an email to unsubscribe
			if (document is Mail && LandaniaPreferences.Instance.AddUnsubscribeMsg2Email)	// -> newsletter-message.
			{
				String msgNLFilter	= "<br><center><span style=\"font-size:10\">";
				String msgNLContent = ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_UnsubscribeMsg");
				String msgNLLink	= "<a href=\"mailto:"
									+ ((Mail)document).EmailAccount.FromAddress
									+ "?SUBJECT="
									+ OutlookUnsubscribeMsgSearcher.EmailUnsubscribeSubject
									+ "\">";
				// The resource string takes {0} as the opening mailto anchor and {1} as its
				// closing tag.
				String messageNL	= msgNLFilter + String.Format(msgNLContent, msgNLLink,"</a>&nbsp;") + "</span></center>"; // -> build the unsubscribe-message
				templText			= DocumentParser.InsertBeforeEndBody(templText, messageNL); // -> add the unsubscribe-message to html-body						
						
			}

			// (2) IxsaRex logo (in smaller form) behind each email.
			if (!Registration.CurrentRegistration.IsRegistrationActive)
			{
				String logoFilter = "<br><center><b>";
				String logoContent = ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_NotRegisteredMsg");

				String messageIxsaRexLogo =
					logoFilter +
					String.Format(logoContent, 
						document.Sender.CompanyName, // %1$s
						"<table height=38px><tr><td style=\"vertical-align: middle;font-family: arial; font-size: 12px; font-weight: bold\">", // %2$s
						"</td><td style=\"vertical-align: top\">"
						+ "<a href=\"http://"
						+ GlobalVariables.LANDANIA_WEBSITE // %3$s
						+ "\""
						+ "><img border=\"0\" src=\""
						+ imgURL
						+ "\" alt=\"IxsaRex logo\"></a></td>"
						+ "<td style=\"vertical-align: middle;font-family: arial; font-size: 12px; font-weight: bold\">", // %4$s (vertical position of IxsaRex add)
						"&nbsp;", // %5$s
						"<a href=\"http://"
						+ GlobalVariables.LANDANIA_WEBSITE
						+ "\""
						+ ">"
						+ GlobalVariables.LANDANIA_WEBSITE
						+ "</a>"
						) // %1-$n in the res-string
						+ "</td></tr></table>" 
						+ "</b></center>";
				templText = DocumentParser.InsertBeforeEndBody(templText, messageIxsaRexLogo);						
			}
			else if ((Registration.CurrentRegistration.RegistrationOptions & RegistrationOptions.PromotionMsg) == RegistrationOptions.PromotionMsg && 			// this case needs the addintional promotion message
				(document is Mail))
			{
				String franchisIdCompanyName = document.Sender.CompanyName;
				if (document.Sender.CompanyURL != String.Empty)
				{
					if (document.Sender.CompanyURL.StartsWith("http"))
						franchisIdCompanyName = "<a href=\" " + document.Sender.CompanyURL + "\">" + document.Sender.CompanyName + "</a>";
					else
						franchisIdCompanyName = "<a href=\"http://" + document.Sender.CompanyURL + "\">" + document.Sender.CompanyName + "</a>";
				}
				
					String messagePromotionFilter = "<br><center><table height=38px><tr><td style=\"vertical-align: middle;font-family: arial; font-size: 12px\"><b>";
					String messagePromotionContent = ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_PromotionMsg");
							
					String messagePromotion = messagePromotionFilter + String.Format(
					messagePromotionContent, // %1$s = message content
					franchisIdCompanyName, 	// %2$s = Name of Franchise Ids partner company if available otherwise the IxsaRex.
					"</b></td><td style=\"vertical-align: top\">"
						+ "<a href=\"http://"
						+ GlobalVariables.LANDANIA_WEBSITE 	// %3$s		
						+ "\""
						+ "><img border=\"0\" src=\""
						+ imgURL
						+ "\" alt=\"IxsaRex logo\"></a></td>" // %4$s = IxsaRex-logo and some html-stuff
					) // %1$...4$s in the res-string
					+ "</tr></table></center>";
					templText = DocumentParser.InsertBeforeEndBody(templText, messagePromotion);
			}
			else if (document is Mail) // everybody who has activated...
			{
				String franchisIdCompanyName = document.Sender.CompanyName;
				if (document.Sender.CompanyURL != String.Empty)
				{
					if (document.Sender.CompanyURL.StartsWith("http"))
						franchisIdCompanyName = "<a href=\" " + document.Sender.CompanyURL + "\">" + document.Sender.CompanyName + "</a>";
					else
						franchisIdCompanyName = "<a href=\"http://" + document.Sender.CompanyURL + "\">" + document.Sender.CompanyName + "</a>";
				}
				
				String messageSendByFilter = "<br><center><span style=\"vertical-align: middle;font-family: arial; font-size: 12px\"><b>";
				String messageSendByContent = ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_SendByMsg");

				String messageSendBy = messageSendByFilter + String.Format(
					messageSendByContent, // %1$s = message content
					franchisIdCompanyName) // %2$... = Company Name if Account is FranchiseID-Account
					+ "</b></span></center>";
				templText = DocumentParser.InsertBeforeEndBody(templText, messageSendBy);
			}

			return templText;
		}
		#endregion
		#region field methods
		public static String RemoveNonExistingRecFields(String html, FieldCollection existingFields)
		{
			// Kept in a static field because CheckIfFieldExist, run as a MatchEvaluator, cannot
			// take extra arguments.
			m_ExistingFields = existingFields;
			// An empty field name makes the pattern match every recipient placeholder, and each
			// match is then tested against existingFields.
			String pattern = DocumentParser.CreatePattern(DocumentParser.USERFIELDS_PREFIX, "");
			Regex r = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);
			MatchEvaluator me = new MatchEvaluator(CheckIfFieldExist);
			return r.Replace(html, me);
		}

		public static String FormatDocumentField(Field field)
		{
			return DocumentParser.FormatDocumentField(field, false);
		}
		public static String FormatDocumentField(Field field, bool useDefault)
		{
			return DocumentParser.FormatField(DOCUMENTFIELDS_PREFIX, field, useDefault);
		}
		public static String FormatUserField(Field field)
		{
			return DocumentParser.FormatUserField(field, false);
		}
		public static String FormatUserField(Field field, bool useDefault)
		{
			return DocumentParser.FormatField(USERFIELDS_PREFIX, field, useDefault);
		}
		public static String FormatCompanyField(Field field)
		{
			return DocumentParser.FormatCompanyField(field, false);
		}
		public static String FormatCompanyField(Field field, bool useDefault)
		{
			return DocumentParser.FormatField(COMPANYFIELDS_PREFIX, field, useDefault);
		}

		public static string InsertBeforeEndBody(string html, string codeToInsert)
		{
			// Searches case-insensitively for the last "</body>". A body without one gets the
			// code appended at its end.
			int iEnd = (html.ToLower()).LastIndexOf("</body>");
			if (iEnd > -1)
				return html.Insert(iEnd, codeToInsert);
			return html + codeToInsert;
		}
		#endregion

		#region private methods
		/// <summary>
		/// Builds the placeholder text with spaces in the title turned into underscores. For
		/// example, title "sales organisation" gives "[recipient: sales_organisation]", and with
		/// format "d" it gives "[recipient: sales_organisation(d)]".
		/// </summary>
		private static String FormatField(String prefix, Field field, bool useDefault)
		{
			String formatOfField = FieldFormatProvider.GetFieldFormat(field);
			String fieldTitle = field.Title.Trim().Replace(" ", "_");
			if (useDefault || formatOfField.Equals(String.Empty))
				return DocumentParser.BEGIN_USERDEFINED_INFO 
					+ prefix
					+ DocumentParser.SEPERATOR
					+ fieldTitle
					+ DocumentParser.END_USERDEFINED_INFO;
			return DocumentParser.BEGIN_USERDEFINED_INFO 
				+ prefix
				+ DocumentParser.SEPERATOR
				+ fieldTitle
				+ "(" + formatOfField + ")"
				+ DocumentParser.END_USERDEFINED_INFO;
		}

		#region parsing methods
		public static String ParseCompanyFieldInHTMLText(String html, String field, Object value)
		{
			return DocumentParser.ParseFieldInHTMLText(COMPANYFIELDS_PREFIX, html, field, value);
		}
		public static String ParseUserFieldInHTMLText(String html, String field, Object value)
		{
			return DocumentParser.ParseFieldInHTMLText(USERFIELDS_PREFIX, html, field, value);
		}
		public static String ParseDocumentFieldInHTMLText(String html, String field, Object value)
		{
			return DocumentParser.ParseFieldInHTMLText(DOCUMENTFIELDS_PREFIX, html, field, value);
		}
		private static String ParseFieldInHTMLText(String prefix, String html, String field, Object value)
		{
			String pattern = DocumentParser.CreatePattern(prefix, field);
			return DocumentParser.ParseFieldInHTMLText(pattern, html, value);
		}
		private static String CreatePattern(String prefix, String field)
		{
			// Mirrors FormatField, so a title with spaces matches the underscored placeholder.
			field = field.Trim().Replace(" ", "_"); // transform "sales organisation" to "sales_organisation"
			// Matches "[", then the prefix, a colon, the word-bounded field name and the closing
			// "]". None of the gaps may contain "[" or ".", so a match never spans two
			// placeholders. The field is escaped, so regex characters in a title match literally,
			// and a title that starts or ends with such a character needs no word boundary there.
			return @"\[[^\[.]*?(" + prefix + @")[^\[.]*?:[^\[.]*?" +
				(field.Length == 0 ? @"\b" : @"(?<!\w)" + Regex.Escape(field) + @"(?!\w)") + @"[^\[.]*?\]";
		}

		private static String ParseFieldInHTMLText(String pattern, String html, Object value)
		{
			Regex r = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);
			MatchEvaluator me = new MatchEvaluator(ParseField);
			// ParseField reads the value from this static field, of which each sending thread has
			// its own. It has to be set before each Replace.
			newFieldValue = (value == null) ? "" : value;
			return r.Replace(html, me);
		}

		private static String ParseField(Match m)
		{
			// An empty value removes the whole placeholder, including any surrounding text written
			// inside the brackets.
			if (newFieldValue.ToString() == "")
				return "";

			String preText = "", postText = "", fieldPrefix = "", fieldTitle = "", formatOfField = "";
			String formatedField = m.Value.Substring(1, m.Value.Length-2); // strip "[" and "]"
			SplitFormatedField(out preText, out postText, out fieldPrefix, out fieldTitle, out formatOfField, formatedField);
			// Any "(format)" given in the placeholder is applied to the value, and the text from
			// the "&amp;" markers is wrapped around it.
			String newFormat = FieldFormatProvider.FormatObject(newFieldValue, formatOfField);
			return preText + newFormat + postText;
		}
		#endregion

		/// <summary>
		/// Text between a pair of "&amp;amp;" markers is optional literal text. The first pair
		/// whose following segment contains ":" supplies preText and that segment, and later pairs
		/// are appended to postText. For example, "&amp;amp;Dear &amp;amp;recipient:
		/// Name&amp;amp;,&amp;amp;" gives preText "Dear ", the field segment "recipient: Name" and
		/// postText ",".
		/// </summary>
		private static void SplitFormatedField(out String preText, out String postText, out String fieldPrefix, out String fieldTitle, out String formatOfField, String formatedField)
		{
			preText = postText = fieldPrefix = formatOfField = fieldTitle = "";
			String startTag = "&amp;", endTag = "&amp;";
			Regex r = new Regex(@"\" + startTag + ".*?" + endTag, RegexOptions.IgnoreCase | RegexOptions.Multiline);
			MatchCollection mc = r.Matches(formatedField);
			bool preIsSet = false;
			for (int i = 0; i < mc.Count; ++i)
			{
				if (!preIsSet)
					preText += mc[i].Value.Substring(
						startTag.Length,
						mc[i].Value.Length - (startTag.Length + endTag.Length));
				else
					postText += mc[i].Value.Substring(
						startTag.Length,
						mc[i].Value.Length - (startTag.Length + endTag.Length));

				if (!preIsSet)
				{
					int rBIndex = mc[i].Index + mc[i].Length;
					// The field segment runs from the end of this marker pair to the next pair, or
					// to the end of the string.
					int length = ((mc.Count > (i+1)) ? mc[i+1].Index - rBIndex : formatedField.Length - rBIndex);
					String internalFormatedField = formatedField.Substring(rBIndex, length);
					if (internalFormatedField.IndexOf(":") != -1)
					{
						SplitInternalFormatedField(internalFormatedField, out fieldPrefix, out fieldTitle, out formatOfField);
						preIsSet = true;
					}
				}
			}
			
			// Without markers, the whole bracket content is the field.
			if (mc.Count == 0)
				SplitInternalFormatedField(formatedField, out fieldPrefix, out fieldTitle, out formatOfField);
		}
		private static void SplitInternalFormatedField(String ifField, out String fieldPrefix, out String fieldTitle, out String formatOfField)
		{
			fieldPrefix = fieldTitle = formatOfField = "";
			// Requires ": " in the input; otherwise Substring receives a negative length and
			// throws.
			int i = ifField.IndexOf(DocumentParser.SEPERATOR);
			fieldPrefix = ifField.Substring(0, i).Trim();
			int iStart = ifField.IndexOf("(");
			int iEnd;
			if (iStart != -1)
			{
				// The title starts one character after the colon; the space that follows it is
				// trimmed below.
				fieldTitle = ifField.Substring(i+1, iStart-i-1);
				iEnd = ifField.IndexOf(")", iStart);
				if (iEnd != -1)
				{
					formatOfField = ifField.Substring(iStart+1, iEnd-iStart-1);
				}
			}
			else
				fieldTitle	= ifField.Substring(i+1, ifField.Length-i-1);

			// Tags an HTML editor may have inserted inside the placeholder are stripped from each
			// part.
			fieldPrefix		= RemoveAllTags(fieldPrefix);
			fieldTitle		= RemoveAllTags(fieldTitle).Trim();
			formatOfField	= RemoveAllTags(formatOfField);
		}

		private static String RemoveAllTags(String html)
		{
			if (html.Length == 0)
				return html;

			int iStart = 0;
			int iEnd = -1;
			// Restarts from 0 after every removal because the string shrinks. A "<" with no
			// closing ">" stops the loop and is left in place.
			while ((iStart = html.IndexOf("<", iStart)) != -1)
			{
				iEnd = html.IndexOf(">", iStart);
				if (iEnd != -1)
				{
					html = html.Remove(iStart, iEnd-iStart+1);
					iStart = 0;
				}
				else
					iStart = html.Length;
			}
			return html;
		}

		private static String CheckIfFieldExist(Match m)
		{
			String preText = "", postText = "", fieldPrefix = "", fieldTitle = "", formatOfField = "";
			String formatedField = m.Value.Substring(1, m.Value.Length-2); // strip "[" and "]"
			String value = "";
			// Keeps the placeholder only when its title equals, case-sensitively, the title of one
			// of the existing fields, written as FormatField writes it. An empty collection or no match returns "", deleting it.
			for (int i = 0; (i < m_ExistingFields.Count) && (value == ""); ++i)
			{
				SplitFormatedField(out preText, out postText, out fieldPrefix, out fieldTitle, out formatOfField, formatedField);
				if (fieldTitle == m_ExistingFields.GetFieldAt(i).Title.Trim().Replace(" ", "_"))
					value = m.Value;
			}
			return value;
		}
		#endregion
	}
}
