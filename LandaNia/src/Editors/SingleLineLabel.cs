/*
 * Draws a label's text on one unwrapped line. The text is measured with unlimited width and placed
 * by its alignment. When it is wider than the control, it switches to right alignment, so the end
 * of the text stays visible and the start is clipped.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;

namespace LandaNia.Editors
{
    public class SingleLineLabel : System.Windows.Forms.Label
    {
        public SingleLineLabel()
        {

        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // A width limit of int.MaxValue keeps the measurement on one line, so newSize.Width is
            // the full unwrapped width.
            SizeF newSize = e.Graphics.MeasureString(this.Text, this.Font, int.MaxValue, StringFormat.GenericDefault);
            ContentAlignment align = this.TextAlign;
            if (newSize.Width > this.Width)
            {
                align = ContentAlignment.MiddleRight;
            }
            // Example: a 100x20 label whose text measures 150x14 uses MiddleRight, giving x = 100
            // - 150 - 2 = -52 and y = 3, so drawing starts left of the control.
            Point offset = this.GetPositionForAlignment(new Size((int)newSize.Width, (int)newSize.Height), this.Size, align, 2);

            e.Graphics.DrawString(this.Text, this.Font, new SolidBrush(this.ForeColor), new Rectangle(offset.X, offset.Y, (int)newSize.Width + 2, (int)newSize.Height + 2), StringFormat.GenericDefault);
        }


        /// <summary>
        /// Returns the top-left point that places objSize inside parentSize. Edges get
        /// defaultOffset pixels of padding and centered axes use integer halves; for example,
        /// TopCenter with widths 100 and 61 gives x = 19 and y = defaultOffset.
        /// </summary>
        protected System.Drawing.Point GetPositionForAlignment(Size objSize, Size parentSize, ContentAlignment alignment, int defaultOffset)
        {
            int x = 0;
            int y = 0;

            if (alignment == ContentAlignment.BottomCenter)
            {
                x = ((parentSize.Width - objSize.Width) / 2);
                y = parentSize.Height - objSize.Height - defaultOffset;
            }
            else if (alignment == ContentAlignment.BottomLeft)
            {
                x = defaultOffset;
                y = parentSize.Height - objSize.Height - defaultOffset;
            }
            else if (alignment == ContentAlignment.BottomRight)
            {
                x = parentSize.Width - objSize.Width - defaultOffset;
                y = parentSize.Height - objSize.Height - defaultOffset;
            }
            else if (alignment == ContentAlignment.MiddleCenter)
            {
                x = ((parentSize.Width - objSize.Width) / 2);
                y = ((parentSize.Height - objSize.Height) / 2);
            }
            else if (alignment == ContentAlignment.MiddleLeft)
            {
                x = defaultOffset;
                y = ((parentSize.Height - objSize.Height) / 2);
            }
            else if (alignment == ContentAlignment.MiddleRight)
            {
                x = parentSize.Width - objSize.Width - defaultOffset;
                y = ((parentSize.Height - objSize.Height) / 2);
            }
            else if (alignment == ContentAlignment.TopCenter)
            {
                x = ((parentSize.Width - objSize.Width) / 2);
                y = defaultOffset;
            }
            else if (alignment == ContentAlignment.TopLeft)
            {
                x = defaultOffset;
                y = defaultOffset;
            }
            else if (alignment == ContentAlignment.TopRight)
            {
                x = parentSize.Width - objSize.Width - defaultOffset;
                y = defaultOffset;
            }

            System.Drawing.Point position = new System.Drawing.Point(x, y);

            return position;

        }
    }
}
