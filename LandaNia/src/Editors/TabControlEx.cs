/*
 * Extends the tab control so the current tab can be locked. While SelectedTabLocked is set, an
 * application-wide message filter swallows plain left-button presses over any tab header, and the
 * control leaves the Tab-key order. The filter is registered in the constructor and removed again
 * in Dispose(true). Hovering over a header also forces a repaint.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LandaNia.Editors
{
    /// <summary>
    /// This class adds TabControl a new feature: lock the selected tab.
    /// </summary>


    public class TabControlEx : System.Windows.Forms.TabControl, System.Windows.Forms.IMessageFilter
    {
        //Component Designer variable
        private System.ComponentModel.Container components = null;

        protected static int WM_CHAR = 0x0102;
        protected static int WM_KEYUP = 0x0101;
        protected static int WM_KEYDOWN = 0x0100;

        //the tab is locked or not
        private bool m_SelectedTabLocked = false;

        public TabControlEx()
            : base()
        {
            Application.AddMessageFilter(this);
        }

        [DefaultValue(false)]
        public bool SelectedTabLocked
        {
            get
            {
                return m_SelectedTabLocked;
            }
            set
            {
                m_SelectedTabLocked = value;
                OnSelectedTabLockedChanged();
            }
        }

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Application.RemoveMessageFilter(this);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        private void OnSelectedTabLockedChanged()
        {
            // Locking removes the control from keyboard tab navigation; unlocking restores
            // TabStop.
            base.TabStop = !m_SelectedTabLocked;
        }

        private bool MouseHoveringOverTab(int tabIndex)
        {
            // GetTabRect works in client coordinates, so the screen cursor position is converted
            // before the containment test.
            Rectangle rect = base.GetTabRect(tabIndex);
            Point clientPoint = base.PointToClient(MousePosition);
            return rect.Contains(new Rectangle(clientPoint, new Size(1, 1)));
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);

            int i = 0;
            bool b = false;
            // Setting i to TabCount ends the loop early while b keeps the true result of the
            // matching tab.
            for (; i < TabCount; i++)
            {
                b = MouseHoveringOverTab(i);
                if (b)
                {
                    i = TabCount;
                }
            }

            if (b)
            {
                base.Invalidate();
            }
        }

        #region IMessageFilter Members

        public bool PreFilterMessage(ref Message m)
        {
            if (m_SelectedTabLocked)
            {
                //left mouse button down
                if (m.Msg == 0x0201)
                {
                    // A wParam of exactly 1 means only the left button is down, with no modifier
                    // keys or other buttons, so Shift- or Ctrl-clicks are not blocked.
                    if (m.WParam.ToInt32() == 1)
                    {
                        int i = 0;
                        bool b = false;
                        for (; i < TabCount; i++)
                        {
                            b = MouseHoveringOverTab(i);
                            if (b)
                            {
                                i = TabCount;
                            }
                        }

                        if (b)
                        {
                            // Returning true drops the message before it is dispatched, so the
                            // click never reaches the tab control and the selection cannot change.
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        #endregion
    }
}
