// Stand-in for AxSHDocVw (the WebBrowser ActiveX control's Windows Forms wrapper): a managed control,
// as Mono cannot host ActiveX. Its browser is the SHDocVw stand-in; it shows the text of the loaded
// document and draws it on WM_PRINT as well.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using mshtml;
using SHDocVw;

namespace AxSHDocVw
{
	public class DWebBrowserEvents2_NavigateComplete2Event
	{
		public object pDisp;
		public object uRL;

		public DWebBrowserEvents2_NavigateComplete2Event(object pDisp, object uRL)
		{
			this.pDisp = pDisp;
			this.uRL = uRL;
		}
	}

	public delegate void DWebBrowserEvents2_NavigateComplete2EventHandler(object sender, DWebBrowserEvents2_NavigateComplete2Event e);

	public class AxWebBrowser : Control, ISupportInitialize
	{
		private const int WM_PRINT = 0x0317;

		private InternetExplorerClass m_Browser = new InternetExplorerClass();
		private ContainerControl m_ContainingControl;
		private AxHost.State m_OcxState;

		public event DWebBrowserEvents2_NavigateComplete2EventHandler NavigateComplete2;

		public AxWebBrowser()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			BackColor = Color.White;
			m_Browser.NavigateComplete2 += new SHDocVw.DWebBrowserEvents2_NavigateComplete2EventHandler(Browser_NavigateComplete2);
		}

		public ContainerControl ContainingControl
		{
			get { return m_ContainingControl; }
			set { m_ContainingControl = value; }
		}

		/// <summary>The persisted state of the ActiveX control (kept, not used).</summary>
		public AxHost.State OcxState
		{
			get { return m_OcxState; }
			set { m_OcxState = value; }
		}

		/// <summary>Right-to-left reading, as a flag (as the ActiveX host has it).</summary>
		public new bool RightToLeft
		{
			get { return base.RightToLeft == System.Windows.Forms.RightToLeft.Yes; }
			set { base.RightToLeft = value ? System.Windows.Forms.RightToLeft.Yes : System.Windows.Forms.RightToLeft.No; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		/// <summary>Complete once a page is loaded: Navigate loads it at once.</summary>
		public tagREADYSTATE ReadyState
		{
			get { return ((IHTMLDocument2)m_Browser.Document).readyState == "complete" ? tagREADYSTATE.READYSTATE_COMPLETE : tagREADYSTATE.READYSTATE_UNINITIALIZED; }
		}

		/// <summary>The browser object (an IWebBrowser2).</summary>
		public object GetOcx()
		{
			return m_Browser;
		}

		public void Navigate(string URL)
		{
			object empty = null;
			Navigate(URL, ref empty, ref empty, ref empty, ref empty);
		}

		public void Navigate(string URL, ref object flags, ref object targetFrameName, ref object postData, ref object headers)
		{
			m_Browser.Navigate(URL, ref flags, ref targetFrameName, ref postData, ref headers);
		}

		private void Browser_NavigateComplete2(object pDisp, ref object URL)
		{
			Invalidate();
			if (NavigateComplete2 != null)
				NavigateComplete2(this, new DWebBrowserEvents2_NavigateComplete2Event(pDisp, URL));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			DrawDocument(e.Graphics);
		}

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_PRINT && m.WParam != IntPtr.Zero)
			{
				using (Graphics graphics = Graphics.FromHdc(m.WParam))
				{
					graphics.Clear(BackColor);
					DrawDocument(graphics);
				}
				return;
			}
			base.WndProc(ref m);
		}

		/// <summary>Draws the text of the document's body in the document's font.</summary>
		private void DrawDocument(Graphics graphics)
		{
			HTMLElementClass body = (HTMLElementClass)((IHTMLDocument2)m_Browser.Document).body;
			graphics.DrawString(body.InnerText, m_Browser.HtmlDocument.Font, Brushes.Black, new RectangleF(0, 0, Math.Max(ClientSize.Width, 1), Math.Max(ClientSize.Height, 1)));
		}
	}
}
