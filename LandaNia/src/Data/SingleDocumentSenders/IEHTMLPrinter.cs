/*
 * Prints letters by loading each recipient's HTML into an Internet Explorer COM instance and
 * printing without a prompt. StartSending swaps the user's IE page-setup header, footer and
 * margins in the registry, and the Windows default printer, for the values from the preferences.
 * EndSending quits IE and puts the saved values back. Send writes the personalized HTML to a temp
 * file, and PrintHTMLPage blocks until the IE event handlers set the navigation and print flags.
 * StartSending, the Send calls and EndSending must come in that order.
 */
using System;
using System.IO;

using LandaNia.Logic;
using Microsoft.Win32;
using SHDocVw;
using mshtml;

using System.Diagnostics;

namespace LandaNia.Data.SingleDocumentSenders
{
    public partial class IEHTMLPrinter : HTMLPrinter
    {
        /// <summary>
        /// Set at construction, so EndSending has a printer to restore even if StartSending never
        /// reached its own read.
        /// </summary>
        private string m_WinDefaultPrinter = PrintInformation.GetDefaultPrinter();
        private InternetExplorer m_IE;        
        private IHTMLDocument2 m_HTMLDoc2;
        private string m_UserIEFooter;
        private string m_UserIEHeader;
        private PaperMargin m_TempMargin;
        private string m_AdjustedHTML = "";
        /// <summary>
        /// Missing.Value fills the optional COM arguments of Navigate and ExecWB by ref.
        /// </summary>
        private object noValue = System.Reflection.Missing.Value;

        /// <summary>
        /// Set by the NavigateComplete2 and PrintTemplateTeardown handlers and polled by
        /// PrintHTMLPage; each is reset before the operation it waits for.
        /// </summary>
        private bool m_navigationComplete = false;
        private bool m_IE6IsInstalled = false;
        private bool m_Printed = false;
        /// <summary>
        /// Tells EndSending that the registry key was found and overwritten, so it restores only
        /// what StartSending changed.
        /// </summary>
        private bool m_PageSetupChanged = false;

        /// <summary>
        /// The user's previous margin strings; null means the value did not exist, and EndSending
        /// then deletes it instead of writing it back.
        /// </summary>
        private string leftMargin = null;
        private string rightMargin = null;
        private string topMargin = null;
        private string bottomMargin = null;

        private string m_TempFooterValue = "";
        private string m_TempHeaderValue = "";

        public IEHTMLPrinter(Letter letter) : base(letter)
        {
            Init();
        }

        public override void StartSending()
        {
            // Returns before base.StartSending on failure, so ReadyToSend stays false and Send
            // refuses.
            if ( !CanSendDocument() || !StartIE() ) { return; }

            string regKeyName = @"Software\Microsoft\Internet Explorer\PageSetup";

            try
            {
                // A disabled header or footer preference writes an empty string.
                m_TempFooterValue = LandaniaPreferences.Instance.UsePrintFooter ? LandaniaPreferences.Instance.PrintFooter : "";
                m_TempHeaderValue = LandaniaPreferences.Instance.UsePrintHeader ? LandaniaPreferences.Instance.PrintHeader : "";
                m_TempMargin = LandaniaPreferences.Instance.PaperMargin;
                
                RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(regKeyName, true);
                
                if ( registryKey != null )
                {
                    m_PageSetupChanged = true;
                    //footer
                    m_UserIEFooter = registryKey.GetValue("footer") != null ? registryKey.GetValue("footer").ToString() : "";
                    registryKey.SetValue("footer", m_TempFooterValue);
                    //header
                    m_UserIEHeader = registryKey.GetValue("header") != null ? registryKey.GetValue("header").ToString() : "";
                    registryKey.SetValue("header", m_TempHeaderValue);
                    //left margin
                    
                    leftMargin = registryKey.GetValue("margin_left") != null ? registryKey.GetValue("margin_left").ToString() : null;
                    // The inch value is written with a dot as decimal separator whatever the
                    // culture, e.g. "0,75" becomes "0.75".
                    registryKey.SetValue("margin_left", UnitConversions.FromPointToInch( m_TempMargin.Left ).ToString().Replace(",", ".") );
                    //right margin
                    rightMargin = registryKey.GetValue("margin_right") != null ? registryKey.GetValue("margin_right").ToString() : null;
                    registryKey.SetValue("margin_right", UnitConversions.FromPointToInch(m_TempMargin.Right).ToString().Replace(",", "."));
                    //top margin
                    topMargin = registryKey.GetValue("margin_top") != null ? registryKey.GetValue("margin_top").ToString() : null;
                    registryKey.SetValue("margin_top", UnitConversions.FromPointToInch(m_TempMargin.Top).ToString().Replace(",", "."));
                    //bottom margin
                    bottomMargin = registryKey.GetValue("margin_bottom") != null ? registryKey.GetValue("margin_bottom").ToString() : null;
                    registryKey.SetValue("margin_bottom", UnitConversions.FromPointToInch(m_TempMargin.Bottom).ToString().Replace(",", "."));

                    registryKey.Close();
                }

                // Read again just before the switch, replacing the value taken at construction.
                m_WinDefaultPrinter = PrintInformation.GetDefaultPrinter();
                PrintInformation.SetDefaultPrinter(LandaniaPreferences.Instance.STDPrinter);
            }
            catch
            {
            }

            // Any registry or printer error above has been swallowed, so sending goes on with
            // whatever settings are in place.
            m_AdjustedHTML = Document.FullHTML;

        
            base.StartSending();
        }

