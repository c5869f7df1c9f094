// Stand-in for CDO (Collaboration Data Objects for Windows 2000, cdosys): Message, Configuration with
// its Fields, body parts, related body parts and attachments. Message.Send builds a
// System.Net.Mail.MailMessage and hands it to SmtpClient with the server, port and credentials of
// the configuration.
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using System.Text;

namespace CDO
{
	/// <summary>The field names of a configuration (the cdo/configuration schema).</summary>
	public static class CdoConfiguration
	{
		public const string cdoSendUsingMethod = "http://schemas.microsoft.com/cdo/configuration/sendusing";
		public const string cdoSMTPServer = "http://schemas.microsoft.com/cdo/configuration/smtpserver";
		public const string cdoSMTPServerPort = "http://schemas.microsoft.com/cdo/configuration/smtpserverport";
		public const string cdoSMTPAuthenticate = "http://schemas.microsoft.com/cdo/configuration/smtpauthenticate";
		public const string cdoSendUserName = "http://schemas.microsoft.com/cdo/configuration/sendusername";
		public const string cdoSendPassword = "http://schemas.microsoft.com/cdo/configuration/sendpassword";
	}

	public enum CdoSendUsing
	{
		cdoSendUsingPort = 2
	}

	public enum CdoProtocolsAuthentication
	{
		cdoAnonymous = 0,
		cdoBasic = 1
	}

	public enum CdoReferenceType
	{
		cdoRefTypeId = 0
	}

	/// <summary>One configuration field.</summary>
	public class Field
	{
		private object m_Value;

		public object Value
		{
			get { return m_Value; }
			set { m_Value = value; }
		}
	}

	/// <summary>The fields of a configuration, by schema name; a name not yet set gives an empty field.</summary>
	public class Fields
	{
		private Hashtable m_Fields = new Hashtable();

		public Field this[object Index]
		{
			get
			{
				string name = Index.ToString().ToLower();
				Field field = (Field)m_Fields[name];
				if (field == null)
				{
					field = new Field();
					m_Fields[name] = field;
				}
				return field;
			}
		}

		/// <summary>Commits the changed values (they take effect at once here).</summary>
		public void Update()
		{
		}

		internal string GetString(string name)
		{
			Field field = (Field)m_Fields[name.ToLower()];
			return field == null || field.Value == null ? "" : Convert.ToString(field.Value);
		}
	}

	public interface Configuration
	{
		Fields Fields { get; }
	}

	public class ConfigurationClass : Configuration
	{
		private Fields m_Fields = new Fields();

		public Fields Fields { get { return m_Fields; } }
	}

	/// <summary>A MIME body part: a file of the message (related part or attachment) or its main body.</summary>
	public interface IBodyPart
	{
		string Charset { get; set; }
		string ContentTransferEncoding { get; set; }
	}

	public class BodyPart : IBodyPart
	{
		private string m_Charset = "";
		private string m_ContentTransferEncoding = "";
		internal string Path = "";
		internal string ContentId = "";
		internal string ContentMediaType = "";

		internal BodyPart(string path, string contentId)
		{
			Path = path;
			ContentId = contentId;
			if (path != "")
			{
				ContentMediaType = MediaTypeOf(path);
				m_ContentTransferEncoding = "base64";
			}
		}

		public string Charset
		{
			get { return m_Charset; }
			set { m_Charset = value; }
		}

		public string ContentTransferEncoding
		{
			get { return m_ContentTransferEncoding; }
			set { m_ContentTransferEncoding = value; }
		}

		private static string MediaTypeOf(string path)
		{
			switch (System.IO.Path.GetExtension(path).ToLower())
			{
				case ".jpg":
				case ".jpeg": return MediaTypeNames.Image.Jpeg;
				case ".gif": return MediaTypeNames.Image.Gif;
				case ".png": return "image/png";
				case ".bmp": return "image/bmp";
				case ".htm":
				case ".html": return MediaTypeNames.Text.Html;
				case ".txt": return MediaTypeNames.Text.Plain;
				default: return MediaTypeNames.Application.Octet;
			}
		}
	}

	/// <summary>The body parts of one kind (attachments) of a message.</summary>
	public class IBodyParts
	{
		internal ArrayList Parts = new ArrayList();

		public void DeleteAll()
		{
			Parts.Clear();
		}
	}

	public interface Message
	{
		Configuration Configuration { get; set; }
		bool MimeFormatted { get; set; }
		IBodyPart BodyPart { get; }
		IBodyParts Attachments { get; }
		string From { get; set; }
		string To { get; set; }
		string CC { get; set; }
		string BCC { get; set; }
		string ReplyTo { get; set; }
		string Subject { get; set; }
		string HTMLBody { get; set; }
		string TextBody { get; set; }
		IBodyPart AddRelatedBodyPart(string URL, string Reference, CdoReferenceType ReferenceType, string UserName, string Password);
		IBodyPart AddAttachment(string URL, string UserName, string Password);
		void Send();
	}

	public class MessageClass : Message
	{
		private Configuration m_Configuration = new ConfigurationClass();
		private BodyPart m_BodyPart = new BodyPart("", "");
		private IBodyParts m_Attachments = new IBodyParts();
		private ArrayList m_RelatedParts = new ArrayList();

