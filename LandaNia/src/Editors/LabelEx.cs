/*
 * A label that keeps the text it was given and formats it as a number or date according to
 * ShowMask and TypeToDisplay. When the text is wider than the control, it is shortened with a
 * cut-off suffix. Every setter, as well as resize, font change and control creation, reruns
 * SetText, which formats the stored text and then trims it into base.Text. Trimming needs a
 * Graphics that exists only after OnCreateControl, so before that the formatted text is shown
 * uncut.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LandaNia.Editors
{
	/// <summary>
	/// Summary description for LabelEx.
	/// </summary>
	public class LabelEx : System.Windows.Forms.Label
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		bool m_TextCutOff;
		/// <summary>
		/// Unformatted text as set by the caller; after each SetText, base.Text holds the formatted
		/// and possibly shortened result.
		/// </summary>
		string m_OriginalText;
		string m_CutOffText;
		string m_ShowMask;
		TypeCode m_TypeOfValueToDisplay;

		/// <summary>
		/// Created once in OnCreateControl and reused for every width measurement in SetCutOffText.
		/// </summary>
		Graphics m_G;

		/// <summary>
		/// ShowMask values that select culture-based number formatting; they are compared against
		/// the lower-cased mask.
		/// </summary>
		public static string AUTONUMBERMASK = "autonumber";
		public static string AUTOPERCENTAGEMASK = "autopercentage";

		public LabelEx()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			TextAlign = ContentAlignment.MiddleLeft;

			// Set default values
			m_CutOffText = ".";
			m_TextCutOff = true;
			m_TypeOfValueToDisplay = TypeCode.String;
		}

		/// <summary>
		/// Hides Label.Text so that reading it returns the value the caller set, not the shortened
		/// display.
		/// </summary>
		public new string Text
		{
			get {return m_OriginalText;}
			set 
			{
				m_OriginalText = value;
				base.Text = value;	
				SetText();
			}
		}

		[DefaultValue(true)]
		public bool TextCutOff
		{
			get { return m_TextCutOff; }
			set
			{
				m_TextCutOff = value;
				SetText();
			}
		}

		[DefaultValue("...")]
		public string CutOffText
		{
			get{return m_CutOffText;}
			set 
			{
				m_CutOffText = value;
				SetText();
			}
		}

		[DefaultValue("")]
		[Description("Is used to format numbers before they are displayed" +
			"If the Text property doesn't contain a number, then" + 
			"the showMask won't have any affect." +
			"-If you set InputMask = 'autonumber' then the numbers" +
			"will be formated like in your windows settings." +
			"-if you set InputMaks = 'autopercentage' then the numbers" +
			"will be formated like in your windows settings." + 
			" but with a" +
			"percent sign after it.")]
		public string ShowMask
		{
			get {return m_ShowMask;}
			set 
			{
				// Null becomes empty, which turns formatting off; other masks are lower-cased, so
				// AutoNumber in any casing matches AUTONUMBERMASK.
				if (value == null)
					m_ShowMask = "";
				else
					m_ShowMask = value.ToLower();

				SetText();
			}
		}

		[DefaultValue(TypeCode.String)]
		public TypeCode TypeToDisplay
		{
			get {return m_TypeOfValueToDisplay;}
			set 
			{
				m_TypeOfValueToDisplay = value;
				SetText();
			}
		}




		protected override void OnCreateControl()
		{ 
			base.OnCreateControl ();
			m_G = CreateGraphics();
			SetText();
		}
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			SetText();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged (e);
			SetText();
		}

		void SetText()
		{
			// Formatting runs before trimming, so the cut-off is applied to the formatted string.
			base.Text = SetCutOffText(FormatText(m_OriginalText,(TypeCode)m_TypeOfValueToDisplay,(string) m_ShowMask));
		}

		/// <summary>
		/// Skipped when docked top or bottom, and while m_G has not been created. The width of the
		/// original text decides whether to cut, but characters are removed from the formatted text
		/// one at a time until it plus CutOffText fits. For example, Hello with a cut-off of a
		/// single dot tries Hell. first, then Hel., and so on; if no prefix fits, an empty string
		/// is returned without the suffix.
		/// </summary>
		string SetCutOffText(string textToCheck)
		{
			if(m_TextCutOff && Dock != System.Windows.Forms.DockStyle.Top && Dock != System.Windows.Forms.DockStyle.Bottom)
			{
				if(m_G != null)
				{
					if(Width < m_G.MeasureString(m_OriginalText,Font).Width)
					{
						string newText = textToCheck.Substring(0,textToCheck.Length-1);
						while(newText.Length > 0 && Width < m_G.MeasureString(newText + m_CutOffText,Font).Width )
						{
							newText = textToCheck.Substring(0,newText.Length-1);
						}
						//add the cutoff text if there wer enough space
						if(newText.Length > 0)
							newText += m_CutOffText;

						return newText;
					}
				}
                
				return textToCheck;
			}
			else
			{
                
				return textToCheck;
			}
		}

		/// <summary>
		/// An empty mask returns the text unchanged. Parse errors are swallowed and leave the raw
		/// text, so non-numeric text displays as given; type codes with no case are passed through
		/// as well.
		/// </summary>
		string FormatText(string text, TypeCode typeInText,string formatMask)
		{
			string temp = text;
			if(formatMask != "") // if dosn't equal empty string;
			{
				if(formatMask == AUTONUMBERMASK 
					|| formatMask == AUTOPERCENTAGEMASK)
				{
					try
					{
						// Auto masks round Decimal and Double values to
						// NumberFormatting.DecimalPositions and apply its shared format strings;
						// integer types use the integer format without rounding.
						string formatDoubleStr =  LandaNia.Logic.NumberFormatting.FormatForDecimalNumbers;
						string formatIntegerStr =  LandaNia.Logic.NumberFormatting.FormatForIntegerNumbers;
						// try to format the number with the decimal setting
						switch(typeInText)
						{
							case TypeCode.Decimal :
								temp = (Math.Round(Decimal.Parse(text),LandaNia.Logic.NumberFormatting.DecimalPositions)).ToString(formatDoubleStr);
								break;
							case TypeCode.Double :
								temp = (Math.Round(double.Parse(text),LandaNia.Logic.NumberFormatting.DecimalPositions)).ToString(formatDoubleStr);
								break;
							case TypeCode.Int16 : 
								temp = (Int16.Parse(text)).ToString(formatIntegerStr);
								break;
							case TypeCode.Int32 : 
								temp = (Int32.Parse(text)).ToString(formatIntegerStr);
								break;
							case TypeCode.Int64 : 
								temp = (Int64.Parse(text)).ToString(formatIntegerStr);
								break;
							case TypeCode.UInt16 : 
								temp = (UInt16.Parse(text)).ToString(formatIntegerStr);
								break;
							case TypeCode.UInt32 : 
								temp = (UInt32.Parse(text)).ToString(formatIntegerStr);
								break;
							case TypeCode.UInt64 : 
								temp = (UInt64.Parse(text)).ToString(formatIntegerStr);
								break;
						} // switch(typeInText)
					}
					catch{} // ignore errors if the text only holds a textvalue

					// The current culture's percent symbol is appended even when parsing failed or
					// the type had no case, so raw text abc shows as abc%.
					if(formatMask == AUTOPERCENTAGEMASK)
						temp += System.Globalization.NumberFormatInfo.CurrentInfo.PercentSymbol;
				} // if(formatMask == AUTONUMBERMASK || formatMask == AUTOPERCENTAGEMASK)
				else
				{
					try
					{
						// Any other mask is a .NET format string passed to ToString; for example,
						// N2 turns Double text 1234.5 into 1,234.50 under an en-US culture.
						// Parsing also uses the current culture.
						switch(typeInText)
						{
							case TypeCode.DateTime : 
								temp = DateTime.Parse(text).ToString(formatMask);
								break;
							case TypeCode.Decimal :
								temp = Decimal.Parse(text).ToString(formatMask);
								break;
							case TypeCode.Double :
								temp = Double.Parse(text).ToString(formatMask);
								break;
							case TypeCode.Int16 : 
								temp = Int16.Parse(text).ToString(formatMask);
								break;
							case TypeCode.Int32 : 
								temp = Int32.Parse(text).ToString(formatMask);
								break;
							case TypeCode.Int64 : 
								temp = Int64.Parse(text).ToString(formatMask);
								break;
							case TypeCode.SByte : 
								temp = SByte.Parse(text).ToString(formatMask);
								break;
							case TypeCode.Single : 
								temp = Single.Parse(text).ToString(formatMask);
								break;
							case TypeCode.UInt16 : 
								temp = UInt16.Parse(text).ToString(formatMask);
								break;
							case TypeCode.UInt32 : 
								temp = UInt32.Parse(text).ToString(formatMask);
								break;
							case TypeCode.UInt64 : 
								temp = UInt64.Parse(text).ToString(formatMask);
								break;
						} // switch(typeInText)
					}
					catch { } // ignore errors if the text only holds a textvalue
				} // else if(formatMask == AUTONUMBERMASK || formatMask == AUTOPERCENTAGEMASK)
			}// if(formatMask != "";
			return temp;
		}
	}
}
