/*
 * Owner-draws a combo box whose entries can show an image, text, or both. Items may be
 * ImageComboBoxItem objects, which carry either their own Image or an index into the control's
 * ImageList, or any other object shown through its ToString. OnDrawItem decides per item what to
 * draw, and falls back to plain text when drawing throws.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LandaNia.Editors
{
	/// <summary>
	/// Summary description for ImageComboBox.
	/// </summary>
	public class ImageComboBox : System.Windows.Forms.ComboBox
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Starts as an empty ImageList with the default 16x16 image size; its ImageSize also sets
		/// how far text is indented beside an image.
		/// </summary>
		ImageList m_Images = new ImageList();
		bool m_ShowTextBesidesImage = false;
		

		public CustomDrawItemEventHandler CustomDrawItemEvent;
		public ImageComboBox()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Fixed owner drawing makes the control call OnDrawItem for each entry it paints.
			this.DrawMode = DrawMode.OwnerDrawFixed;
		}

		public ImageList ImageList
		{
			get { return m_Images; }
			set { m_Images = value;	this.Refresh();}
		}


		[DefaultValue(false)]
		public bool ShowTextBesidesImage
		{
			get { return m_ShowTextBesidesImage;}
			set
			{
				m_ShowTextBesidesImage = value;
				this.Refresh();
			}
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

		/// <summary>
		/// Order of preference: the item's own image, stretched to the whole item bounds; then its
		/// ImageList image at native size; then text only. Text beside an image starts
		/// ImageList.ImageSize.Width pixels in, for example 16 with the default list.
		/// </summary>
		protected override void OnDrawItem(DrawItemEventArgs ea)
		{ 
			ea.DrawBackground();
			ea.DrawFocusRectangle();
			
			ImageComboBoxItem curItem;
			Size imgSize  = ImageList.ImageSize;
			Rectangle drawRect = ea.Bounds;

			try
			{
			if(Items[ea.Index] is ImageComboBoxItem )
			{
				curItem = (ImageComboBoxItem) Items[ea.Index];
				if(curItem.OwnImage != null)
				{
					ea.Graphics.DrawImage(curItem.OwnImage,new Rectangle(drawRect.Left,drawRect.Top,drawRect.Width,drawRect.Height));
					if(ShowTextBesidesImage)ea.Graphics.DrawString(curItem.Text,ea.Font,new SolidBrush(ea.ForeColor),drawRect.Left + imgSize.Width,drawRect.Top);
				}
				else if(curItem.ImageIndex != -1)
				{
					m_Images.Draw(ea.Graphics,drawRect.Left,drawRect.Top,curItem.ImageIndex);
					if(ShowTextBesidesImage)ea.Graphics.DrawString(curItem.Text,ea.Font,new SolidBrush(ea.ForeColor),drawRect.Left + imgSize.Width,drawRect.Top);
				}
				else //item dosn't have an image
				{
					ea.Graphics.DrawString(curItem.Text,ea.Font,new SolidBrush(ea.ForeColor),drawRect.Left,drawRect.Top);
				}
			}// if item is ImageComboBoxItem
			else
			{ // item is a simple string
				ea.Graphics.DrawString(Items[ea.Index].ToString(),ea.Font,new SolidBrush(ea.ForeColor),drawRect.Left,drawRect.Top);
			}
			}
			catch
			{
				// Reached when drawing throws, for example on Items[-1] while no entry is
				// selected; an index of -1 draws the control's Text instead of an entry.
				if (ea.Index != -1)
				{
					ea.Graphics.DrawString(Items[ea.Index].ToString(), ea.Font, new SolidBrush(ea.ForeColor), drawRect.Left, drawRect.Top);
				}
				else
				{
					ea.Graphics.DrawString(this.Text, ea.Font, new SolidBrush(ea.ForeColor), drawRect.Left, drawRect.Top);
				}
			}
			base.OnDrawItem (ea);
		}

		private void OnCustomDrawItemEvent(DrawItemEventArgs ea)
		{
			// Raises CustomDrawItemEvent only when a handler is attached.
			if(CustomDrawItemEvent != null)
				CustomDrawItemEvent(this,ea); 
		}
	}

	/// <summary>
	/// Combo entry holding display text and either an ImageList index or its own Image; ImageIndex
	/// stays -1 when no index is given.
	/// </summary>
	public class ImageComboBoxItem
	{
		string m_Text = "";
		int m_ImageIndex = -1;
		Image m_Image = null;

		public ImageComboBoxItem(string text, int imageIndex)
		{
			m_Text = text;
			// Negative indexes are ignored and leave -1, which OnDrawItem reads as having no list
			// image.
			if(imageIndex >= 0)
				m_ImageIndex = imageIndex;
		}
		public ImageComboBoxItem(string text, Image ownImage)
		{
			m_Text = text;
			m_Image = ownImage;
		}

		public string Text
		{
			get{return m_Text;}
		}

		public int ImageIndex
		{
			get{return m_ImageIndex;}
		}

		public Image OwnImage
		{
			get{return m_Image;}
		}

		public override string ToString()
		{
			return Text;
		}

		/// <summary>
		/// Items with the same Text are equal whatever their images, so searches such as
		/// Items.IndexOf match by text; other objects fall back to reference equality.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(obj is ImageComboBoxItem)
				return Text.Equals(((ImageComboBoxItem)obj).Text);
			
			return base.Equals (obj);
		}

	}
	
}
