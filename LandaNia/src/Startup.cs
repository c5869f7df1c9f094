using System;
using System.Diagnostics;

namespace LandaNia
{
    /// <summary>
    /// Summary description for Startup.
    /// </summary>
    public class Startup : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public Startup()
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }


        private void InitializeComponent()
        {
        }

        private static Main m_Main = null;
        private static bool m_Restart = false;
        private static string m_RestartArgs = "";

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            //Set the language of the thread that runs the program
            try{
                // Set before any form or resource lookup so that all UI text uses the chosen
                // language. If it fails, the error is logged and the program continues in the
                // default culture.
                System.Threading.Thread.CurrentThread.CurrentUICulture = 
                        new System.Globalization.CultureInfo(LandaNia.Data.LandaniaRegistryInfo.Language);
            }
            catch(Exception e)
            {
                LandaNia.Data.LogFiles.MainLogFile.Instance.WriteMessage(String.Format
                    (LandaNia.Logic.ResLocator.GetResStr(LandaNia.Logic.ResLocator.UIResManager,"RES_ERR_CouldnotSetLanguage"),e.Message));
            }

            try
            {
                
                LandaNia.Data.LogFiles.MainLogFile.Instance.WriteMessage(
                    LandaNia.Logic.ResLocator.GetResStr(LandaNia.Logic.ResLocator.UIResManager,"RES_INFO_StartingProgram"));             

                MainParameters mp = new MainParameters(args);
                // When the check fails, no window opens, but the finally block still releases the
                // log files.
                if(LandaNia.Main.CheckIfProgramCanRun())
                {
                    m_Main = new Main(mp.ProjectFile, mp.RecipientsFile, mp.IsLorlelioFile);
                    System.Windows.Forms.Application.Run(m_Main );
                }
            }
            catch(Exception e)
            {
                string inner = (e.InnerException != null ? " (" + e.InnerException.ToString() + ")" : "");
                string stack = e.StackTrace;
                LandaNia.Data.LogFiles.MainLogFile.Instance.WriteMessage(String.Format(LandaNia.Logic.ResLocator.GetResStr(
                    LandaNia.Logic.ResLocator.UIResManager, "RES_ERR_FatalError"), e.Message + inner));
                LandaNia.Data.LogFiles.MainLogFile.Instance.WriteMessage("Stack: " + stack);
                // Saved explicitly so that the fatal error and stack reach the file before
                // shutdown.
                LandaNia.Data.LogFiles.MainLogFile.Instance.Save();
            }
            finally
            {
                DisposeRemaining();
                // Runs even after a fatal error, and only once the message loop has ended and the
                // log files have been disposed, so the new process never overlaps a running
                // window.
                if(m_Restart)
                    Process.Start(System.Windows.Forms.Application.ExecutablePath, m_RestartArgs);
            }
        }

        /// <summary>
        /// Restart the application without parameters
        /// </summary>
        /// <remarks>
        /// After calling this method the landania.exe process will exit after current processing has
        /// finished and will then be restarted without parameters.
        /// </remarks>
        public static void RestartApplication()
        {
            // An empty string starts the new process with no arguments.
            RestartApplication("");
        }
        /// <summary>
        /// Restart the application with arguments
        /// </summary>
        /// <param name="arguments">
        /// The arguments as they should be supplied to the application.
        /// These must still be in the format as supplied on command line.
        /// As in /pro=Project.opm and /rec=Recipients.opr
        /// </param>
        /// <remarks>
        /// After calling this method the landania.exe process will exit after current processing has
        /// finished and will then be restarted with parameters as supplied.
        /// </remarks>
        public static void RestartApplication(string arguments)
        {
            if(m_Main != null)
                m_Main.Close();
            System.Windows.Forms.Application.Exit();
            // Set just after Exit is requested. Main reads these flags only once Application.Run
            // has returned.
            m_Restart = true;
            m_RestartArgs = arguments;
        }

        public static void DisposeRemaining()
        {
            // Disposal errors are swallowed so that a failing log file cannot stop the restart in
            // Main.
            try
            {               
                LandaNia.Data.LogFiles.MainLogFile.Instance.Dispose();
                LandaNia.Data.LogFiles.MailLogFile.Instance.Dispose();
                LandaNia.Data.LogFiles.FaxLogFile.Instance.Dispose();
                LandaNia.Data.LogFiles.LetterLogFile.Instance.Dispose();
                LandaNia.Logic.ClipboardEx.Dispose();
            }
            catch{}
        }

    }//T
}//Nspace
