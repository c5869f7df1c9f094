using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LandaNia.Editors.Wizards
{
	/// <summary>
	/// A full page without the wizard's header band. It draws its own Title, Description and
	/// Description2, with an optional water image from ImageList on the left.
	/// </summary>
	public class WizardWelcomePage : WizardPageBase
	{
		/// <summary>
		/// Width of the band on the left that holds the water image.
		/// </summary>
		private const int WATER_IMAGE_WIDTH = 164;

		private string m_Description2 = "";
		private ImageList m_ImageList = null;
		private int m_ImageIndex = -1;
		private bool m_ShowWaterImage = true;
		private bool m_WelcomePage = true;

		public WizardWelcomePage()
		{
			this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
			this.BackColor = Color.White;
		}

		#region Properties

		[Category("Wizard")]
		public string Description2
		{
			get { return m_Description2; }
			set
			{
				m_Description2 = value;
				Invalidate();
			}
		}

		[Category("Wizard")]
		public ImageList ImageList
		{
			get { return m_ImageList; }
			set
			{
				m_ImageList = value;
				Invalidate();
			}
		}

		[Category("Wizard")]
		public int ImageIndex
		{
			get { return m_ImageIndex; }
			set
			{
				m_ImageIndex = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Draws ImageList's image at ImageIndex in a band on the left.
		/// </summary>
		[Category("Wizard")]
		public bool ShowWaterImage
		{
			get { return m_ShowWaterImage; }
			set
			{
				m_ShowWaterImage = value;
				Invalidate();
			}
		}

		/// <summary>
		/// While true the wizard hides its header band for this page.
		/// </summary>
		[Category("Wizard")]
		public bool WelcomePage
		{
			get { return m_WelcomePage; }
			set
			{
				m_WelcomePage = value;
				OnPageInfoChanged();
			}
		}

		#endregion

		/// <summary>
		/// The water image, or null when it is switched off or the index is not in the list.
		/// </summary>
		private Image WaterImage
		{
			get
			{
				if (m_ShowWaterImage && m_ImageList != null && m_ImageIndex >= 0 && m_ImageIndex < m_ImageList.Images.Count)
					return m_ImageList.Images[m_ImageIndex];
				return null;
			}
		}

		/// <summary>
		/// Text drawn at the bottom of the page; the final page uses it for its hint.
		/// </summary>
		protected virtual string BottomText
		{
			get { return ""; }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int left = 16;
			Image water = WaterImage;
			if (water != null)
			{
				e.Graphics.DrawImage(water, new Rectangle(0, 0, WATER_IMAGE_WIDTH, ClientSize.Height));
				left += WATER_IMAGE_WIDTH;
			}
			int width = Math.Max(ClientSize.Width - left - 16, 1);
			using (Font titleFont = new Font(Font.FontFamily, 12f, FontStyle.Bold))
			using (Brush brush = new SolidBrush(ForeColor))
			{
				int top = 16;
				top += DrawText(e.Graphics, Title, titleFont, brush, left, top, width) + 16;
				top += DrawText(e.Graphics, Description, Font, brush, left, top, width) + 12;
				DrawText(e.Graphics, Description2, Font, brush, left, top, width);
				string bottom = BottomText;
				if (bottom != null && bottom.Length > 0)
				{
					int height = (int)Math.Ceiling(e.Graphics.MeasureString(bottom, Font, width).Height);
					DrawText(e.Graphics, bottom, Font, brush, left, ClientSize.Height - height - 16, width);
				}
			}
		}

		/// <summary>
		/// Draws wrapped text and returns the height it took.
		/// </summary>
		private static int DrawText(Graphics g, string text, Font font, Brush brush, int left, int top, int width)
		{
			if (text == null || text.Length == 0)
				return 0;
			SizeF size = g.MeasureString(text, font, width);
			g.DrawString(text, font, brush, new RectangleF(left, top, width, size.Height + 1));
			return (int)Math.Ceiling(size.Height);
		}
	}
}