        public override bool Send(Customer recipiant, ref string err)
        {
            if ( !ReadyToSend ) { return false; }

            bool sendOK = false;            
            string tempFile = "";
            // A null m_HTMLDoc2 counts as not ready; a failing recipient check leaves its own
            // message in err instead.
            if (Document.CanSendToRecipiant(recipiant, ref err) && m_HTMLDoc2 != null)
            {
                
                try
                {
                    string docHTML = DocumentParser.ParseDocument(Document, recipiant, m_AdjustedHTML);
                    docHTML = DocumentParser.AddAditionalHTML(Document, recipiant, docHTML);

                    // Written with a .html extension and deleted in finally, where a failing
                    // delete is ignored.
                    tempFile = PathEx.GetTempFileName(".html");
                    StreamWriter sw = new StreamWriter(tempFile, false);
                    sw.Write(docHTML);
                    sw.Close();



                    PrintHTMLPage(tempFile);

                    sendOK = true;
                }
                catch (Exception ex)
                {
                    err = ex.Message;
                }
                finally
                {
                    if (tempFile != "")
                    {
                        try { File.Delete( tempFile ); }
                        catch 
                        {
                        }
                    }
                }
            }
            else if (m_HTMLDoc2 == null)
            {
                err = ResLocator.GetResStr(ResLocator.UIResManager, "RES_ERR_LetterNotReady");
            }

            return sendOK;
        }

        public override bool CanSendDocument(ref string err)
        {
            // Demo mode skips the checks because PrintHTMLPage returns without printing there.
            if (!LandaniaPreferences.Instance.RunInDemoMode)
            {
                bool result = true;

                string prn = LandaniaPreferences.Instance.STDPrinter;

                if (prn == null || prn == "")
                {
                    err = ResLocator.GetResStr(ResLocator.DataResManager, "RES_ERR_NoPrintersInstalled");
                    result = false;
                }

                // Only the first failing check sets err; the IE result comes from Init at
                // construction.
                if (result && !this.m_IE6IsInstalled)
                {
                    err = ResLocator.GetResStr(ResLocator.DataResManager, "RES_ERR_NoIEInstalled");
                    result = false;
                }

               return result;
            }
            else
            {
                return true;
            }
        }

        public override void EndSending()
        {
            // IE is shut down before the page setup is restored.
            KillIE();

            string regKeyName = @"Software\Microsoft\Internet Explorer\PageSetup";

            try
            {
                RegistryKey registryKey = m_PageSetupChanged ? Registry.CurrentUser.OpenSubKey(regKeyName, true) : null;
                if (registryKey != null)
                {
                    object tempValue = registryKey.GetValue("footer");
                    // Header and footer are put back only if the key still holds what this run
                    // wrote, so a value changed in the meantime is kept.
                    if (tempValue != null && tempValue.Equals(m_TempFooterValue))
                    {
                        registryKey.SetValue("footer", m_UserIEFooter);
                    }

                    tempValue = registryKey.GetValue("header");
                    if (tempValue != null && tempValue.Equals(m_TempHeaderValue) )
                    {
                        registryKey.SetValue("header", m_UserIEHeader);
                    }

                    tempValue = registryKey.GetValue("margin_left");
                    if (tempValue != null)
                    {
                        // A null saved margin means the user had none, so the value is deleted; a
                        // margin is only touched when the key holds one now.
                        if (leftMargin == null)
                        {
                            registryKey.DeleteValue("margin_left", false);
                        }
                        else
                        {
                            registryKey.SetValue("margin_left", leftMargin);
                        }
                    }

                    tempValue = registryKey.GetValue("margin_right");
                    if (tempValue != null)
                    {
                        if (rightMargin == null)
                        {
                            registryKey.DeleteValue("margin_right", false);
                        }
                        else
                        {
                            registryKey.SetValue("margin_right", rightMargin);
                        }
                    }


                    tempValue = registryKey.GetValue("margin_top");
                    if (tempValue != null)
                    {
                        if (topMargin == null)
                        {
                            registryKey.DeleteValue("margin_top", false);
                        }
                        else
                        {
                            registryKey.SetValue("margin_top", topMargin);
                        }
                    }

                    tempValue = registryKey.GetValue("margin_bottom");
                    if (tempValue != null)
                    {
                        if (bottomMargin == null)
                        {
                            registryKey.DeleteValue("margin_bottom", false);
                        }
                        else
                        {
                            registryKey.SetValue("margin_bottom", bottomMargin);
                        }
                    }
                    registryKey.Close();
                }

                // Restores the printer saved in m_WinDefaultPrinter; errors anywhere in the
                // restore are swallowed.
                PrintInformation.SetDefaultPrinter(m_WinDefaultPrinter);
            }
            catch
            {
            }
            // Reset so a second EndSending does not restore the page setup again.
            m_PageSetupChanged = false;
            base.EndSending();
        }

