/*
 * Prints text through a PrintDocument by splitting it into lines kept in fields and letting a
 * PrintPage handler draw as many lines as fit on each page. m_CurLine persists between handler
 * calls, so each page resumes where the last one stopped until HasMorePages becomes false. Each
 * Print overload resets the cursors and chooses which handler is attached. The rich-text handler
 * reads colors from the RichTextBox, so m_CurCharIndex must track the text offset of the current
 * line.
 */
using System;
using System.IO;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;

namespace LandaNia.Logic
{
	/// <summary>
	/// This class takes care of printing text.
	/// </summary>
	public class TextPrinter
	{
		string[] m_LinesOfTextToPrint = new string[0];
		int m_CurLine = 0;
		PrintDocument m_Doc = null;
		RichTextBox m_RTBox = null;
		Font m_PrintFont = new Font("Arial", 10);
		/// <summary>
		/// Character offset in the RichTextBox text of the start of m_CurLine, used to place the
		/// selection on that line.
		/// </summary>
		int m_CurCharIndex = 0;

		public TextPrinter()
		{
		}

		/// <summary>
		/// Closing the reader also closes fileToPrint, so the caller must not reuse that stream
		/// afterwards.
		/// </summary>
		public void Print(PrintDocument document, FileStream fileToPrint)
		{
			StreamReader reader = new StreamReader(fileToPrint);

			string content = reader.ReadToEnd();

			reader.Close();

			Print(document, content);
		}

		/// <summary>
		/// Splitting on '\n' alone leaves any '\r' at line ends. Both handlers are removed before
		/// one is added, so repeated calls keep exactly one attached; removing a delegate that
		/// isn't attached does nothing.
		/// </summary>
		public void Print(PrintDocument document, string textToPrint)
		{
			m_Doc = document;
			m_LinesOfTextToPrint = textToPrint.Split(new Char[]{'\n'});
			m_CurLine = 0;
			m_CurCharIndex = 0;
			
			if(m_Doc != null && m_LinesOfTextToPrint != null)
			{
				m_Doc.PrintPage -= new PrintPageEventHandler(document_PrintPage);
				m_Doc.PrintPage -= new PrintPageEventHandler(RichTextFormat_PrintPage);
				m_Doc.PrintPage += new PrintPageEventHandler(document_PrintPage);
				// finally print the specified string
				m_Doc.Print();
			}
		}

		/// <summary>
		/// textBox must not be null, since its Lines are read before any check.
		/// </summary>
		public void Print(PrintDocument document, RichTextBox textBox)
		{
			m_Doc = document;
			m_RTBox = textBox;
			m_CurLine = 0;
			m_CurCharIndex = 0;
			m_LinesOfTextToPrint = m_RTBox.Lines;
			
			if(m_Doc != null)
			{
				m_Doc.PrintPage -= new PrintPageEventHandler(document_PrintPage);
				m_Doc.PrintPage -= new PrintPageEventHandler(RichTextFormat_PrintPage);
				m_Doc.PrintPage += new PrintPageEventHandler(RichTextFormat_PrintPage);
				// finally print the specified string
				m_Doc.Print();
			}
		}

		private void document_PrintPage(object sender, PrintPageEventArgs e)
		{
			float linesPerPage = 0;
			float yPos = 0;
			int count = 0;
			float leftMargin = e.MarginBounds.Left;
			float topMargin = e.MarginBounds.Top;

			// calculate the number of lines per page
			linesPerPage = e.MarginBounds.Height / m_PrintFont.GetHeight(e.Graphics); 

			// Print each line of the file. 
			while (count < linesPerPage
				&& m_LinesOfTextToPrint.Length > m_CurLine)  
			{
				yPos = topMargin + (count * 
					m_PrintFont.GetHeight(e.Graphics));
				e.Graphics.DrawString(m_LinesOfTextToPrint[m_CurLine], m_PrintFont, Brushes.Black, 
					leftMargin, yPos, new StringFormat());
				count++;
				m_CurLine++;
			}

			// If more lines exist, print another page. 
			if (m_LinesOfTextToPrint.Length > m_CurLine)
				e.HasMorePages = true;
			else
				e.HasMorePages = false;
		}

		/// <summary>
		/// Each line is measured at the margin width, so a wrapped line uses several rows: at a
		/// font height of 16, a line wrapping to 3 rows measures 48 and advances count by 3.
		/// </summary>
		private void RichTextFormat_PrintPage(object sender, PrintPageEventArgs e)
		{
			int linesPerPage = 0;
			float yPos = 0;
			int count = 0;
			float leftMargin = e.MarginBounds.Left;
			float topMargin = e.MarginBounds.Top;
			float fontHeight = m_PrintFont.GetHeight(e.Graphics);

			// calculate the number of lines per page
			linesPerPage = (int)(e.MarginBounds.Height / fontHeight); 

			while (count < linesPerPage
				&& m_LinesOfTextToPrint.Length > m_CurLine)  
			{
                // Putting the selection start on the line's first character makes SelectionColor
                // report that character's color, which becomes the brush for the whole line.
                m_RTBox.SelectionStart = m_CurCharIndex;
				
                SizeF stringSize = e.Graphics.MeasureString(m_LinesOfTextToPrint[m_CurLine], m_PrintFont, 
                    e.MarginBounds.Width);
				yPos = topMargin + (count * fontHeight);

                // A line that is first on its page is drawn even if it overflows, which keeps an
                // overlong line from being pushed to the next page forever.
                if (stringSize.Height + yPos <= e.MarginBounds.Bottom || count == 0)
				{
					e.Graphics.DrawString(m_LinesOfTextToPrint[m_CurLine], m_PrintFont, 
						new SolidBrush(m_RTBox.SelectionColor), 
						new RectangleF(leftMargin, yPos, stringSize.Width, stringSize.Height),
						new StringFormat());
					count += (int)(stringSize.Height / fontHeight);
                    // Assumes each line is followed by a separator as long as Environment.NewLine,
                    // so the offset lands on the next line's first character.
                    m_CurCharIndex += m_LinesOfTextToPrint[m_CurLine].Length + Environment.NewLine.Length;
					m_CurLine++;
				}
				else
				{	
                    // Ends this page; m_CurLine is not advanced, so the line that did not fit is
                    // printed first on the next page.
                    count = linesPerPage;
				}
			}


			// If more lines exist, print another page. 
			if (m_LinesOfTextToPrint.Length > m_CurLine)
				e.HasMorePages = true;
			else
				e.HasMorePages = false;
		}
	}
}