		public MessageClass()
		{
			MimeFormatted = true;
			From = "";
			To = "";
			CC = "";
			BCC = "";
			ReplyTo = "";
			Subject = "";
			HTMLBody = "";
			TextBody = "";
		}

		public Configuration Configuration
		{
			get { return m_Configuration; }
			set { m_Configuration = value; }
		}

		public bool MimeFormatted { get; set; }
		public IBodyPart BodyPart { get { return m_BodyPart; } }
		public IBodyParts Attachments { get { return m_Attachments; } }
		public string From { get; set; }
		public string To { get; set; }
		public string CC { get; set; }
		public string BCC { get; set; }
		public string ReplyTo { get; set; }
		public string Subject { get; set; }
		public string HTMLBody { get; set; }
		public string TextBody { get; set; }

		/// <summary>Adds a file the HTML body refers to; with cdoRefTypeId the reference is its content id ("cid:" + Reference).</summary>
		public IBodyPart AddRelatedBodyPart(string URL, string Reference, CdoReferenceType ReferenceType, string UserName, string Password)
		{
			BodyPart part = new BodyPart(LocalPath(URL), Reference);
			m_RelatedParts.Add(part);
			return part;
		}

		public IBodyPart AddAttachment(string URL, string UserName, string Password)
		{
			BodyPart part = new BodyPart(LocalPath(URL), "");
			m_Attachments.Parts.Add(part);
			return part;
		}

		/// <summary>Sends the message through the SMTP server of the configuration.</summary>
		public void Send()
		{
			Fields fields = m_Configuration.Fields;
			string server = fields.GetString(CdoConfiguration.cdoSMTPServer);
			if (server == "")
				throw new InvalidOperationException("The SMTP server is not set in the configuration.");

			using (MailMessage mail = new MailMessage())
			{
				mail.From = new MailAddress(From);
				AddAddresses(mail.To, To);
				AddAddresses(mail.CC, CC);
				AddAddresses(mail.Bcc, BCC);
				AddAddresses(mail.ReplyToList, ReplyTo);
				if (mail.To.Count + mail.CC.Count + mail.Bcc.Count == 0)
					throw new InvalidOperationException("At least one recipient is required.");

				Encoding encoding = m_BodyPart.Charset != "" ? Encoding.GetEncoding(m_BodyPart.Charset) : Encoding.UTF8;
				if (encoding is UTF8Encoding)
					encoding = new UTF8Encoding(false);
				mail.Subject = Subject;
				mail.SubjectEncoding = encoding;
				mail.BodyEncoding = encoding;
				string transferName = m_BodyPart.ContentTransferEncoding.ToLower();
				TransferEncoding transfer = transferName == "quoted-printable" ? TransferEncoding.QuotedPrintable : transferName == "base64" ? TransferEncoding.Base64 : TransferEncoding.SevenBit;
				if (TextBody != "")
				{
					AlternateView text = AlternateView.CreateAlternateViewFromString(TextBody, encoding, MediaTypeNames.Text.Plain);
					text.TransferEncoding = transfer;
					mail.AlternateViews.Add(text);
				}
				if (HTMLBody != "" && TextBody == "")
				{
					mail.Body = HTMLBody;
					mail.IsBodyHtml = true;
				}
				else if (HTMLBody != "")
				{
					AlternateView html = AlternateView.CreateAlternateViewFromString(HTMLBody, encoding, MediaTypeNames.Text.Html);
					html.TransferEncoding = transfer;
					mail.AlternateViews.Add(html);
				}
				// The related parts go as inline parts with their content ids, which the HTML refers to
				// ("cid:" + id): Mono's SmtpClient leaves out the linked resources of an alternate view
				// (and the HTML goes as the body, as Mono misplaces a lone alternate view beside
				// attachments; it picks the body's transfer encoding itself).
				foreach (BodyPart part in m_RelatedParts)
				{
					Attachment related = new Attachment(part.Path, part.ContentMediaType);
					related.ContentId = part.ContentId;
					related.ContentDisposition.Inline = true;
					mail.Attachments.Add(related);
				}
				foreach (BodyPart part in m_Attachments.Parts)
					mail.Attachments.Add(new Attachment(part.Path, part.ContentMediaType));

				string port = fields.GetString(CdoConfiguration.cdoSMTPServerPort);
				SmtpClient client = new SmtpClient(server, port != "" ? Convert.ToInt32(port) : 25);
				client.DeliveryMethod = SmtpDeliveryMethod.Network;
				string authenticate = fields.GetString(CdoConfiguration.cdoSMTPAuthenticate);
				if (authenticate != "" && authenticate != "0")
					client.Credentials = new NetworkCredential(fields.GetString(CdoConfiguration.cdoSendUserName), fields.GetString(CdoConfiguration.cdoSendPassword));
				client.Send(mail);
			}
		}

		private static void AddAddresses(MailAddressCollection collection, string addresses)
		{
			foreach (string address in (addresses ?? "").Split(new char[] { ',', ';' }))
			{
				if (address.Trim() != "")
					collection.Add(new MailAddress(address.Trim()));
			}
		}

		private static string LocalPath(string url)
		{
			Uri uri;
			if (Uri.TryCreate(url, UriKind.Absolute, out uri) && uri.IsFile)
				return uri.LocalPath;
			return url;
		}
	}
}
