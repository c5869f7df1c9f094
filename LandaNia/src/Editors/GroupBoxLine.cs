/*
 * Draws a group box as its caption followed by one horizontal rule at the caption's mid-height,
 * instead of a framed box. OnPaint measures the caption and draws it, embossed when the control is
 * disabled. It then draws the rule across the rest of the client width, mirrored for right-to-left
 * layout. The rule's colours come from BackColor, and non-flat styles add a second, lighter line.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


#endregion
namespace LandaNia.Editors
{
	/// <summary>
	/// Summary description for GroupBoxLine.
	/// </summary>
	public class GroupBoxLine : System.Windows.Forms.GroupBox
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private Color m_LineColor;

		public GroupBoxLine()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Default value returned by LineColor until the property is set; the setter
			// invalidates the control so it repaints.
			m_LineColor = SystemColors.ControlDark;


		}

        [DescriptionAttribute("The line color.")]
		[Category("Appearance")]
        public Color LineColor {get{return m_LineColor;}set{m_LineColor=value;base.Invalidate();}}

  
      

        /// <summary>
        /// Paints without calling base.OnPaint, so the standard group box frame is not drawn; only
        /// the caption and the rule appear.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Ellipsis trimming shortens a caption that does not fit the client rectangle;
            // right-to-left controls also reverse the text direction.
            StringFormat drawFormat = new StringFormat();
            drawFormat.Trimming = StringTrimming.EllipsisCharacter;
            drawFormat.Alignment = StringAlignment.Near;
            if(this.RightToLeft == RightToLeft.Yes)
                drawFormat.FormatFlags |= StringFormatFlags.DirectionRightToLeft;                            
            // The measured width, limited to the client size, sets where the rule begins or ends
            // so it does not run through the caption.
            SizeF stringSize = e.Graphics.MeasureString(this.Text, this.Font,this.ClientRectangle.Size,drawFormat);
            if (Enabled)
            {
                Brush foreBrush = new SolidBrush(ForeColor);
                e.Graphics.DrawString(this.Text, this.Font, foreBrush, this.ClientRectangle,drawFormat);
                foreBrush.Dispose();
            }
            else
            {
                ControlPaint.DrawStringDisabled(e.Graphics,this.Text, this.Font, this.BackColor,this.ClientRectangle,drawFormat);             
            }   
            
            Pen penBorderHilite = new Pen(ControlPaint.LightLight(this.BackColor), SystemInformation.BorderSize.Height);
            Pen penBorderShadow = new Pen(ControlPaint.Dark(this.BackColor), SystemInformation.BorderSize.Height);                                                 
            // Both ends sit at half the font height; for example, a 13-pixel font puts the rule 6
            // pixels below the top.
            Point hiliteStart = new Point(this.ClientRectangle.Left, this.ClientRectangle.Top + (int)(this.Font.Height / 2f));
            Point shadowStart = new Point(this.ClientRectangle.Right, this.ClientRectangle.Top+ (int)(this.Font.Height/2f));                                 
           

            // Left-to-right: the rule runs from after the caption to the right edge.
            // Right-to-left: it runs from the left edge to just before the right-aligned caption.
            if (this.RightToLeft != RightToLeft.Yes)
                hiliteStart.X += (int)stringSize.Width;
            else
                shadowStart.X -= (int)stringSize.Width;
                                                           
            {
                if (this.FlatStyle == FlatStyle.Flat)
                { 
                    e.Graphics.DrawLine(penBorderShadow, hiliteStart, shadowStart);
                }
                else
                {
                    {
                        // The dark line is drawn first, then the light one is shifted down by half
                        // the border height rounded up (1 pixel for a border height of 1), giving
                        // an etched look.
                        e.Graphics.DrawLine(penBorderShadow, hiliteStart, shadowStart);
                        // now APPEND this to the second so it looks shadowed

                        hiliteStart.Offset(0, (int)Math.Ceiling(SystemInformation.BorderSize.Height / 2.0));
                        shadowStart.Offset(0, (int)Math.Ceiling(SystemInformation.BorderSize.Height / 2.0));
                        e.Graphics.DrawLine(penBorderHilite, hiliteStart, shadowStart);
                    }
               
                }
            }                                                                            

            penBorderHilite.Dispose();
            penBorderShadow.Dispose();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
	}
}
