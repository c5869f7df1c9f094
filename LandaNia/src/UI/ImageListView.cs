/*
 * Shows images as a grid of fixed-size tiles in a WinForms panel, and provides a tree node and
 * list item that carry a directory or image path. Items go into a collection, and its change
 * events make an inner panel create or remove one tile per item. The inner panel then resizes
 * itself and repositions the tiles. A tile taking focus sets the outer control's SelectedItem.
 * That raises SelectedIndexChanged, which focuses the matching tile and repaints a blue frame
 * around it. The collection must exist before the inner panel is built, because the inner panel
 * subscribes to the collection's events in its constructor.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LandaNia.Imaging;
using LandaNia.Logic;

namespace LandaNia.UI
{
	/// <summary>
	/// Tree node whose text is the last segment of a directory path, while Directory keeps the full
	/// path; the parameterless constructor leaves both empty.
	/// </summary>
	internal class DirTreeNode : TreeNode
	{
		private string m_Dir = "";
		private string m_DirName = "";
		
		public DirTreeNode()
		{
		}
		public DirTreeNode(string dir) : base("")
		{
			Init(dir);
		}
		public DirTreeNode(string dir, int imageIndex, int selectedImageIndex) : base("", imageIndex, selectedImageIndex)
		{
			Init(dir);
		}
		public DirTreeNode(string dir, int imageIndex, int selectedImageIndex, TreeNode[] children) : base("", imageIndex, selectedImageIndex, children)
		{
			Init(dir);
		}
		public DirTreeNode(string dir, TreeNode[] children) : base("", children)
		{
			Init(dir);
		}

		public string Directory
		{
			get {return m_Dir;}
		}

		private void Init(string dir)
		{
			m_Dir = dir;
			// DirectoryInfo.Name gives the final path segment, e.g. "C:\Photos\Trips" shows as
			// "Trips".
			m_DirName = new System.IO.DirectoryInfo(dir).Name;
			this.Text = m_DirName;
		}

		public override string ToString()
		{
			return m_DirName;
		}
	}
	

	internal class ImageListViewItem : ListViewItem
	{
		private Image m_Image;
		private string m_ImgPath = "";
		private string m_ImgName = "";

		public ImageListViewItem(string imgPath, int imgIndex) : base("", imgIndex)
		{
			m_ImgPath = imgPath;
			m_ImgName = Helpers.GetFileNameWithoutExtension(new System.IO.FileInfo(imgPath).Name);
			this.Text = m_ImgName;
		}
		/// <summary>
		/// Only this constructor loads Image; the indexed one above leaves it null, and tiles paint
		/// from Image.
		/// </summary>
		public ImageListViewItem(string imgPath)
		{
			// Image.FromFile keeps the file open for as long as the Image lives.
			m_Image = Image.FromFile(imgPath);
			m_ImgPath = imgPath;
			m_ImgName = Helpers.GetFileNameWithoutExtension(new System.IO.FileInfo(imgPath).Name);
			this.Text = m_ImgName;
		}

		public Image Image
		{
			get {return m_Image;}
		}

		public string ImagePath
		{
			get {return m_ImgPath;}
		}

		public override string ToString()
		{
			return m_ImgName;
		}
	}

	/// <summary>
	/// Typed collection that raises CollectionChanged once per insert or remove. Clear raises only
	/// CollectionCleared, so listeners must handle both events.
	/// </summary>
	internal class ImageListViewItems: CollectionBase
	{
		public ImageListViewItems()
		{
		}

		public event CollectionChangeEventHandler CollectionChanged = null;
		public event EventHandler CollectionCleared = null;

		public int Add(ImageListViewItem item)
		{
			return List.Add(item);
		}
		public void Remove(ImageListViewItem item)
		{
			List.Remove(item);
		}
		protected override void OnClearComplete()
		{
			base.OnClearComplete ();
			OnCollectionCleared(new EventArgs());
		}
		protected override void OnInsertComplete(int index, object value)
		{
			this.OnCollectionChanged(new CollectionChangeEventArgs(CollectionChangeAction.Add, value));
			base.OnInsertComplete (index, value);
		}
		protected override void OnRemoveComplete(int index, object value)
		{
			OnCollectionChanged(new CollectionChangeEventArgs(CollectionChangeAction.Remove, value));
			base.OnRemoveComplete (index, value);
		}
		/// <summary>
		/// Replacement is reported as Remove then Add, so the old tile is dropped and the new one
		/// is appended at the end of the grid rather than at the index.
		/// </summary>
		protected override void OnSetComplete(int index, Object oldValue, Object newValue)
		{
			OnCollectionChanged(new CollectionChangeEventArgs(CollectionChangeAction.Remove, oldValue));
			OnCollectionChanged(new CollectionChangeEventArgs(CollectionChangeAction.Add, newValue));
			base.OnSetComplete (index, oldValue, newValue);
		}
		protected virtual void OnCollectionCleared(EventArgs e)
		{
			if (CollectionCleared != null)
				CollectionCleared(this, new EventArgs());
		}
		protected virtual void OnCollectionChanged(CollectionChangeEventArgs e)
		{
			if (CollectionChanged != null)
				CollectionChanged(this, e);
		}
	}

	/// <summary>
	/// Scrolling outer panel; the inner panel grows taller than it, so AutoScroll shows a
	/// scrollbar.
	/// </summary>
	internal class ImageListView : Panel
	{
		private InternalImageListView m_InternalImgLstView;
		private ImageListViewItems m_ImageListViewItems;
		private ImageListViewItem m_SelectedItem;

		public event EventHandler SelectedIndexChanged;
		

		public ImageListView()
		{
			BackColor = Color.White;
			BorderStyle = BorderStyle.Fixed3D;
			m_ImageListViewItems = new ImageListViewItems();
			m_InternalImgLstView = new InternalImageListView(this);
			m_InternalImgLstView.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			m_InternalImgLstView.Location = new Point(0,0);
			// Only a starting size; Left|Right anchoring makes the width follow this panel, and
			// CheckSize recomputes the real size.
			m_InternalImgLstView.Size = this.Size;
			AutoScroll = true;
			this.Controls.Add(m_InternalImgLstView);
		}

		public ImageListViewItems Items
		{
			get {return m_ImageListViewItems;}
		}

		public ImageListViewItem SelectedItem
		{
			get {return m_SelectedItem;}
			// Raises the event on every assignment, even an unchanged value, so each set triggers
			// a refresh.
			set
			{
				m_SelectedItem = value;
				OnSelectedItemChanged();
			}
		}
		
		private void OnSelectedItemChanged()
		{
			if (SelectedIndexChanged != null)
				SelectedIndexChanged(this, new EventArgs());
		}

		#region Sub-classes
		private class InternalImageListView : Panel
		{
			private ImageListView m_ImgListView;
			/// <summary>
			/// Pixel gap between tiles and around the edges; the selection frame drawn 5 px outside
			/// a tile fits inside it.
			/// </summary>
			private static int Offset = 20;
			/// <summary>
			/// Guards against re-entry: setting Size inside CheckSize raises OnSizeChanged, which
			/// calls CheckSize again.
			/// </summary>
			private bool m_CheckingSize = false;
			public InternalImageListView(ImageListView imgListView)
			{
				imgListView.Items.CollectionChanged += new CollectionChangeEventHandler(Items_CollectionChanged);
				imgListView.SelectedIndexChanged += new EventHandler(imgListView_SelectedIndexChanged);
				imgListView.Items.CollectionCleared += new EventHandler(Items_CollectionCleared);
				SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
				m_ImgListView = imgListView;
				this.AutoScroll = false;
			}
			
			/// <summary>
			/// Linear scan by reference; the loop increments i once more after the match, hence
			/// i--. Returns null if absent, and casts every child, so it assumes only tiles are
			/// children.
			/// </summary>
			private ImageListViewItemCtrl FindCtrlOfListViewItem(ImageListViewItem item)
			{
				bool found = false;
				int i = 0;
				for (; (i < this.Controls.Count) && (!found); i++)
					found = (((ImageListViewItemCtrl)this.Controls[i]).Item == item);
				i--;
				if (found)
					return (ImageListViewItemCtrl)this.Controls[i];
				else
					return null;
			}
			
			private void UpdatePositionOfCtrls()
			{
				// E.g. parent width 800: (800-20)/370 = 2 per row; horOffset = (800-20-740)/2 =
				// 20; startLeft = 30, so tiles sit at x=30 and x=420.
				int nbPerRow = (Parent.ClientSize.Width - Offset) / (ImageListViewItemCtrl.NormalSize.Width + Offset);
				// Keeps at least one column when the parent is narrower than a tile, avoiding
				// division by zero below.
				nbPerRow = (nbPerRow == 0)?1:nbPerRow;
				int horOffset = (Parent.ClientSize.Width - Offset - (nbPerRow * (ImageListViewItemCtrl.NormalSize.Width + Offset))) / nbPerRow;
				int startLeft = Offset + horOffset/2;
				int startTop = Offset;
				int newLeft = startLeft;
				int newTop = startTop;
				foreach(Control ctrl in this.Controls)
				{
					ctrl.Location = new Point(newLeft, newTop);
					// Wraps based on the placed tile's Right and this panel's Width: after x=30,
					// 380+380 < 800 so stay; after x=420, 770+380 > 800 so move down 140.
					if (Width > (ctrl.Right + (ImageListViewItemCtrl.NormalSize.Width + Offset + (horOffset/2))))
						newLeft += (ImageListViewItemCtrl.NormalSize.Width + Offset + horOffset);
					else
					{
						newLeft = startLeft;
						newTop += (ImageListViewItemCtrl.NormalSize.Height + Offset);
					}
				}
			}
			
			/// <summary>
			/// Width is the parent's client width or the width of nbPerRow columns, whichever is
			/// larger. Height covers all rows, e.g. 5 tiles at 2 per row give 3 rows: 20+140*3 =
			/// 440.
			/// </summary>
			private void CheckSize()
			{
				if (m_CheckingSize) return;
				m_CheckingSize = true;
				int nbPerRow = (Parent.ClientSize.Width - Offset) / (ImageListViewItemCtrl.NormalSize.Width + Offset);
				nbPerRow = (nbPerRow == 0)?1:nbPerRow;
				int nbRows = (int)Math.Ceiling((double)this.Controls.Count / (double)nbPerRow);
				this.Size = new Size(Math.Max(Parent.ClientSize.Width, (Offset + ((ImageListViewItemCtrl.NormalSize.Width + Offset) * nbPerRow))), Offset + ((ImageListViewItemCtrl.NormalSize.Height + Offset) * nbRows));
				m_CheckingSize = false;
			}
			/// <summary>
			/// Repeats UpdatePositionOfCtrls' walk without moving anything and returns the slot
			/// after the last child; it is called before the new tile is added, so both methods'
			/// formulas must stay identical.
			/// </summary>
			private Point GetPosOfNewItem()
			{
				int nbPerRow = (Parent.ClientSize.Width - Offset) / (ImageListViewItemCtrl.NormalSize.Width + Offset);
				nbPerRow = (nbPerRow == 0)?1:nbPerRow;
				int horOffset = (Parent.ClientSize.Width - Offset - (nbPerRow * (ImageListViewItemCtrl.NormalSize.Width + Offset))) / nbPerRow;
				int startLeft = Offset + horOffset/2;
				int startTop = Offset;
				int newLeft = startLeft;
				int newTop = startTop;
				foreach(Control ctrl in this.Controls)
				{
					if (Width > (ctrl.Right + (ImageListViewItemCtrl.NormalSize.Width + Offset + (horOffset/2))))
						newLeft += (ImageListViewItemCtrl.NormalSize.Width + Offset + horOffset);
					else
					{
						newLeft = startLeft;
						newTop += (ImageListViewItemCtrl.NormalSize.Height + Offset);
					}
				}
				return new Point(newLeft, newTop);
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				// The frame is drawn on this panel's background, around the tile, not on the tile
				// itself.
				if (m_ImgListView.SelectedItem != null)
				{
					Control c = this.FindCtrlOfListViewItem(m_ImgListView.SelectedItem);
					if (c != null)
						e.Graphics.DrawRectangle(new Pen(new SolidBrush(Color.Blue), 2), c.Left - 5, c.Top - 5, c.Width + 10, c.Height + 10);
				}
				base.OnPaint (e);
			}
			
			protected override void OnSizeChanged(EventArgs e)
			{
				// Resize before repositioning, because the wrap test reads this panel's Width;
				// Invalidate redraws the selection frame at its new place.
				this.CheckSize();
				this.UpdatePositionOfCtrls();
				base.OnSizeChanged (e);
				this.Invalidate();
			}
		
			protected override void OnControlAdded(ControlEventArgs e)
			{
				// Only resizes; the new tile's position was already set from GetPosOfNewItem.
				CheckSize();
				base.OnControlAdded (e);
			}
		
			protected override void OnControlRemoved(ControlEventArgs e)
			{
				this.CheckSize();
				// Repacks the remaining tiles so the removed one leaves no gap.
				this.UpdatePositionOfCtrls();
				base.OnControlRemoved (e);
			}
			#region Collection events
			private void Items_CollectionChanged(object sender, CollectionChangeEventArgs e)
			{
				if (e.Action == CollectionChangeAction.Add)
				{
					// Tiles follow Controls order, which is append order, not collection index.
					Control ctrl = new ImageListViewItemCtrl((ImageListViewItem)e.Element, m_ImgListView);
					ctrl.Location = GetPosOfNewItem();
					this.Controls.Add(ctrl);
				}
				else if (e.Action == CollectionChangeAction.Remove)
				{
					Control ctrl = FindCtrlOfListViewItem((ImageListViewItem)e.Element);
					this.Controls.Remove(ctrl);
				}
			}
			private void Items_CollectionCleared(object sender, EventArgs e)
			{
				this.Controls.Clear();
				this.CheckSize();
				// Resetting the selection raises the outer event, whose Refresh clears the frame.
				m_ImgListView.SelectedItem = null;
			}
			#endregion
			#region SelectedIndexChanged
			/// <summary>
			/// Focusing the tile can raise its GotFocus, which assigns SelectedItem again and so
			/// re-enters this handler before the Refresh.
			/// </summary>
			private void imgListView_SelectedIndexChanged(object sender, EventArgs e)
			{
				if (m_ImgListView.SelectedItem != null)
				{
					Control c = this.FindCtrlOfListViewItem(m_ImgListView.SelectedItem);
					c.Focus();
				}
				this.Refresh();
			}
			#endregion

			/// <summary>
			/// One tile: a 350x120 focusable control showing the scaled image above a 20-pixel
			/// caption strip.
			/// </summary>
			private class ImageListViewItemCtrl : Control
			{
				private ImageListViewItem m_Item;
				private ImageListView m_ImgLstView;
				
				public ImageListViewItemCtrl(ImageListViewItem item, ImageListView imgLstView)
				{
					m_ImgLstView = imgLstView;
					this.Size = ImageListViewItemCtrl.NormalSize;
					this.SetStyle(ControlStyles.Selectable | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
					m_Item = item;
				}

				public static Size NormalSize {get {return new Size(350,120);}}
				/// <summary>
				/// Image area height: 120 - 20 = 100 px.
				/// </summary>
				private int ImgHeight {get{return this.Height-this.TextHeight;}}
				private int TextHeight {get {return 20;}}
				public ImageListViewItem Item {get {return m_Item;}}

				protected override void OnMouseDown(MouseEventArgs e)
				{
					// A click gives the tile focus, and focus drives selection through OnGotFocus.
					this.Focus();
					base.OnMouseDown (e);
				}
				
				protected override void OnGotFocus(EventArgs e)
				{
					base.OnGotFocus (e);
					m_ImgLstView.SelectedItem = Item;
				}
				protected override void OnPaint(PaintEventArgs e)
				{
					Size imgSize = ImageFunctions.GetScaledImageSize(new Size(this.Width, this.ImgHeight), Item.Image.Size);
					// Centers the scaled image in the image area, e.g. a 150x100 result gives left
					// (350-150)/2 = 100, top 0.
					Rectangle imgRect = new Rectangle((this.Width-imgSize.Width)/2, (this.ImgHeight-imgSize.Height)/2, imgSize.Width, imgSize.Height);
					e.Graphics.DrawImage(m_Item.Image, imgRect, new Rectangle(0,0, Item.Image.Size.Width, Item.Image.Size.Height), GraphicsUnit.Pixel);
					StringFormat strFormat = new StringFormat();
					strFormat.Alignment = StringAlignment.Center;
					strFormat.Trimming = StringTrimming.EllipsisCharacter;
					// Caption is centered in the strip below the image, with an ellipsis when it
					// does not fit.
					e.Graphics.DrawString(Item.Text, Font, new SolidBrush(Color.Black), new RectangleF(0, ImgHeight, this.Width, TextHeight), strFormat);
					// Width-1 and Height-1 keep the right and bottom border edges inside the
					// control.
					e.Graphics.DrawRectangle(new Pen(new SolidBrush(Color.Silver), 1), 0,0,this.Width-1, this.Height-1);
				}
			}
		}
		#endregion
	}
}
