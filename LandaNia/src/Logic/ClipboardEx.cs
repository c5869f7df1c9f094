/*
 * Puts an object on the clipboard from a new single-threaded-apartment thread and blocks until
 * that thread finishes. The object and copy flag travel through static fields because the thread
 * start delegate takes no arguments.
 */
using System.Windows.Forms ; 
using System.Threading ; 

namespace LandaNia.Logic
{
    public class ClipboardEx 
    {
        static private Thread setThread=new Thread(new ThreadStart(SetSTA));
        static private object m_Obj=null;
        static private bool m_Copy=false;

        public static void SetDataObject(object obj, bool copy)
        {
            m_Obj = obj;
            m_Copy =copy;
            if (setThread.IsAlive)
                setThread.Abort() ; 
            setThread=new Thread(new ThreadStart(SetSTA)); 
            // Windows Forms clipboard calls require an STA thread, so the apartment is set before
            // Start.
            setThread.ApartmentState=ApartmentState.STA ;
            setThread.Start();
            setThread.Join(); // Wait for end of thread

        }
        public static void SetDataObject(object obj)
        {
            SetDataObject(obj,false);
        }
        public static void Dispose()
        {
            if (setThread.IsAlive)
                setThread.Abort();
            // Pumps messages until the aborted thread has actually ended.
            while (setThread.IsAlive)
                Application.DoEvents();
        }

        [System.STAThreadAttribute() ]
        static private void SetSTA()
        {
            Clipboard.SetDataObject(m_Obj,m_Copy);
        }
    }

}
