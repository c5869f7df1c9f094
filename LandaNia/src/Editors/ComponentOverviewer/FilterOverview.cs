/*
 * A WinForms user control that edits a Data.Filters collection as a list of FilterLeaf controls.
 * The leaves live in an internal ComponentOverview, and two radio buttons choose AND or OR.
 * Setting Filters or Fields rebuilds the leaves from the filter tree while m_SynchronizingFilters
 * is set. Later leaf additions and removals write back into Filters through the Components
 * collection's added and removed handlers. Leaf removals, leaf changes and the AND/OR choice raise
 * FiltersChanged, and a lone remaining leaf cannot be removed.
 */
namespace LandaNia.Editors.ComponentOverviewer 
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class FilterOverview : System.Windows.Forms.UserControl
	{
		public event EventHandler CreateFilterLeaf;
		public event EventHandler FiltersChanged;
		private System.ComponentModel.IContainer components;
		private ComponentOverview internalComponentOverview;
		private System.Windows.Forms.RadioButton rdBtnAndFilter;
		private System.Windows.Forms.RadioButton rdBtnOrFilter;
		private System.Windows.Forms.LinkLabel lnkAddLeafs;
		private Components filterComponents;
		private DelegateFilterRemove delegateFilterRemove;
		/// <summary>
		/// The leaf currently locked as the only one, kept so its CanRemoveItself can be restored
		/// once a second leaf arrives.
		/// </summary>
		private FilterLeaf m_SingleLeaf = null;

		private BorderStyle m_BorderStyle = BorderStyle.None;

		private Data.Filters m_Filters = new LandaNia.Data.Filters();
		private Data.FieldCollection m_Fields = null;
		/// <summary>
		/// True only inside SynchroniseFilterLeafs, so the added and removed handlers and
		/// UpdateFilters leave Filters untouched while leaves are rebuilt from it.
		/// </summary>
		private bool m_SynchronizingFilters = false;
		private System.Windows.Forms.ToolTip toolTip;
		private EventHandler filterChanged;
	
		public FilterOverview()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			this.filterComponents = new Components();
			// Subscribed before any leaf exists, so the first added leaf is already locked by the
			// handler.
			this.filterComponents.ComponentAdded += new CollectionChangedDelegate( filterComponents_ComponentAdded );
			this.filterComponents.ComponentRemoved += new CollectionChangedDelegate( filterComponents_ComponentRemoved );
			// Replaces the OffsetBorder of 20 that InitializeComponent set.
			this.internalComponentOverview.OffsetBorder = 0;
			this.internalComponentOverview.AddComponent( this.filterComponents );
			// The delegate instances are kept so the same objects are attached in AddFilterLeaf
			// and detached in RemoveFilterLeaf.
			this.delegateFilterRemove = new DelegateFilterRemove( OnFilterRemove );
			this.filterChanged = new EventHandler( OnFilterchanged );
			// UserPaint is needed for OnPaint to draw the border chosen by BorderStyle.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
		}

		//======================================================
		//	PROPERTIES
		//======================================================
		public BorderStyle BorderStyle
		{
			get{ return m_BorderStyle; }
			set 
			{
				m_BorderStyle = value;
				this.Invalidate();
			}
		}

		public Data.FieldCollection Fields
		{
			get
			{
				return m_Fields;
			}
			set
			{
				// A null value is ignored, so the previous field list and leaves stay.
				if( value != null )
				{
					m_Fields = value;
					this.SynchroniseFilterLeafs();
				}
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null ) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Indicates whether filters are combined using AND or OR operators
		/// </summary>
		public bool AndFilter
		{
			get{ return this.rdBtnAndFilter.Checked; }
			set
			{ 
				if( value )
					this.rdBtnAndFilter.Checked = true;
				else
					this.rdBtnOrFilter.Checked = true;				
			}
		}

		/// <summary>
		/// Gets the list of FilterLeafs added to the FilterOverview
		/// </summary>
		protected IList FilterLeafs
		{
			get
			{
				return filterComponents.ComponentChildren;
			}
		}

		public Data.Filters Filters
		{
			get{ return m_Filters; }
			set
			{ 
				// A null value becomes an empty collection, and the rebuild then adds one empty
				// leaf.
				if( value == null )
					m_Filters = new LandaNia.Data.Filters();
				else
					m_Filters = value;
				SynchroniseFilterLeafs();
			}
		}

		public FilterLeaf AddFilter( Data.Filter filter )
		{
			// The leaf gets the current m_Fields, which is still null if Fields has not been set
			// yet.
			FilterLeaf filterLeaf = new FilterLeaf( this.m_Fields, filter );
			
			this.AddFilterLeaf( filterLeaf );
			
			return filterLeaf;
		}

		/// <summary>
		/// Overloaded method that allows the calling program to create a 'custom' FilterLeaf rather than use the system generated types.
		/// </summary>
		/// <param name="leaf">A custom FilterLeaf</param>
		public void AddFilterLeaf( FilterLeaf leaf )
		{
			leaf.FilterRemove += this.delegateFilterRemove;
			leaf.FilterChanged += this.filterChanged;
			// This raises filterComponents_ComponentAdded, which adds the leaf's Filter to Filters
			// unless a rebuild is running.
			filterComponents.AddComponent( leaf );
			this.internalComponentOverview.ScrollControlIntoView( leaf );
		}

		public void RemoveFilterLeaf( FilterLeaf leaf )
		{
			if( leaf != null )
			{
				leaf.FilterRemove -= this.delegateFilterRemove;
				leaf.FilterChanged -= this.filterChanged;
				this.filterComponents.RemoveComponent( leaf );
			}
		}

		private void lnkAddLeafs_LinkClicked( object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e )
		{
			this.OnCreateFilterLeaf();
		}

		public void ClearAllFilterLeafs()
		{
			IList list = this.FilterLeafs;

			// The loop runs backwards because each removal shrinks the list. With three leaves it
			// removes indexes 2, 1 and 0, while a forward loop would skip one.
			for( int i = list.Count - 1; i >= 0; -- i )
			{
				RemoveFilterLeaf( (FilterLeaf)list[ i ] );
			}

		}

		private void rdBtnAndFilter_CheckedChanged(object sender, System.EventArgs e)
		{
			// CheckedChanged also fires when this button is unchecked, so choosing OR reaches this
			// handler too.
			this.Filters.AndFilters = this.AndFilter;
			OnFiltersChanged();
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			base.OnPaint (e);
			
			if( this.BorderStyle == BorderStyle.Fixed3D )
			    ControlPaint.DrawBorder3D( e.Graphics, this.ClientRectangle );
			else if( this.BorderStyle == BorderStyle.FixedSingle )
				ControlPaint.DrawBorder( e.Graphics, this.ClientRectangle, Color.Black, ButtonBorderStyle.Solid );

		}

		private void UpdateFilters()
		{
			if( m_SynchronizingFilters )
				return;
            GC.Collect();
			m_Filters.Clear();
			m_Filters.AndFilters = this.AndFilter;

			foreach( FilterLeaf filterLeaf in this.FilterLeafs )
			{
				m_Filters.Add( filterLeaf.Filter );
			}

			OnFiltersChanged();
		}

		private void SynchroniseFilterLeafs()
		{
			// The flag is set before the leaves are cleared, so the removed handler does not strip
			// filters out of their parent groups.
			m_SynchronizingFilters = true;
			AndFilter = Filters.AndFilters;
			this.ClearAllFilterLeafs();
			AddFilters( Filters );
			// The flag is cleared before the default leaf is added, so the added handler puts that
			// leaf's Filter into the empty Filters.
			m_SynchronizingFilters = false;
			if( Filters.Count == 0 )
			{
				AddFilter( null );
			}
			OnFiltersChanged();
		}

		/// <summary>
		/// The filter tree is walked depth first, so leaves from nested Filters groups appear in
		/// one flat list.
		/// </summary>
		private void AddFilters( Data.Filters filters )
		{
			foreach( Data.IFilter fiter in filters )
			{
				if( fiter is Data.Filters )
					AddFilters( (Data.Filters) fiter );
				else
					AddFilter( (Data.Filter)fiter );
			}
		}

		private void OnFilterchanged( object sender, System.EventArgs e )
		{
			OnFiltersChanged();
		}


		/// <summary>
		/// The veto is set only when one leaf remains, which matches the CanRemoveItself lock.
		/// </summary>
		private void OnFilterRemove( FilterLeaf leaf, FilterRemoveEventArgs e )
		{
			//Cannot delete this leaf if it is only remaining FilterLeaf in FilterOverview
			if( FilterLeafs.Count == 1 )
				e.CanRemove = false;
		}

		private void OnCreateFilterLeaf()
		{
			// Listeners are told before the new empty leaf is added.
			if( this.CreateFilterLeaf != null )
				this.CreateFilterLeaf( this, new EventArgs() );
			AddFilter( null );
		}

		private void filterComponents_ComponentAdded( object sender, CollectionChangedEventArgs e )
		{
			// With leaf A alone, the count is 1 and A is locked. Adding B makes the count 2, so A
			// is unlocked and m_SingleLeaf is cleared.
			if( this.filterComponents.ComponentChildren.Count == 1 )
			{
				this.m_SingleLeaf = (FilterLeaf)this.filterComponents.ComponentChildren[ 0 ];
				this.m_SingleLeaf.CanRemoveItself = false;
			}
			else if( this.m_SingleLeaf != null )
			{
				this.m_SingleLeaf.CanRemoveItself = true;
				this.m_SingleLeaf = null;
			}

			if( e.Component != null && ! m_SynchronizingFilters )
				this.Filters.Add( ( (FilterLeaf)e.Component ).Filter );

			OnFiltersChanged();
		}
		
		private void filterComponents_ComponentRemoved( object sender, CollectionChangedEventArgs e )
		{
			// The remaining leaf is locked again when removal leaves exactly one.
			if( this.filterComponents.ComponentChildren.Count == 1 )
			{
				this.m_SingleLeaf = (FilterLeaf)this.filterComponents.ComponentChildren[ 0 ];
				this.m_SingleLeaf.CanRemoveItself = false;

			}
			// A rebuild in progress leaves Filters untouched.
			if( e.Component != null && ! m_SynchronizingFilters )
			{
				// The filter is removed from its own Parent group rather than from Filters, so
				// leaves built from nested groups are removed where they live.
				Data.Filters parentFilter = ( (FilterLeaf)e.Component ).Filter.Parent;

				if( parentFilter != null )
					parentFilter.Remove( ( (FilterLeaf)e.Component ).Filter );
			}

			OnFiltersChanged();
		}

		protected void OnFiltersChanged()
		{
			if( this.FiltersChanged != null )
				this.FiltersChanged( this, new EventArgs() );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FilterOverview));
			this.internalComponentOverview = new LandaNia.Editors.ComponentOverviewer.ComponentOverview();
			this.rdBtnAndFilter = new System.Windows.Forms.RadioButton();
			this.rdBtnOrFilter = new System.Windows.Forms.RadioButton();
			this.lnkAddLeafs = new System.Windows.Forms.LinkLabel();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// internalComponentOverview
			// 
			this.internalComponentOverview.AccessibleDescription = resources.GetString("internalComponentOverview.AccessibleDescription");
			this.internalComponentOverview.AccessibleName = resources.GetString("internalComponentOverview.AccessibleName");
			this.internalComponentOverview.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("internalComponentOverview.Anchor")));
			this.internalComponentOverview.AutoScroll = ((bool)(resources.GetObject("internalComponentOverview.AutoScroll")));
			this.internalComponentOverview.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("internalComponentOverview.AutoScrollMargin")));
			this.internalComponentOverview.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("internalComponentOverview.AutoScrollMinSize")));
			this.internalComponentOverview.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("internalComponentOverview.BackgroundImage")));
			this.internalComponentOverview.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("internalComponentOverview.Dock")));
			this.internalComponentOverview.Enabled = ((bool)(resources.GetObject("internalComponentOverview.Enabled")));
			this.internalComponentOverview.Font = ((System.Drawing.Font)(resources.GetObject("internalComponentOverview.Font")));
			this.internalComponentOverview.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("internalComponentOverview.ImeMode")));
			this.internalComponentOverview.Location = ((System.Drawing.Point)(resources.GetObject("internalComponentOverview.Location")));
			this.internalComponentOverview.Name = "internalComponentOverview";
			this.internalComponentOverview.OffsetBorder = 20;
			this.internalComponentOverview.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("internalComponentOverview.RightToLeft")));
			this.internalComponentOverview.Size = ((System.Drawing.Size)(resources.GetObject("internalComponentOverview.Size")));
			this.internalComponentOverview.TabIndex = ((int)(resources.GetObject("internalComponentOverview.TabIndex")));
			this.toolTip.SetToolTip(this.internalComponentOverview, resources.GetString("internalComponentOverview.ToolTip"));
			this.internalComponentOverview.Visible = ((bool)(resources.GetObject("internalComponentOverview.Visible")));
			// 
			// rdBtnAndFilter
			// 
			this.rdBtnAndFilter.AccessibleDescription = resources.GetString("rdBtnAndFilter.AccessibleDescription");
			this.rdBtnAndFilter.AccessibleName = resources.GetString("rdBtnAndFilter.AccessibleName");
			this.rdBtnAndFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdBtnAndFilter.Anchor")));
			this.rdBtnAndFilter.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdBtnAndFilter.Appearance")));
			this.rdBtnAndFilter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdBtnAndFilter.BackgroundImage")));
			this.rdBtnAndFilter.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnAndFilter.CheckAlign")));
			this.rdBtnAndFilter.Checked = true;
			this.rdBtnAndFilter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdBtnAndFilter.Dock")));
			this.rdBtnAndFilter.Enabled = ((bool)(resources.GetObject("rdBtnAndFilter.Enabled")));
			this.rdBtnAndFilter.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdBtnAndFilter.FlatStyle")));
			this.rdBtnAndFilter.Font = ((System.Drawing.Font)(resources.GetObject("rdBtnAndFilter.Font")));
			this.rdBtnAndFilter.Image = ((System.Drawing.Image)(resources.GetObject("rdBtnAndFilter.Image")));
			this.rdBtnAndFilter.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnAndFilter.ImageAlign")));
			this.rdBtnAndFilter.ImageIndex = ((int)(resources.GetObject("rdBtnAndFilter.ImageIndex")));
			this.rdBtnAndFilter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdBtnAndFilter.ImeMode")));
			this.rdBtnAndFilter.Location = ((System.Drawing.Point)(resources.GetObject("rdBtnAndFilter.Location")));
			this.rdBtnAndFilter.Name = "rdBtnAndFilter";
			this.rdBtnAndFilter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdBtnAndFilter.RightToLeft")));
			this.rdBtnAndFilter.Size = ((System.Drawing.Size)(resources.GetObject("rdBtnAndFilter.Size")));
			this.rdBtnAndFilter.TabIndex = ((int)(resources.GetObject("rdBtnAndFilter.TabIndex")));
			this.rdBtnAndFilter.TabStop = true;
			this.rdBtnAndFilter.Text = resources.GetString("rdBtnAndFilter.Text");
			this.rdBtnAndFilter.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnAndFilter.TextAlign")));
			this.toolTip.SetToolTip(this.rdBtnAndFilter, resources.GetString("rdBtnAndFilter.ToolTip"));
			this.rdBtnAndFilter.Visible = ((bool)(resources.GetObject("rdBtnAndFilter.Visible")));
			this.rdBtnAndFilter.CheckedChanged += new System.EventHandler(this.rdBtnAndFilter_CheckedChanged);
			// 
			// rdBtnOrFilter
			// 
			this.rdBtnOrFilter.AccessibleDescription = resources.GetString("rdBtnOrFilter.AccessibleDescription");
			this.rdBtnOrFilter.AccessibleName = resources.GetString("rdBtnOrFilter.AccessibleName");
			this.rdBtnOrFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdBtnOrFilter.Anchor")));
			this.rdBtnOrFilter.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdBtnOrFilter.Appearance")));
			this.rdBtnOrFilter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdBtnOrFilter.BackgroundImage")));
			this.rdBtnOrFilter.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnOrFilter.CheckAlign")));
			this.rdBtnOrFilter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdBtnOrFilter.Dock")));
			this.rdBtnOrFilter.Enabled = ((bool)(resources.GetObject("rdBtnOrFilter.Enabled")));
			this.rdBtnOrFilter.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdBtnOrFilter.FlatStyle")));
			this.rdBtnOrFilter.Font = ((System.Drawing.Font)(resources.GetObject("rdBtnOrFilter.Font")));
			this.rdBtnOrFilter.Image = ((System.Drawing.Image)(resources.GetObject("rdBtnOrFilter.Image")));
			this.rdBtnOrFilter.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnOrFilter.ImageAlign")));
			this.rdBtnOrFilter.ImageIndex = ((int)(resources.GetObject("rdBtnOrFilter.ImageIndex")));
			this.rdBtnOrFilter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdBtnOrFilter.ImeMode")));
			this.rdBtnOrFilter.Location = ((System.Drawing.Point)(resources.GetObject("rdBtnOrFilter.Location")));
			this.rdBtnOrFilter.Name = "rdBtnOrFilter";
			this.rdBtnOrFilter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdBtnOrFilter.RightToLeft")));
			this.rdBtnOrFilter.Size = ((System.Drawing.Size)(resources.GetObject("rdBtnOrFilter.Size")));
			this.rdBtnOrFilter.TabIndex = ((int)(resources.GetObject("rdBtnOrFilter.TabIndex")));
			this.rdBtnOrFilter.Text = resources.GetString("rdBtnOrFilter.Text");
			this.rdBtnOrFilter.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnOrFilter.TextAlign")));
			this.toolTip.SetToolTip(this.rdBtnOrFilter, resources.GetString("rdBtnOrFilter.ToolTip"));
			this.rdBtnOrFilter.Visible = ((bool)(resources.GetObject("rdBtnOrFilter.Visible")));
			// 
			// lnkAddLeafs
			// 
			this.lnkAddLeafs.AccessibleDescription = resources.GetString("lnkAddLeafs.AccessibleDescription");
			this.lnkAddLeafs.AccessibleName = resources.GetString("lnkAddLeafs.AccessibleName");
			this.lnkAddLeafs.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lnkAddLeafs.Anchor")));
			this.lnkAddLeafs.AutoSize = ((bool)(resources.GetObject("lnkAddLeafs.AutoSize")));
			this.lnkAddLeafs.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lnkAddLeafs.Dock")));
			this.lnkAddLeafs.Enabled = ((bool)(resources.GetObject("lnkAddLeafs.Enabled")));
			this.lnkAddLeafs.Font = ((System.Drawing.Font)(resources.GetObject("lnkAddLeafs.Font")));
			this.lnkAddLeafs.Image = ((System.Drawing.Image)(resources.GetObject("lnkAddLeafs.Image")));
			this.lnkAddLeafs.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkAddLeafs.ImageAlign")));
			this.lnkAddLeafs.ImageIndex = ((int)(resources.GetObject("lnkAddLeafs.ImageIndex")));
			this.lnkAddLeafs.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lnkAddLeafs.ImeMode")));
			this.lnkAddLeafs.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("lnkAddLeafs.LinkArea")));
			this.lnkAddLeafs.Location = ((System.Drawing.Point)(resources.GetObject("lnkAddLeafs.Location")));
			this.lnkAddLeafs.Name = "lnkAddLeafs";
			this.lnkAddLeafs.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lnkAddLeafs.RightToLeft")));
			this.lnkAddLeafs.Size = ((System.Drawing.Size)(resources.GetObject("lnkAddLeafs.Size")));
			this.lnkAddLeafs.TabIndex = ((int)(resources.GetObject("lnkAddLeafs.TabIndex")));
			this.lnkAddLeafs.TabStop = true;
			this.lnkAddLeafs.Text = resources.GetString("lnkAddLeafs.Text");
			this.lnkAddLeafs.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkAddLeafs.TextAlign")));
			this.toolTip.SetToolTip(this.lnkAddLeafs, resources.GetString("lnkAddLeafs.ToolTip"));
			this.lnkAddLeafs.Visible = ((bool)(resources.GetObject("lnkAddLeafs.Visible")));
			this.lnkAddLeafs.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAddLeafs_LinkClicked);
			// 
			// FilterOverview
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.lnkAddLeafs);
			this.Controls.Add(this.rdBtnOrFilter);
			this.Controls.Add(this.rdBtnAndFilter);
			this.Controls.Add(this.internalComponentOverview);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "FilterOverview";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.ResumeLayout(false);

		}
		#endregion
	}
}
