using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Xml.Serialization;

namespace LandaNia.Editors.ComponentOverviewer
{
	/// <summary>
	/// Summary description for Component.
	/// </summary>
	public class Component : System.Windows.Forms.UserControl
	{
		#region Event Handling
		public event System.EventHandler HeightChanged;
		protected void OnHeightChanged()
		{
			if(HeightChanged!=null)
				HeightChanged(this, new System.EventArgs());
		}

		#endregion
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private int m_PrevHeight = 0;
	
		public Component()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.Height = 100;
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
			// 
			// Component
			// 
			this.Name = "Component";
		}
		#endregion

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged (e);

			if(this.Height!=m_PrevHeight)
			{
				OnHeightChanged();
			}
			m_PrevHeight = this.Height;
		}
	}
	
	/// <summary>
	/// Summary description for Components.
	/// </summary>
	public class Components : Component
	{
		#region Event Handling
		public event CollectionChangedDelegate ComponentAdded;
		public event CollectionChangedDelegate ComponentRemoved;
		protected System.EventHandler m_CompHeightChanged;

		private void OnComponentAdded(Component component)
		{
			if(ComponentAdded!=null)
				ComponentAdded(this, new CollectionChangedEventArgs(component));
		}

		private void OnComponentRemoved(Component component)
		{
			if(ComponentRemoved!=null)
				ComponentRemoved(this, new CollectionChangedEventArgs(component));
		}

		#endregion

		#region Private Members
		private System.ComponentModel.Container components = null;
		private int m_OffsetBorder = 0;
		#endregion

		public Components()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.m_CompHeightChanged = new System.EventHandler(this.ComponentHeightChanged);
		}

		public virtual int OffsetBorder
		{
			get{return m_OffsetBorder;}
			set{m_OffsetBorder = value;}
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
		
		public virtual IList ComponentChildren
		{
			get
			{
				// make list of all child compononents

				ArrayList list = new ArrayList();
				foreach(Control control in this.Controls)
				{
					if(control is Component)
						list.Add(control);
				}

				list.Sort(new ComparerOfComponents());

				return list;
			}
		}


		public virtual void AddComponent(Component component)
		{
			// adjust this's height and set component's position
			IList list = this.ComponentChildren;
			int offset = OffsetBorder;
			foreach(Component comp in list)
			{
				if(comp.Top >= offset)
				{
					offset = comp.Top + comp.Height; //calculate existing height of components overall
				}
			}
			
			this.Controls.Add(component); //add new component
			component.Left = OffsetBorder; //set new component's left position
			component.Width = this.Width - OffsetBorder; //set new component's width
			component.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;

			component.HeightChanged += m_CompHeightChanged;

			component.Top = offset; //puts the new component at the bottom of the list
			this.Height = offset + component.Height; //sets the CO's height

			OnComponentAdded(component);

		}

		public virtual void RemoveComponent(Component component)
		{
			// adjust this's height

			//remove component from collection
			this.Controls.Remove(component);
			component.HeightChanged -= m_CompHeightChanged;

			//set new component's layout
			AdjustLayoutOfComponents();

			// set new CO height
			this.Height -= component.Height;


			OnComponentRemoved(component);
		}
	
		private void AdjustLayoutOfComponents()
		{
			int nextTop = OffsetBorder;
			foreach(Component comp in this.ComponentChildren)
			{
				if(comp.Top != nextTop)
					comp.Top = nextTop;
				nextTop += comp.Height;
			}
		}

		#region Event-Handler
		private void ComponentHeightChanged(object sender, System.EventArgs e)
		{
			this.Controls.Remove(sender as Control);
			this.Controls.Add(sender as Control);
			// adjust this's height
		
			AdjustLayoutOfComponents();

			//just recalculate the overall height of the components
			int height = 0;
			foreach(Component comp in this.ComponentChildren)
			{
				if(comp.Top >= height)
				{
					height = comp.Top + comp.Height; 
				}
			}
			this.Height = height;
		}


		#endregion

		#region Comparer
		private class ComparerOfComponents : IComparer
		{
			public ComparerOfComponents(){}

			#region IComparer Member

			public int Compare(object x, object y)
			{
				if(x is Component && y is Component)
				{
					Component comp1 = (Component)x;
					Component comp2 = (Component)y;
					return comp1.Top.CompareTo(comp2.Top);
				}
				return -2;
			}

			#endregion
		}
		#endregion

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

	/// <summary>
	/// Summary description for ComponentOverview.
	/// </summary>
	public class ComponentOverview : Components
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ComponentOverview()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			OffsetBorder = 0;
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
		
		public override void AddComponent(Component component)
		{
			// adjust this's height and set component's position
			IList list = this.ComponentChildren;
			int offset = OffsetBorder;
			foreach(Component comp in list)
			{
				if(comp.Top >= offset)
				{
					offset = comp.Top + comp.Height; //calculate existing height of components overall
				}
			}
			
			this.Controls.Add(component); //add new component
			component.Left = 0; //set new component's left position
			component.Width = this.Width; //set new component's width
			component.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			component.Top = 0; //puts the new component at the top of the new list
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.AutoScroll = true;
			// 
			// ComponentOverview
			// 
			this.Name = "ComponentOverview";
		}
		#endregion
	}

	/// <summary>
	/// Summary description for EventArgs.
	/// </summary>
	public class CollectionChangedEventArgs : EventArgs
	{
		private Component m_Component = null;

		public CollectionChangedEventArgs(Component component)
		{
			m_Component = component;
		}

		public Component Component
		{
			get{return m_Component;}
		}


	}

	/// <summary>
	/// Summary description for Leaf.
	/// </summary>
	public class Leaf : Component
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Leaf()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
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
			// 
			// Leaf
			// 
			this.Name = "Leaf";
		}
		#endregion
	}
}
