/*
 * A RichTextBox that keeps its view scrolled down as text arrives and adds find-and-replace. Text
 * changes and the AutomaticScrollToBottom setter both send a vertical page-down scroll message to
 * the control's window. Find is hidden so that a match is also selected. Both FindAndReplace
 * overloads rely on that selection: they replace SelectedText only when a search returned an index
 * and left a non-empty selection. Pressing Ctrl+H opens a topmost find-and-replace form bound to
 * this box.
 */
namespace LandaNia.Editors
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	/// <summary>
	/// Summary description for RichTextBoxEx.
	/// </summary>
	public class RichTextBoxEx : System.Windows.Forms.RichTextBox
	{
		int WM_VSCROLL = 0x115;
		int SB_PAGEDOWN = 3;
		bool m_AutomaticScrollToBottom = true;
		public RichTextBoxEx()
		{
		}
		/// <summary>
		/// Gets or sets wether the content should always scroll to bottom
		/// </summary>
		[DefaultValue(true)]
		public bool AutomaticScrollToBottom
		{
			get{return m_AutomaticScrollToBottom;}
			set
			{
				m_AutomaticScrollToBottom = value;
				// Scrolls at once on every assignment, including false; after that, text changes
				// scroll only while the flag is true.
				this.ScrollToBottom();
			}
		}
		private void ScrollToBottom()
		{
			LandaNia.Logic.User32.SendMessage(this.Handle, (uint)WM_VSCROLL, (uint)SB_PAGEDOWN, 0);
			
		}
		/// <summary>
		/// Selects the match, as RichTextBox.Find does on Windows (Mono's only returns its index).
		/// </summary>
		public new int Find(string str, int start, RichTextBoxFinds options)
		{
			int found = base.Find(str, start, options);
			// Selecting here is what lets callers replace the hit through SelectedText.
			if (found >= 0)
				this.Select(found, str.Length);
			return found;
		}
		public new int Find(string str, RichTextBoxFinds options)
		{
			return this.Find(str, 0, options);
		}
        public void FindAndReplace(string findText, string replaceText, bool matchCase, bool wholeWord)
        {
            int Opts = 0;
            if (matchCase)
                Opts+= (int)RichTextBoxFinds.MatchCase;
            if (wholeWord)
                Opts += (int)RichTextBoxFinds.WholeWord;
            // The summed flags are turned back into RichTextBoxFinds through their numeric string,
            // and with neither option set this is None. The search starts at 0, so only the first
            // match is replaced.
            int foundAt = this.Find(findText,(RichTextBoxFinds)Enum.Parse(typeof(RichTextBoxFinds),Opts.ToString(),true));
            if (foundAt >= 0 && this.SelectionLength != 0)
                this.SelectedText = replaceText;
            else
                MessageBox.Show(string.Format(LandaNia.Logic.ResLocator.GetResStr
                    (LandaNia.Logic.ResLocator.EditorsResManager,"Res_Err_TextNotFound"),
                    findText));
            
        }
        public void FindAndReplace(string findText, string replaceText, bool replaceAll, bool matchCase, bool wholeWord)
        {
            if(replaceAll)
            {
                int start = 0;
                int foundAt;
                // i counts replacements. A miss ends the loop by pushing i up to TextLength, and
                // TextLength also caps the number of passes.
                for (int i = 0; i < this.TextLength; i++)
                {
                    if (matchCase)
                    {
                        if (wholeWord)
                            foundAt = Find(findText, start, RichTextBoxFinds.WholeWord|RichTextBoxFinds.MatchCase);
                        else
                            foundAt = Find(findText, start, RichTextBoxFinds.MatchCase);
                    }
                    else
                    {
                        if (wholeWord)
                            foundAt = Find(findText, start, RichTextBoxFinds.WholeWord);
                        else
                            foundAt = Find(findText, start, RichTextBoxFinds.None);
                    }
                    if (foundAt >= 0 && SelectionLength != 0)
                    {
                        SelectedText = replaceText;
                        // After SelectedText is assigned, the caret sits at the end of the
                        // inserted text, so the next search resumes past the replacement and
                        // cannot match inside it; for example, replacing "a" with "aa" still moves
                        // forward.
                        start = SelectionStart;
                    }
                    else
                    {
                        MessageBox.Show(string.Format(LandaNia.Logic.ResLocator.GetResStr
                            (LandaNia.Logic.ResLocator.EditorsResManager,"Res_NumOfOccurencesReplaced"),
                            i.ToString()));
                        i = this.TextLength;
                    }

                }
            }
            else
                this.FindAndReplace(findText,replaceText,matchCase,wholeWord);
        }
		protected override void OnTextChanged(System.EventArgs e)
		{
			base.OnTextChanged (e);
			if(m_AutomaticScrollToBottom)
				this.ScrollToBottom();
		}
		protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
		{
			base.OnKeyUp (e);
            if ((e.KeyCode == Keys.H) && ((ModifierKeys & Keys.Control) == Keys.Control))
            {
                // Each key press creates a new non-modal form.
                findAndReplaceFrm f = new findAndReplaceFrm(this);
                f.TopMost = true;
                f.Show();
            }
				
		}


	}
}