        /// <summary>
        /// Navigation, loading and printing are asynchronous COM operations. Each wait sleeps on
        /// the letter worker until the IE events set the flags; it pumps no messages, as the
        /// window's messages are the window thread's.
        /// </summary>
        public override void PrintHTMLPage(string htmlFile)
        {
            if (LandaniaPreferences.Instance.RunInDemoMode) { return; }
            // Reset before Navigate so an earlier completion cannot end the wait; the loop ends
            // only when NavigateComplete2 sets the flag.
            m_navigationComplete = false;
            m_IE.Navigate( htmlFile, ref noValue, ref noValue, ref noValue, ref noValue);
           
            while ( !m_navigationComplete )
            {
                System.Threading.Thread.Sleep(20);
            }

           
            // Then polls readyState until it is no longer "loading", so printing starts on a
            // loaded page.
            while ( m_HTMLDoc2.readyState == "loading" )
            {
                System.Threading.Thread.Sleep(20);
            }
            
            // Reset before ExecWB; the PrintTemplateTeardown handler sets it once IE has finished
            // with the print template.
            m_Printed = false;
            m_IE.ExecWB(SHDocVw.OLECMDID.OLECMDID_PRINT, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER, ref noValue, ref noValue);
            while (!m_Printed)
            {
                System.Threading.Thread.Sleep(20);
            }

            // Ticks are 100 ns: after 0.99 s, 9,900,000 / 10,000,000 = 0 and the loop goes on;
            // after 1 s the quotient is 1 and it stops.
            long prev = DateTime.Now.Ticks;
            // Waits until at least one whole second has passed, so the next Navigate does
            // not cut off the job that was just spooled.
            while ((DateTime.Now.Ticks - prev) / TimeSpan.TicksPerSecond <= 0) // wait up to one second
            {
                System.Threading.Thread.Sleep(20);
            }
        }

        protected void Init()
        {
            TestIfIE6Installed();
        }

        /// <summary>
        /// Quits IE and releases the COM object, ignoring errors; the field is always nulled, so a
        /// later call does nothing.
        /// </summary>
        private void KillIE()
        {
            try
            {
                if (m_IE != null)
                {
                    m_IE.Quit();
                    Helpers.ReleaseComObject(m_IE);
                }
            }
            catch { }
            m_IE = null;
        }

        /// <summary>
        /// Reads the default value of IE's App Paths key as the executable path. IE counts as
        /// installed when that file exists and its major file version is at least 6, e.g. 11.0
        /// passes and 5.5 fails. A missing key or file leaves false.
        /// </summary>
        private void TestIfIE6Installed()
        {
            m_IE6IsInstalled = false;

            string regKeyName = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\IEXPLORE.EXE";
            RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(regKeyName);
            if ( registryKey != null )
            {                
                string path = registryKey.GetValue("", true).ToString();
                FileInfo fileInfo = new FileInfo( path );

                if ( fileInfo.Exists )
                {
                    FileVersionInfo fv = FileVersionInfo.GetVersionInfo( path );                    
                    m_IE6IsInstalled = fv.FileMajorPart >=6;
                }
            }
        }

        private void m_IE_NavigateComplete2(object pDisp, ref object URL)
        {
            m_navigationComplete = true;
        }

        private void m_IE_PrintTemplateTeardown(object pDisp)
        {
            m_Printed = true;
        }

        /// <summary>
        /// Quits IE on finalization as well; KillIE does nothing once m_IE is null.
        /// </summary>
        ~IEHTMLPrinter()
        {
            KillIE();
        }
    }
}
