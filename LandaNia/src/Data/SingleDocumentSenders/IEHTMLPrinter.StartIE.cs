using System;
using SHDocVw;
using mshtml;

namespace LandaNia.Data.SingleDocumentSenders
{
    public partial class IEHTMLPrinter
    {
        /// <summary>
        /// Starts a hidden Internet Explorer with the navigation and print handlers hooked, and
        /// loads a blank page so that its document is there. Returns false, with no IE left, when
        /// IE cannot be started.
        /// </summary>
        private bool StartIE()
        {
            try
            {
                m_IE = new InternetExplorerClass();
                m_IE.Visible = false;
                m_IE.NavigateComplete2 += new DWebBrowserEvents2_NavigateComplete2EventHandler(m_IE_NavigateComplete2);
                m_IE.PrintTemplateTeardown += new DWebBrowserEvents2_PrintTemplateTeardownEventHandler(m_IE_PrintTemplateTeardown);

                m_navigationComplete = false;
                m_IE.Navigate("about:blank", ref noValue, ref noValue, ref noValue, ref noValue);
                while (!m_navigationComplete)
                {
                    System.Threading.Thread.Sleep(20);
                }
                m_HTMLDoc2 = (IHTMLDocument2)m_IE.Document;
                return true;
            }
            catch (Exception)
            {
                KillIE();
                m_HTMLDoc2 = null;
                return false;
            }
        }
    }
}
