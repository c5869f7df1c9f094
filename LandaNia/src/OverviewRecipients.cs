/*
 * Lists the customers of a DataLoaderAndMapper in a checkable list view, one row per customer, and
 * writes each tick the user makes back to that customer's SendToThisCustomer. The constructor
 * builds the columns and their comparers from the source fields, fills the rows, attaches the
 * sorter and sets up the filter overview, all from the same fixed field order. Filtering,
 * select/deselect all, "show only selected", remapping, printing and Excel export then work on the
 * loader's customer collection. The shared flag updatingListRecipients decides whether a change to
 * a row's tick state reaches the customer. Closing stores the current sort column and direction in
 * the customer collection.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LandaNia.Logic;
using LandaNia.Data;
namespace LandaNia
{
	/// <summary>
	/// Shows the loaded recipients and lets the user select, filter, remap, print and export them.
	/// </summary>
	public class OverviewRecipients : System.Windows.Forms.Form
	{
		/// <summary>
		/// Designer container; it owns the image list and is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Each row holds one value per column, followed by the customer ID as its last subitem.
		/// </summary>
		private LandaNia.Editors.ListViewEx lstRecipients;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnFilter;
		private System.Windows.Forms.Button btnChangeMapping;
		private System.Windows.Forms.Label lblNumberOfRecipients;
		/// <summary>
		/// Assigned only in the constructor, and only when the constructor receives a non-null
		/// loader.
		/// </summary>
		private DataLoaderAndMapper m_DataLoader = null;
		private System.Windows.Forms.Button btnSelectAll;
		private System.Windows.Forms.Button btnDeselectAll;
		/// <summary>
		/// Set to true after a remap the user confirms; nothing in this class sets it back to
		/// false.
		/// </summary>
		private bool m_DataRemapped = false;
		private LandaNia.Editors.ComponentOverviewer.FilterOverview FiltersOverview;
		/// <summary>
		/// Source fields in display order, given to the filter overview; InitSearchOverview
		/// rebuilds it.
		/// </summary>
		private LandaNia.Data.FieldCollection m_OrderedCollection = new LandaNia.Data.FieldCollection();
		private System.Windows.Forms.CheckBox chkFilterOnSelectedRecipients;
		/// <summary>
		/// Filters last applied by Filter, installed by btnClearFilter_Click or set by a caller;
		/// InitSearchOverview resets it to null.
		/// </summary>
		private LandaNia.Data.Filters m_Filters = null;
		private System.Windows.Forms.Label lblFilter;
		private System.Windows.Forms.Label lblFilterCaption;
		private System.Windows.Forms.Button btnClearFilter;

		private System.Windows.Forms.CheckBox chkShowOnlySelectedRecipients;
		private System.Windows.Forms.Panel pnlFilter;
		private System.Windows.Forms.ImageList imgListListView;
		private System.Windows.Forms.Button btnSaveSelRec;
		private System.Windows.Forms.Button btnPrint;
		/// <summary>
		/// Sorts lstRecipients by column using m_listViewComparers; it is detached (List = null)
		/// whenever rows or columns are rebuilt.
		/// </summary>
		private LandaNia.Editors.ListViewSorter m_lvSorter = new LandaNia.Editors.ListViewSorter();
		/// <summary>
		/// One comparer per column, in the same order as the columns CreateColumns adds, so
		/// comparer i belongs to column i.
		/// </summary>
		private LandaNia.Editors.ListViewComparer[] m_listViewComparers;
		// Hashtable for holding deselected Items-Indexes and Items:

		private Hashtable checkedItems = new Hashtable();
		/// <summary>
		/// Set by FillLstWithCustomers; when true, only customers with SendToThisCustomer set get a
		/// row.
		/// </summary>
		private bool m_ShowOnlyActiveCus;
		/// <summary>
		/// Stays false once the customer type forbids remapping, so
		/// chkShowOnlySelectedRecipients_CheckedChanged cannot re-enable the mapping button.
		/// </summary>
		private bool m_CanChangeMapping = true;

		/// <summary>
		/// With a null loader the list stays empty, but the calls after the if block still read
		/// m_DataLoader.
		/// </summary>
		public OverviewRecipients( DataLoaderAndMapper dataLoader )
		{
			// Double-buffered user painting for the form itself, so it redraws without flicker.
			this.SetStyle( ControlStyles.AllPaintingInWmPaint
							| ControlStyles.DoubleBuffer
							| ControlStyles.UserPaint
							, true );
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			if ( dataLoader != null )
			{
				m_DataLoader = dataLoader;
				// Columns and comparers are built before the items so every value lines up with a
				// header, and the sorter gets the list only after it is filled. The order saved by
				// SaveSorting is restored from the customer collection; otherwise the first column
				// is sorted ascending.
				m_listViewComparers = CreateColumns();
				FillLstWithCustomers( false );
				this.m_lvSorter.List = this.lstRecipients;
				this.m_lvSorter.Comparers = m_listViewComparers;
				FieldColumnHeader columnSortedOn;
				// Null when no field column carries the collection's SortedField, for example when
				// that field is no longer in the source.
				if ( (columnSortedOn = FindFieldColumnHeaderWithField( m_DataLoader.GetCustomers.SortedField )) != null )
				{
					m_lvSorter.SortBy( columnSortedOn, m_DataLoader.GetCustomers.SortedAscending );
				}
				else if ( lstRecipients.Columns.Count > 0 )
				{
					m_lvSorter.SortBy( lstRecipients.Columns[0], true );
				}
				// check if can switch the recipients fields
				// if not, then disable the change mapping button, but only if
				// Fields can be added from outside, otherwise let users choose
				// them in the Options in the first place

				// call first a constructor using reflection, cuz we need instance for accessing CanChangeMapping prop
				
				Customer tempCus = (Customer)m_DataLoader.TypeOfCustomer.GetConstructor( new Type[] {} ).Invoke( new object[] {} );
				
				// This runs after FillLstWithCustomers, whose OnlyListActive(false) enables the
				// mapping button; disabling it earlier would be undone. TypeOfCustomer needs a
				// public parameterless constructor, otherwise GetConstructor returns null and the
				// call above throws.
				if ( !tempCus.CanChangeMapping )
				{
					this.btnChangeMapping.Enabled = false;
					m_CanChangeMapping = false;
				}

			}
			
			

			// The filter labels, the overview and its checkbox follow the SortingRecipients
			// feature switch; this runs after the fill, so OnlyListActive does not change these
			// controls again.
			DisableUnavailableOptions();
			InitSearchOverview();
			UpdateLabelNumberOfActiveCustomers();
			// Subscribed last, so lblFilter follows every later change to the overview's filters.
			FiltersOverview.FiltersChanged +=new EventHandler(FiltersOverview_FiltersChanged);
			
		}

		/// <summary>
		/// A value set before the dialog is shown reaches the overview in OnVisibleChanged; after a
		/// filter run it holds the filters that were applied.
		/// </summary>
		public Filters Filters
		{
			get
			{
				return m_Filters;
			}
			set
			{
				m_Filters = value;
			}
		}

		/// <summary>
		/// True once the user has confirmed a new mapping in this dialog.
		/// </summary>
		public bool DataRemapped
		{
			get
			{
				return m_DataRemapped;
			}
		}

		/// <summary>
		/// Builds a new array on each read. Callers skip any name the source does not provide, and
		/// the same order is passed to PrintRecipientsFRM.
		/// </summary>
		private string[] GetOrderOfFields
		{
			get
			{
				return new string[]{ "Name" , "LastName",
					"Mail", "Mail2", "Mail3",
					"Fax", "Address", "ZipCode", "City", "Group"
				};
			}
		}

		/// <summary>
		/// While true, lstRecipients_ItemCheck returns at once, so tick changes made by code are
		/// not written back to the customers.
		/// </summary>
		private bool updatingListRecipients = false;
		/// <summary>
		/// Everything here is keyed on one feature check; when SortingRecipients is unavailable the
		/// overview is disabled and the filter labels are hidden.
		/// </summary>
		private void DisableUnavailableOptions()
		{
			// check availability of FilterOverview
			this.FiltersOverview.Enabled = AvailableFeatures.IsFeatureAvailable( Feature.SortingRecipients );
			this.lblFilter.Visible = this.FiltersOverview.Enabled;
			this.lblFilterCaption.Visible = this.FiltersOverview.Enabled;
			this.chkFilterOnSelectedRecipients.Enabled = this.FiltersOverview.Enabled;
		}

		/// <summary>
		/// Returns the last column whose field has this name, or null when none does.
		/// </summary>
		private FieldColumnHeader FindFieldColumnHeaderWithField( string fieldName )
		{
			// The loop does not stop at a match and skips columns that are not FieldColumnHeader;
			// casting a null column gives null.
			ColumnHeader column = null;
			for ( int i = 0; i < lstRecipients.Columns.Count; i++ )
			{
				if ( lstRecipients.Columns[i] is FieldColumnHeader && ((FieldColumnHeader)lstRecipients.Columns[i]).Field.Name == fieldName )
				{
					column = lstRecipients.Columns[i];
				}
			}
			return (FieldColumnHeader)column;
		}

		/// <summary>
		/// This runs again after a remap, so the overview's filter leaves and the ordered field
		/// list are cleared first and then rebuilt from the current source fields.
		/// </summary>
		private void InitSearchOverview()
		{

			LandaNia.Data.FieldCollection tempCollectionFromLoader = m_DataLoader.FieldsAvailableInSource;
			m_OrderedCollection.Clear();
			FiltersOverview.ClearAllFilterLeafs();

			// add fields ordered by GetOrderFields
			foreach ( string name in GetOrderOfFields )
			{
				if ( tempCollectionFromLoader.Contains( name ) )
				{
					m_OrderedCollection.Add( tempCollectionFromLoader[name] );
				}
			}
			// add fields left
			foreach ( LandaNia.Data.Field f in tempCollectionFromLoader )
			{
				// Fields outside GetOrderOfFields follow in collection order. CreateColumns,
				// GetColumnValues and btnPrint_Click use the same order, so filter fields, columns
				// and values match.
				if ( System.Array.IndexOf( GetOrderOfFields, f.Name ) < 0 )
				{
					m_OrderedCollection.Add( f );
				}
			}

			// The overview offers its filter fields in the same order as the list columns.
			FiltersOverview.Fields = m_OrderedCollection;
			m_Filters = null;		   
		}

		/// <summary>
		/// Counts every customer in the loader, not only the rows shown, so hidden unticked
		/// customers still count toward the total.
		/// </summary>
		private void UpdateLabelNumberOfActiveCustomers()
		{
			int i = 0;
			if ( m_DataLoader != null )
			{
				foreach ( LandaNia.Data.Customer c in m_DataLoader.GetCustomers )
				{
					if ( c.SendToThisCustomer )
					{
						i++;
					}
				}
			}
			// Shows ticked over total inside the RES_INFO_Count text, e.g. 3 of 10 ticked gives
			// "3/10".
			this.lblNumberOfRecipients.Text = string.Format( LandaNia.Logic.ResLocator.GetResStr( LandaNia.Logic.ResLocator.UIResManager, "RES_INFO_Count" ), i.ToString() + "/" + m_DataLoader.GetCustomers.Count.ToString() );
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; the list view and the other controls
			// are released as children of the form.
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Columns are appended to whatever the list already holds, so the caller must clear the
		/// columns before calling this again, as btnChangeMapping_Click does. Each field gets a
		/// 90-pixel header, and its comparer is chosen from the field's TypeOfField.
		/// </summary>
		private LandaNia.Editors.ListViewComparer[] CreateColumns()
		{
			LandaNia.Data.FieldCollection fields = m_DataLoader.FieldsAvailableInSource;

			ArrayList alComparers = new ArrayList();

			FieldColumnHeader colTemp;
			foreach ( string name in GetOrderOfFields )
			{
				if ( fields.Contains( name ) )
				{
					colTemp = new FieldColumnHeader(fields[name]);
					colTemp.Width = 90;
					lstRecipients.Columns.Add( colTemp );
					Type colType = fields[name].TypeOfField;
					alComparers.Add( LandaNia.Editors.ListViewComparer.CreateComparer( colType ) );
				}
			}
			// add fields left
			foreach ( LandaNia.Data.Field f in fields )
			{
				if ( System.Array.IndexOf( GetOrderOfFields, f.Name ) < 0 )
				{
					colTemp = new FieldColumnHeader(f);
					colTemp.Width = 90;
					lstRecipients.Columns.Add( colTemp );
					Type colType = fields[f.Name].TypeOfField;
					alComparers.Add( LandaNia.Editors.ListViewComparer.CreateComparer( colType ) );
				}
			}
			return (LandaNia.Editors.ListViewComparer[])alComparers.ToArray ( typeof( LandaNia.Editors.ListViewComparer ) );
		}

		/// <summary>
		/// Stores the filter mode first, because FillLstWithCustomersInThread reads it from the
		/// field rather than taking a parameter.
		/// </summary>
		private void FillLstWithCustomers( bool onlyActive )
		{
			m_ShowOnlyActiveCus = onlyActive;
			FillLstWithCustomersInThread();
		}

		/// <summary>
		/// Runs on the calling thread; the wait cursor and BeginUpdate cover the whole rebuild.
		/// </summary>
		private void FillLstWithCustomersInThread()
		{
			// Disables the list controls while rows are rebuilt; OnlyListActive(false) at the end
			// enables all of them again.
			OnlyListActive( true );
			// While true, ItemCheck ignores check changes, so ticking items from
			// SendToThisCustomer does not write back to the customers.
			updatingListRecipients = true;
			this.Cursor = Cursors.WaitCursor;
			lstRecipients.BeginUpdate();
			// Clears the old rows; checkedItems is left untouched.
			lstRecipients.Items.Clear();
			ListViewItem item;
			foreach ( LandaNia.Data.Customer cus in m_DataLoader.GetCustomers )
			{
				if ( !m_ShowOnlyActiveCus || cus.SendToThisCustomer )
				{
					item = new ListViewItem( GetColumnValues( cus ) );
					// Setting Checked here raises ItemCheck, which the flag set above silences.
					item.Checked = cus.SendToThisCustomer;
					lstRecipients.Items.Add( item );
				}
			}
			lstRecipients.EndUpdate();
			this.Cursor = Cursors.Default;
			updatingListRecipients = false;
			OnlyListActive( false );
		}

		/// <summary>
		/// Returns one string per column in CreateColumns order, followed by the customer ID.
		/// </summary>
		private string[] GetColumnValues( LandaNia.Data.Customer cus )
		{
			ArrayList list = new ArrayList();
			LandaNia.Data.FieldCollection fieldsFromLoader = m_DataLoader.FieldsAvailableInSource;
			LandaNia.Data.Field tempField = null;
			foreach ( string name in GetOrderOfFields )
			{
				tempField = cus.Fields[name];
				// Both branches require the source to have the field, so a fixed name the source
				// lacks adds no value, just as CreateColumns adds no column for it. Fixed-order
				// fields are shown with ToString, including dates.
				if ( fieldsFromLoader.Contains( name ) && tempField != null && tempField.Value != null )
				{
					list.Add( tempField.Value.ToString() );
				}
				else if ( fieldsFromLoader.Contains( name )  )
				{
					list.Add( "" );
				}
			}
			string value;
			// other optional fields
			foreach ( LandaNia.Data.Field f in fieldsFromLoader )
			{
				if ( System.Array.IndexOf( GetOrderOfFields, f.Name ) < 0 )
				{
					value = "";
					tempField = cus.Fields[f.Name];
					// Date formatting applies only to fields outside the fixed order; a date equal
					// to PartialDateTime.NullPartialDateTime is shown empty.
					if ( fieldsFromLoader[f.Name].TypeOfField == typeof(DateTime) && tempField != null && tempField.Value != null )
					{
						DateTime dt = (DateTime)tempField.Value;
						if ( !dt.Equals( PartialDateTime.NullPartialDateTime ) )
						{
							value = dt.ToShortDateString();
						}
					}
					else if ( tempField != null && tempField.Value != null )
					{
						value =  tempField.Value.ToString();
					}
					list.Add( value );
				}
			}
			// The ID goes last and CreateColumns adds no header for it; ChangeCustomerActiveState
			// and Filter read it back as the last subitem. The values before it must follow the
			// CreateColumns order, one per column, which is why missing values still add an empty
			// string.
			list.Add( cus.ID.ToString() );
			return (string[])list.ToArray( typeof(string) );
		}

		/// <summary>
		/// The direction comes from lstRecipients.Sorting. When no column is sorted, or the sorted
		/// column is not a field column, nothing is stored.
		/// </summary>
		private void SaveSorting()
		{
			LandaNia.Data.CustomerCollection loadedCustomers = m_DataLoader.GetCustomers;
			try
			{
				// save sorting information into datacustomer of DataCustomerCollection

				ColumnHeader sortedOn = m_lvSorter.GetColumnSortedOn();
				if ( sortedOn is FieldColumnHeader )
				{
					// Sorts the customer collection itself by the column's field, which the
					// constructor reads back as SortedField the next time the dialog opens. Any
					// exception is ignored, so closing always proceeds.
					loadedCustomers.Sort( ( (FieldColumnHeader)sortedOn ).Field.Name, this.lstRecipients.Sorting == SortOrder.Ascending );
				}
			}
			// shouldn't happen
			catch{ }
		}
		
		/// <summary>
		/// The designer gives btnClose DialogResult.Cancel, and this handler sets OK after it, so
		/// closing through the button returns OK.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			SaveSorting();
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Ticks made by the user go to the customer; the label is then recounted from the
		/// customers.
		/// </summary>
		private void lstRecipients_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			if ( updatingListRecipients )
			{
				// updating list recipients, for implementation of e.g. sendActive, changeMapping
				return;
			}

			// ItemCheck fires before the check state changes, so NewValue is read rather than
			// item.Checked.
			ChangeCustomerActiveState( e.Index, e.NewValue == CheckState.Checked );
			UpdateLabelNumberOfActiveCustomers();
		}

		/// <summary>
		/// Relies on the ID stored in the row's last subitem and on the loader holding a customer
		/// with that ID.
		/// </summary>
		private void ChangeCustomerActiveState( int indexOfCustomer, bool active )
		{
			// need to know which customer is at index index, use id for it
			int idCol = lstRecipients.Items[indexOfCustomer].SubItems.Count - 1; 
			// idCol will be here last column
			long id = long.Parse( lstRecipients.Items[indexOfCustomer].SubItems[idCol].Text );
			m_DataLoader.GetCustomers.GetCustomerWithID( id ).SendToThisCustomer = active;
		}

		
		private void btnFilter_Click(object sender, System.EventArgs e)
		{
			Filter();
		}

		/// <summary>
		/// Any exception is swallowed, but the wait cursor is reset in finally and the label is
		/// always recounted.
		/// </summary>
		private void Filter()
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				m_Filters = FiltersOverview.Filters;
				// Returns the customers from the candidate set that match the filters.
				LandaNia.Data.CustomerCollection colFiltered = m_Filters.StartFiltering( GetCustomersForFilter() );
				// GetCustomersForFilter has already run, so the set of ticked candidates is taken
				// before this untick. The flag is still false here, so each untick goes through
				// ItemCheck and clears SendToThisCustomer; only matches are ticked again below.
				// Example: filtering on 5 ticked of 20 recipients with 3 matching leaves 3 ticked.
				DeselectAll();
				long id = -1;
				// From here ItemCheck is silent, so the customer's SendToThisCustomer is set by
				// hand next to each item.Checked.
				updatingListRecipients = true;
				foreach ( ListViewItem item in lstRecipients.Items )
				{
					// since items contains just some information, we add id as last subitem and then we read it
					id =long.Parse(item.SubItems[item.SubItems.Count - 1].Text );
					// check if colFiltered contains Customer with this id.
					// If yes check item on place item.Index.
					LandaNia.Data.Customer cus = colFiltered.GetCustomerWithID( id );
					if ( cus  != null )
					{
						// id of indexed customer is the same as id of current item
						item.Checked = true;
						cus.SendToThisCustomer = true;
					}
				}
				updatingListRecipients = false;
			}
			catch{}
			finally
			{
				this.Cursor = Cursors.Default;
			}
			UpdateLabelNumberOfActiveCustomers();
		}

		private LandaNia.Data.CustomerCollection GetCustomersForFilter()
		{
			// When ticked, filtering is limited to customers that are currently ticked, gathered
			// in a new collection; otherwise the loader's own collection is filtered.
			if ( chkFilterOnSelectedRecipients.Checked )
			{
				LandaNia.Data.CustomerCollection coll = new LandaNia.Data.CustomerCollection();
				foreach ( LandaNia.Data.Customer cus in m_DataLoader.GetCustomers )
				{
					if ( cus.SendToThisCustomer )
					{
						// we want it filtered
						coll.Add(cus);
					}
				}
				return coll;
			}
			else
			{
				return m_DataLoader.GetCustomers;
			}
		}
		/// <summary>
		/// Scans rows in order and returns the first whose last subitem, parsed as int, equals the
		/// customer's ID, or null when no row matches.
		/// </summary>
		private ListViewItem GetListViewItemForCustomer( LandaNia.Data.Customer cus )
		{
			ListViewItem retItem = null;
			// check id of each item:
			for ( int i = 0; i < lstRecipients.Items.Count && retItem == null; i++ )
			{
				// id stored at last column
				if ( int.Parse( lstRecipients.Items[i].SubItems[ lstRecipients.Items[i].SubItems.Count - 1 ].Text ) == cus.ID )
				{
					retItem = lstRecipients.Items[i];
				}
			}
			return retItem;
		}

		// ------------- method for change mapping -------------
		private void btnChangeMapping_Click(object sender, System.EventArgs e)
		{
			// create parameters for sub form mapping of customer . FRM
			ArrayList availableFields = new ArrayList();
			// Requires every source field to have at least one entry in MappingFields.
			foreach ( Field f in m_DataLoader.FieldsAvailableInSource )
			{
				// Each source field offers its first mapping name as a selectable source column,
				// so every field needs at least one.
				availableFields.Add( f.MappingFields[0] );
			}


			// Required fields come from the source when it has them, so their current mapping is
			// shown.
			FieldCollection fieldsRequired = new FieldCollection();
			Field field;
			foreach ( Field f in Customer.RequiredFields )
			{
				field = m_DataLoader.FieldsAvailableInSource[f.Name];
				if ( field != null )
				{
					fieldsRequired.Add( field );
				}
				else
				{
					// Fields the source lacks are passed with no mapping so the form shows them
					// unmapped; this sets MappingFields on the Customer.RequiredFields entry
					// itself.
					f.MappingFields = new string[]{};
					fieldsRequired.Add( f );
				}
			}

			// The same rule applies to optional fields: the source's version when present, else
			// the Customer.NotRequiredFields entry with no mapping.
			FieldCollection fieldsOptional = new FieldCollection();
			foreach ( Field f in Customer.NotRequiredFields )
			{
				field  = m_DataLoader.FieldsAvailableInSource[f.Name];
				if ( field != null )
				{
					fieldsOptional.Add( field );
				}
				else
				{
					f.MappingFields = new string[]{};
					fieldsOptional.Add( f );
				}
			}
			
			// The form is given the source column names together with the required and optional
			// fields.
			LandaNia.DataLoadeFRMS.MappingOfCustomerFieldsFRM frmMap =
					new LandaNia.DataLoadeFRMS.MappingOfCustomerFieldsFRM( (string[])availableFields.ToArray( typeof(string) ), fieldsRequired, fieldsOptional );
			{
				frmMap.ShowDialog();
				// delete old removed fields
				if ( frmMap.DialogResult == DialogResult.OK )
				{
					Field removeField;
					// A mapped field with a name the source already has replaces that entry.
					// Otherwise, the field bound to the same first mapping name is removed and the
					// new one is added.
					foreach ( Field f in frmMap.FieldsMappedByUser )
					{
						// but if this field contains already in collection, it will be replaced
						removeField = m_DataLoader.FieldsAvailableInSource.GetFieldByMappingField( f.MappingFields[0] );
						if ( m_DataLoader.FieldsAvailableInSource[f.Name] != null )
						{
							m_DataLoader.FieldsAvailableInSource[f.Name] = f;
						}
						else
						{
							if ( removeField != null )
							{
								m_DataLoader.FieldsAvailableInSource.Remove( removeField );
							}
							m_DataLoader.FieldsAvailableInSource.Add( f );
						}
					}
					// and now invoke remapping
					m_DataLoader.RemapData();
					
					// create columns with new fields
					lstRecipients.Columns.Clear();
					// The old columns no longer match the remapped fields, so columns, comparers
					// and items are rebuilt and the sorter is reattached to the new set.
					this.m_lvSorter.List = null;
					this.m_listViewComparers = CreateColumns();
					// Rebuilds the rows in the mode chosen by the show-only checkbox.
					FillLstWithCustomers( chkShowOnlySelectedRecipients.Checked );

					this.m_lvSorter.List = this.lstRecipients;
					this.m_lvSorter.Comparers = m_listViewComparers;
					// init new ooverview
					InitSearchOverview();
					// Callers read this through DataRemapped. InitSearchOverview above has also
					// reset m_Filters to null.
					m_DataRemapped = true; // data remapped
				}
			}
		}

		// select/deselect all customers
		private void DeselectAll()
		{
			// Each untick raises ItemCheck, so while the flag is false each customer is updated
			// and the label is recounted once per row.
			foreach ( ListViewItem item in lstRecipients.Items )
			{
				item.Checked = false;
			}
		}
		
		/// <summary>
		/// Like DeselectAll, each tick passes through ItemCheck to the customer.
		/// </summary>
		private void SelectAll()
		{
			foreach ( ListViewItem item in lstRecipients.Items )
			{
				item.Checked = true;
			}
		}

		private void btnSelectAll_Click(object sender, System.EventArgs e)
		{
			SelectAll();
		}

		private void btnDeselectAll_Click(object sender, System.EventArgs e)
		{
			DeselectAll();
		}

		/// <summary>
		/// Shows the filters' text, or a placeholder when there is none.
		/// </summary>
		private void FiltersOverview_FiltersChanged(object sender, EventArgs e)
		{
			if ( FiltersOverview.Filters != null )
			{
				lblFilter.Text = FiltersOverview.Filters.ToString();
			}
			else
			{
				// "/" is shown when no filter is set.
				lblFilter.Text = "/";
			}
		}

		/// <summary>
		/// Unlike InitSearchOverview, this leaves a Filters object in place.
		/// </summary>
		private void btnClearFilter_Click(object sender, System.EventArgs e)
		{
			// Installs an empty Filters object rather than null.
			m_Filters = new Filters();
			FiltersOverview.Filters = m_Filters;
		}

		/// <summary>
		/// Runs the base handler first, then updates the overview only when the form is becoming
		/// visible.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged (e);
			if ( this.Visible )
			{
				// Each time the dialog becomes visible, pushes m_Filters into the overview,
				// including a value set through Filters before showing.
				FiltersOverview.Filters = m_Filters;
			}
		}

		// ShowOnlyActiveRecipients
		private void chkShowOnlySelectedRecipients_CheckedChanged(object sender, System.EventArgs e)
		{
			// While only ticked items are shown, the actions that tick, filter or rebuild items
			// are disabled, because the hidden items and their indexes in checkedItems must still
			// fit the list when they are restored.
			this.pnlFilter.Enabled = !chkShowOnlySelectedRecipients.Checked;
			this.btnFilter.Enabled = !chkShowOnlySelectedRecipients.Checked;
			this.btnClearFilter.Enabled = !chkShowOnlySelectedRecipients.Checked;
			this.btnChangeMapping.Enabled = !chkShowOnlySelectedRecipients.Checked && m_CanChangeMapping;
			this.btnDeselectAll.Enabled = !chkShowOnlySelectedRecipients.Checked;
			this.btnSelectAll.Enabled = !chkShowOnlySelectedRecipients.Checked;

			// Hides or restores the unticked rows to match the checkbox.
			this.UpdateVisibleItemsInList();
		}

		/// <summary>
		/// Show or hide data from list depending on property
		/// and saves column and sorting to re-sort it when all is done
		/// </summary>
		private void UpdateVisibleItemsInList()
		{
			// Read before the sorter is detached, so the sort can be reapplied once every row is
			// back.
			SortOrder sorting = this.lstRecipients.Sorting;
			ColumnHeader 	colHeader = m_lvSorter.GetColumnSortedOn();
			// The sorter is detached while items are removed and reinserted. The saved column and
			// order are reapplied only when the full list is back, since the stored indexes refer
			// to the order before hiding.
			m_lvSorter.List = null;
			// begin updating
			this.lstRecipients.BeginUpdate();
			if ( this.chkShowOnlySelectedRecipients.Checked )
			{
				// remove not checked from the list:
				checkedItems.Clear();
				// Unticked items are removed and kept in checkedItems under their index in the
				// full list, so they can later return to the same place.
				for ( int i = 0; i < lstRecipients.Items.Count; i++ )
				{
					if ( !lstRecipients.Items[i].Checked )
					{
						// Keys are int indexes in the list as it is before any removal.
						checkedItems.Add( i, lstRecipients.Items[i] );
					}
				}

				lstRecipients.BeginUpdate();
				// all not checked elements stored in hash must be delete
				foreach( ListViewItem item in (ICollection)checkedItems.Values )
				{
					// Removing rows does not change their tick state, so ItemCheck does not fire
					// and the customers are not touched.
					item.Remove(); // delete from the listView					
				}
				lstRecipients.EndUpdate();
			}
			else
			{
				// <!> items cannot be directly placed back to lsitView
				// we need both to remember index in items collection of listView
				//a nd sort them by that index ascending so we dont get "index is out of range exception"

				// here is stored where to put the items back into listView
				// however, all checked items are not in hashtable, so they will be after checked once anyway
				System.Collections.ArrayList alIndexes = new ArrayList( checkedItems.Keys );
				// Inserting in ascending index order keeps each stored index valid. Example:
				// A,B,C,D with B (1) and D (3) hidden leaves A,C; B goes in at 1, giving A,B,C;
				// D's index 3 equals Count, so it is added at the end.
				alIndexes.Sort();
				foreach ( int i in alIndexes )
				{
					// An index past the end means the rows after it were also hidden, so the row
					// is added at the end.
					if ( i < lstRecipients.Items.Count )
					{
						this.lstRecipients.Items.Insert( i, (ListViewItem)checkedItems[i] );
					}
					else
					{
						this.lstRecipients.Items.Add( (ListViewItem)checkedItems[i] );
					}
				}
			}
			
			lstRecipients.EndUpdate();
			// now finally restore list to last state
			
			// if data remapped then we need to restore comparers from loader fields (not important)
			// restore listView sorting from ex saved columns
			this.m_lvSorter.List = this.lstRecipients;
			this.m_lvSorter.Comparers = m_listViewComparers;
			// if column is not null and some sorting then   sort data
			// take care so comparers could be initialized even when showing all customers

			if ( !this.chkShowOnlySelectedRecipients.Checked && colHeader != null && sorting != SortOrder.None )
			{
				bool asc = sorting == SortOrder.Ascending;
				this.m_lvSorter.SortBy( colHeader, asc );
			}
		}
		
		/// <summary>
		/// Passing false enables the change-mapping button too, whatever m_CanChangeMapping holds;
		/// the constructor disables it again afterwards.
		/// </summary>
		private void OnlyListActive( bool yes )
		{
			// disable all until FillLstWithCustomers is done
			this.pnlFilter.Enabled = !yes ;
			this.btnFilter.Enabled = !yes;
			this.btnClearFilter.Enabled = !yes;
			this.btnChangeMapping.Enabled = !yes;
			this.btnDeselectAll.Enabled = !yes;
			this.btnSelectAll.Enabled = !yes;
			this.chkShowOnlySelectedRecipients.Enabled = !yes;
		}

		/// <summary>
		/// Prints every customer in the loader, not only the ticked or visible ones.
		/// </summary>
		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			// prepare printing

			// get ordered fields, the same as for the listview that we are printing
			LandaNia.Data.FieldCollection availableFieldsFromLoader = m_DataLoader.FieldsAvailableInSource;
			LandaNia.Data.FieldCollection orderedFields = new LandaNia.Data.FieldCollection();
			// order fields in the same order as listview, those required ( name, lastName, email, etc. )
			// then the other fields		
			foreach ( string name in GetOrderOfFields )
			{
				// Fields come out in the fixed order first, each only if the source provides it.
				if ( availableFieldsFromLoader.Contains( name ) && availableFieldsFromLoader[name] != null )
				{
					orderedFields.Add( availableFieldsFromLoader[name]  );
				}
			}

			// add others
			foreach ( LandaNia.Data.Field f in availableFieldsFromLoader )
			{
				// Checking by name stops fields already taken from the fixed order from being
				// added twice.
				if ( !orderedFields.Contains( f.Name ) )
				{
					orderedFields.Add( f );
				}
			}
			// also init printFrm with customers and their order in list
			PrintRecipientsFRM frm = new PrintRecipientsFRM( m_DataLoader.GetCustomers, orderedFields, GetOrderOfFields );
			{
				frm.ShowDialog();
			}

		}
		
		/// <summary>
		/// Gathers the ticked customers from the loader, including those not currently shown in the
		/// list.
		/// </summary>
		private void btnSaveSelRec_Click(object sender, System.EventArgs e)
		{
			LandaNia.Data.CustomerCollection exportCollection = new LandaNia.Data.CustomerCollection();
			foreach( LandaNia.Data.Customer cus in m_DataLoader.GetCustomers )
			{
				if ( cus.SendToThisCustomer )
				{
					exportCollection.Add( cus );
				}
			}
			// Only ticked customers are exported, with every field the source provides, to the
			// file the user picks.
			using (SaveFileDialog saveExcel = new SaveFileDialog())
			{
				// Only .xls is offered, with a default file name in the user documents folder.
				saveExcel.Filter = "Excel files (*.xls)|*.xls";
				saveExcel.InitialDirectory = GlobalVariables.LANDANIA_USERDOCUMENTS_FILES;
				saveExcel.FileName = "contacts.xls";
				// When the dialog is cancelled, nothing is written.
				if (saveExcel.ShowDialog(this) == DialogResult.OK)
					LandaNia.Logic.CustomerSaver.SaveToExcel( saveExcel.FileName , exportCollection, m_DataLoader.FieldsAvailableInSource );
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OverviewRecipients));
			this.lstRecipients = new LandaNia.Editors.ListViewEx();
			this.btnClose = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnFilter = new System.Windows.Forms.Button();
			this.btnChangeMapping = new System.Windows.Forms.Button();
			this.lblNumberOfRecipients = new System.Windows.Forms.Label();
			this.btnSelectAll = new System.Windows.Forms.Button();
			this.btnDeselectAll = new System.Windows.Forms.Button();
			this.FiltersOverview = new LandaNia.Editors.ComponentOverviewer.FilterOverview();
			this.chkFilterOnSelectedRecipients = new System.Windows.Forms.CheckBox();
			this.pnlFilter = new System.Windows.Forms.Panel();
			this.lblFilterCaption = new System.Windows.Forms.Label();
			this.lblFilter = new System.Windows.Forms.Label();
			this.btnClearFilter = new System.Windows.Forms.Button();
			this.chkShowOnlySelectedRecipients = new System.Windows.Forms.CheckBox();
			this.imgListListView = new System.Windows.Forms.ImageList(this.components);
			this.btnSaveSelRec = new System.Windows.Forms.Button();
			this.btnPrint = new System.Windows.Forms.Button();
			this.pnlFilter.SuspendLayout();
			this.SuspendLayout();
			// 
			// lstRecipients
			// 
			this.lstRecipients.AccessibleDescription = resources.GetString("lstRecipients.AccessibleDescription");
			this.lstRecipients.AccessibleName = resources.GetString("lstRecipients.AccessibleName");
			this.lstRecipients.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lstRecipients.Alignment")));
			this.lstRecipients.AllowColumnReorder = true;
			this.lstRecipients.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lstRecipients.Anchor")));
			this.lstRecipients.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lstRecipients.BackgroundImage")));
			this.lstRecipients.CheckBoxes = true;
			this.lstRecipients.ComboBoxes = null;
			this.lstRecipients.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lstRecipients.Dock")));
			this.lstRecipients.Enabled = ((bool)(resources.GetObject("lstRecipients.Enabled")));
			this.lstRecipients.Font = ((System.Drawing.Font)(resources.GetObject("lstRecipients.Font")));
			this.lstRecipients.FullRowSelect = true;
			this.lstRecipients.HScrollPos = 0;
			this.lstRecipients.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lstRecipients.ImeMode")));
			this.lstRecipients.LabelWrap = ((bool)(resources.GetObject("lstRecipients.LabelWrap")));
			this.lstRecipients.ListViewItemSorter = null;
			this.lstRecipients.Location = ((System.Drawing.Point)(resources.GetObject("lstRecipients.Location")));
			this.lstRecipients.Name = "lstRecipients";
			this.lstRecipients.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lstRecipients.RightToLeft")));
			this.lstRecipients.Size = ((System.Drawing.Size)(resources.GetObject("lstRecipients.Size")));
			this.lstRecipients.TabIndex = ((int)(resources.GetObject("lstRecipients.TabIndex")));
			this.lstRecipients.Text = resources.GetString("lstRecipients.Text");
			this.lstRecipients.View = System.Windows.Forms.View.Details;
			this.lstRecipients.Visible = ((bool)(resources.GetObject("lstRecipients.Visible")));
			this.lstRecipients.VScrollPos = 0;
			this.lstRecipients.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstRecipients_ItemCheck);
			// 
			// btnClose
			// 
			this.btnClose.AccessibleDescription = resources.GetString("btnClose.AccessibleDescription");
			this.btnClose.AccessibleName = resources.GetString("btnClose.AccessibleName");
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnClose.Anchor")));
			this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnClose.Dock")));
			this.btnClose.Enabled = ((bool)(resources.GetObject("btnClose.Enabled")));
			this.btnClose.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnClose.FlatStyle")));
			this.btnClose.Font = ((System.Drawing.Font)(resources.GetObject("btnClose.Font")));
			this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
			this.btnClose.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnClose.ImageAlign")));
			this.btnClose.ImageIndex = ((int)(resources.GetObject("btnClose.ImageIndex")));
			this.btnClose.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnClose.ImeMode")));
			this.btnClose.Location = ((System.Drawing.Point)(resources.GetObject("btnClose.Location")));
			this.btnClose.Name = "btnClose";
			this.btnClose.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnClose.RightToLeft")));
			this.btnClose.Size = ((System.Drawing.Size)(resources.GetObject("btnClose.Size")));
			this.btnClose.TabIndex = ((int)(resources.GetObject("btnClose.TabIndex")));
			this.btnClose.Text = resources.GetString("btnClose.Text");
			this.btnClose.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnClose.TextAlign")));
			this.btnClose.Visible = ((bool)(resources.GetObject("btnClose.Visible")));
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = resources.GetString("panel1.AccessibleDescription");
			this.panel1.AccessibleName = resources.GetString("panel1.AccessibleName");
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel1.Anchor")));
			this.panel1.AutoScroll = ((bool)(resources.GetObject("panel1.AutoScroll")));
			this.panel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMargin")));
			this.panel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMinSize")));
			this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
			this.panel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel1.Dock")));
			this.panel1.Enabled = ((bool)(resources.GetObject("panel1.Enabled")));
			this.panel1.Font = ((System.Drawing.Font)(resources.GetObject("panel1.Font")));
			this.panel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel1.ImeMode")));
			this.panel1.Location = ((System.Drawing.Point)(resources.GetObject("panel1.Location")));
			this.panel1.Name = "panel1";
			this.panel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel1.RightToLeft")));
			this.panel1.Size = ((System.Drawing.Size)(resources.GetObject("panel1.Size")));
			this.panel1.TabIndex = ((int)(resources.GetObject("panel1.TabIndex")));
			this.panel1.Text = resources.GetString("panel1.Text");
			this.panel1.Visible = ((bool)(resources.GetObject("panel1.Visible")));
			// 
			// btnFilter
			// 
			this.btnFilter.AccessibleDescription = resources.GetString("btnFilter.AccessibleDescription");
			this.btnFilter.AccessibleName = resources.GetString("btnFilter.AccessibleName");
			this.btnFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnFilter.Anchor")));
			this.btnFilter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFilter.BackgroundImage")));
			this.btnFilter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnFilter.Dock")));
			this.btnFilter.Enabled = ((bool)(resources.GetObject("btnFilter.Enabled")));
			this.btnFilter.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnFilter.FlatStyle")));
			this.btnFilter.Font = ((System.Drawing.Font)(resources.GetObject("btnFilter.Font")));
			this.btnFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnFilter.Image")));
			this.btnFilter.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnFilter.ImageAlign")));
			this.btnFilter.ImageIndex = ((int)(resources.GetObject("btnFilter.ImageIndex")));
			this.btnFilter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnFilter.ImeMode")));
			this.btnFilter.Location = ((System.Drawing.Point)(resources.GetObject("btnFilter.Location")));
			this.btnFilter.Name = "btnFilter";
			this.btnFilter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnFilter.RightToLeft")));
			this.btnFilter.Size = ((System.Drawing.Size)(resources.GetObject("btnFilter.Size")));
			this.btnFilter.TabIndex = ((int)(resources.GetObject("btnFilter.TabIndex")));
			this.btnFilter.Text = resources.GetString("btnFilter.Text");
			this.btnFilter.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnFilter.TextAlign")));
			this.btnFilter.Visible = ((bool)(resources.GetObject("btnFilter.Visible")));
			this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
			// 
			// btnChangeMapping
			// 
			this.btnChangeMapping.AccessibleDescription = resources.GetString("btnChangeMapping.AccessibleDescription");
			this.btnChangeMapping.AccessibleName = resources.GetString("btnChangeMapping.AccessibleName");
			this.btnChangeMapping.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnChangeMapping.Anchor")));
			this.btnChangeMapping.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnChangeMapping.BackgroundImage")));
			this.btnChangeMapping.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnChangeMapping.Dock")));
			this.btnChangeMapping.Enabled = ((bool)(resources.GetObject("btnChangeMapping.Enabled")));
			this.btnChangeMapping.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnChangeMapping.FlatStyle")));
			this.btnChangeMapping.Font = ((System.Drawing.Font)(resources.GetObject("btnChangeMapping.Font")));
			this.btnChangeMapping.Image = ((System.Drawing.Image)(resources.GetObject("btnChangeMapping.Image")));
			this.btnChangeMapping.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnChangeMapping.ImageAlign")));
			this.btnChangeMapping.ImageIndex = ((int)(resources.GetObject("btnChangeMapping.ImageIndex")));
			this.btnChangeMapping.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnChangeMapping.ImeMode")));
			this.btnChangeMapping.Location = ((System.Drawing.Point)(resources.GetObject("btnChangeMapping.Location")));
			this.btnChangeMapping.Name = "btnChangeMapping";
			this.btnChangeMapping.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnChangeMapping.RightToLeft")));
			this.btnChangeMapping.Size = ((System.Drawing.Size)(resources.GetObject("btnChangeMapping.Size")));
			this.btnChangeMapping.TabIndex = ((int)(resources.GetObject("btnChangeMapping.TabIndex")));
			this.btnChangeMapping.Text = resources.GetString("btnChangeMapping.Text");
			this.btnChangeMapping.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnChangeMapping.TextAlign")));
			this.btnChangeMapping.Visible = ((bool)(resources.GetObject("btnChangeMapping.Visible")));
			this.btnChangeMapping.Click += new System.EventHandler(this.btnChangeMapping_Click);
			// 
			// lblNumberOfRecipients
			// 
			this.lblNumberOfRecipients.AccessibleDescription = resources.GetString("lblNumberOfRecipients.AccessibleDescription");
			this.lblNumberOfRecipients.AccessibleName = resources.GetString("lblNumberOfRecipients.AccessibleName");
			this.lblNumberOfRecipients.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNumberOfRecipients.Anchor")));
			this.lblNumberOfRecipients.AutoSize = ((bool)(resources.GetObject("lblNumberOfRecipients.AutoSize")));
			this.lblNumberOfRecipients.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNumberOfRecipients.Dock")));
			this.lblNumberOfRecipients.Enabled = ((bool)(resources.GetObject("lblNumberOfRecipients.Enabled")));
			this.lblNumberOfRecipients.Font = ((System.Drawing.Font)(resources.GetObject("lblNumberOfRecipients.Font")));
			this.lblNumberOfRecipients.Image = ((System.Drawing.Image)(resources.GetObject("lblNumberOfRecipients.Image")));
			this.lblNumberOfRecipients.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNumberOfRecipients.ImageAlign")));
			this.lblNumberOfRecipients.ImageIndex = ((int)(resources.GetObject("lblNumberOfRecipients.ImageIndex")));
			this.lblNumberOfRecipients.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNumberOfRecipients.ImeMode")));
			this.lblNumberOfRecipients.Location = ((System.Drawing.Point)(resources.GetObject("lblNumberOfRecipients.Location")));
			this.lblNumberOfRecipients.Name = "lblNumberOfRecipients";
			this.lblNumberOfRecipients.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNumberOfRecipients.RightToLeft")));
			this.lblNumberOfRecipients.Size = ((System.Drawing.Size)(resources.GetObject("lblNumberOfRecipients.Size")));
			this.lblNumberOfRecipients.TabIndex = ((int)(resources.GetObject("lblNumberOfRecipients.TabIndex")));
			this.lblNumberOfRecipients.Text = resources.GetString("lblNumberOfRecipients.Text");
			this.lblNumberOfRecipients.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNumberOfRecipients.TextAlign")));
			this.lblNumberOfRecipients.Visible = ((bool)(resources.GetObject("lblNumberOfRecipients.Visible")));
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.AccessibleDescription = resources.GetString("btnSelectAll.AccessibleDescription");
			this.btnSelectAll.AccessibleName = resources.GetString("btnSelectAll.AccessibleName");
			this.btnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnSelectAll.Anchor")));
			this.btnSelectAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelectAll.BackgroundImage")));
			this.btnSelectAll.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnSelectAll.Dock")));
			this.btnSelectAll.Enabled = ((bool)(resources.GetObject("btnSelectAll.Enabled")));
			this.btnSelectAll.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnSelectAll.FlatStyle")));
			this.btnSelectAll.Font = ((System.Drawing.Font)(resources.GetObject("btnSelectAll.Font")));
			this.btnSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectAll.Image")));
			this.btnSelectAll.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSelectAll.ImageAlign")));
			this.btnSelectAll.ImageIndex = ((int)(resources.GetObject("btnSelectAll.ImageIndex")));
			this.btnSelectAll.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnSelectAll.ImeMode")));
			this.btnSelectAll.Location = ((System.Drawing.Point)(resources.GetObject("btnSelectAll.Location")));
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnSelectAll.RightToLeft")));
			this.btnSelectAll.Size = ((System.Drawing.Size)(resources.GetObject("btnSelectAll.Size")));
			this.btnSelectAll.TabIndex = ((int)(resources.GetObject("btnSelectAll.TabIndex")));
			this.btnSelectAll.Text = resources.GetString("btnSelectAll.Text");
			this.btnSelectAll.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSelectAll.TextAlign")));
			this.btnSelectAll.Visible = ((bool)(resources.GetObject("btnSelectAll.Visible")));
			this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
			// 
			// btnDeselectAll
			// 
			this.btnDeselectAll.AccessibleDescription = resources.GetString("btnDeselectAll.AccessibleDescription");
			this.btnDeselectAll.AccessibleName = resources.GetString("btnDeselectAll.AccessibleName");
			this.btnDeselectAll.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnDeselectAll.Anchor")));
			this.btnDeselectAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDeselectAll.BackgroundImage")));
			this.btnDeselectAll.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnDeselectAll.Dock")));
			this.btnDeselectAll.Enabled = ((bool)(resources.GetObject("btnDeselectAll.Enabled")));
			this.btnDeselectAll.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnDeselectAll.FlatStyle")));
			this.btnDeselectAll.Font = ((System.Drawing.Font)(resources.GetObject("btnDeselectAll.Font")));
			this.btnDeselectAll.Image = ((System.Drawing.Image)(resources.GetObject("btnDeselectAll.Image")));
			this.btnDeselectAll.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDeselectAll.ImageAlign")));
			this.btnDeselectAll.ImageIndex = ((int)(resources.GetObject("btnDeselectAll.ImageIndex")));
			this.btnDeselectAll.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnDeselectAll.ImeMode")));
			this.btnDeselectAll.Location = ((System.Drawing.Point)(resources.GetObject("btnDeselectAll.Location")));
			this.btnDeselectAll.Name = "btnDeselectAll";
			this.btnDeselectAll.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnDeselectAll.RightToLeft")));
			this.btnDeselectAll.Size = ((System.Drawing.Size)(resources.GetObject("btnDeselectAll.Size")));
			this.btnDeselectAll.TabIndex = ((int)(resources.GetObject("btnDeselectAll.TabIndex")));
			this.btnDeselectAll.Text = resources.GetString("btnDeselectAll.Text");
			this.btnDeselectAll.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDeselectAll.TextAlign")));
			this.btnDeselectAll.Visible = ((bool)(resources.GetObject("btnDeselectAll.Visible")));
			this.btnDeselectAll.Click += new System.EventHandler(this.btnDeselectAll_Click);
			// 
			// FiltersOverview
			// 
			this.FiltersOverview.AccessibleDescription = resources.GetString("FiltersOverview.AccessibleDescription");
			this.FiltersOverview.AccessibleName = resources.GetString("FiltersOverview.AccessibleName");
			this.FiltersOverview.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FiltersOverview.Anchor")));
			this.FiltersOverview.AndFilter = true;
			this.FiltersOverview.AutoScroll = ((bool)(resources.GetObject("FiltersOverview.AutoScroll")));
			this.FiltersOverview.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("FiltersOverview.AutoScrollMargin")));
			this.FiltersOverview.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("FiltersOverview.AutoScrollMinSize")));
			this.FiltersOverview.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FiltersOverview.BackgroundImage")));
			this.FiltersOverview.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.FiltersOverview.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("FiltersOverview.Dock")));
			this.FiltersOverview.Enabled = ((bool)(resources.GetObject("FiltersOverview.Enabled")));
			this.FiltersOverview.Fields = null;
			this.FiltersOverview.Font = ((System.Drawing.Font)(resources.GetObject("FiltersOverview.Font")));
			this.FiltersOverview.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("FiltersOverview.ImeMode")));
			this.FiltersOverview.Location = ((System.Drawing.Point)(resources.GetObject("FiltersOverview.Location")));
			this.FiltersOverview.Name = "FiltersOverview";
			this.FiltersOverview.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("FiltersOverview.RightToLeft")));
			this.FiltersOverview.Size = ((System.Drawing.Size)(resources.GetObject("FiltersOverview.Size")));
			this.FiltersOverview.TabIndex = ((int)(resources.GetObject("FiltersOverview.TabIndex")));
			this.FiltersOverview.Visible = ((bool)(resources.GetObject("FiltersOverview.Visible")));
			// 
			// chkFilterOnSelectedRecipients
			// 
			this.chkFilterOnSelectedRecipients.AccessibleDescription = resources.GetString("chkFilterOnSelectedRecipients.AccessibleDescription");
			this.chkFilterOnSelectedRecipients.AccessibleName = resources.GetString("chkFilterOnSelectedRecipients.AccessibleName");
			this.chkFilterOnSelectedRecipients.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkFilterOnSelectedRecipients.Anchor")));
			this.chkFilterOnSelectedRecipients.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkFilterOnSelectedRecipients.Appearance")));
			this.chkFilterOnSelectedRecipients.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkFilterOnSelectedRecipients.BackgroundImage")));
			this.chkFilterOnSelectedRecipients.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkFilterOnSelectedRecipients.CheckAlign")));
			this.chkFilterOnSelectedRecipients.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkFilterOnSelectedRecipients.Dock")));
			this.chkFilterOnSelectedRecipients.Enabled = ((bool)(resources.GetObject("chkFilterOnSelectedRecipients.Enabled")));
			this.chkFilterOnSelectedRecipients.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkFilterOnSelectedRecipients.FlatStyle")));
			this.chkFilterOnSelectedRecipients.Font = ((System.Drawing.Font)(resources.GetObject("chkFilterOnSelectedRecipients.Font")));
			this.chkFilterOnSelectedRecipients.Image = ((System.Drawing.Image)(resources.GetObject("chkFilterOnSelectedRecipients.Image")));
			this.chkFilterOnSelectedRecipients.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkFilterOnSelectedRecipients.ImageAlign")));
			this.chkFilterOnSelectedRecipients.ImageIndex = ((int)(resources.GetObject("chkFilterOnSelectedRecipients.ImageIndex")));
			this.chkFilterOnSelectedRecipients.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkFilterOnSelectedRecipients.ImeMode")));
			this.chkFilterOnSelectedRecipients.Location = ((System.Drawing.Point)(resources.GetObject("chkFilterOnSelectedRecipients.Location")));
			this.chkFilterOnSelectedRecipients.Name = "chkFilterOnSelectedRecipients";
			this.chkFilterOnSelectedRecipients.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkFilterOnSelectedRecipients.RightToLeft")));
			this.chkFilterOnSelectedRecipients.Size = ((System.Drawing.Size)(resources.GetObject("chkFilterOnSelectedRecipients.Size")));
			this.chkFilterOnSelectedRecipients.TabIndex = ((int)(resources.GetObject("chkFilterOnSelectedRecipients.TabIndex")));
			this.chkFilterOnSelectedRecipients.Text = resources.GetString("chkFilterOnSelectedRecipients.Text");
			this.chkFilterOnSelectedRecipients.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkFilterOnSelectedRecipients.TextAlign")));
			this.chkFilterOnSelectedRecipients.Visible = ((bool)(resources.GetObject("chkFilterOnSelectedRecipients.Visible")));
			// 
			// pnlFilter
			// 
			this.pnlFilter.AccessibleDescription = resources.GetString("pnlFilter.AccessibleDescription");
			this.pnlFilter.AccessibleName = resources.GetString("pnlFilter.AccessibleName");
			this.pnlFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlFilter.Anchor")));
			this.pnlFilter.AutoScroll = ((bool)(resources.GetObject("pnlFilter.AutoScroll")));
			this.pnlFilter.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlFilter.AutoScrollMargin")));
			this.pnlFilter.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlFilter.AutoScrollMinSize")));
			this.pnlFilter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlFilter.BackgroundImage")));
			this.pnlFilter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlFilter.Controls.Add(this.chkFilterOnSelectedRecipients);
			this.pnlFilter.Controls.Add(this.FiltersOverview);
			this.pnlFilter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlFilter.Dock")));
			this.pnlFilter.Enabled = ((bool)(resources.GetObject("pnlFilter.Enabled")));
			this.pnlFilter.Font = ((System.Drawing.Font)(resources.GetObject("pnlFilter.Font")));
			this.pnlFilter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlFilter.ImeMode")));
			this.pnlFilter.Location = ((System.Drawing.Point)(resources.GetObject("pnlFilter.Location")));
			this.pnlFilter.Name = "pnlFilter";
			this.pnlFilter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlFilter.RightToLeft")));
			this.pnlFilter.Size = ((System.Drawing.Size)(resources.GetObject("pnlFilter.Size")));
			this.pnlFilter.TabIndex = ((int)(resources.GetObject("pnlFilter.TabIndex")));
			this.pnlFilter.Text = resources.GetString("pnlFilter.Text");
			this.pnlFilter.Visible = ((bool)(resources.GetObject("pnlFilter.Visible")));
			// 
			// lblFilterCaption
			// 
			this.lblFilterCaption.AccessibleDescription = resources.GetString("lblFilterCaption.AccessibleDescription");
			this.lblFilterCaption.AccessibleName = resources.GetString("lblFilterCaption.AccessibleName");
			this.lblFilterCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFilterCaption.Anchor")));
			this.lblFilterCaption.AutoSize = ((bool)(resources.GetObject("lblFilterCaption.AutoSize")));
			this.lblFilterCaption.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFilterCaption.Dock")));
			this.lblFilterCaption.Enabled = ((bool)(resources.GetObject("lblFilterCaption.Enabled")));
			this.lblFilterCaption.Font = ((System.Drawing.Font)(resources.GetObject("lblFilterCaption.Font")));
			this.lblFilterCaption.Image = ((System.Drawing.Image)(resources.GetObject("lblFilterCaption.Image")));
			this.lblFilterCaption.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFilterCaption.ImageAlign")));
			this.lblFilterCaption.ImageIndex = ((int)(resources.GetObject("lblFilterCaption.ImageIndex")));
			this.lblFilterCaption.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFilterCaption.ImeMode")));
			this.lblFilterCaption.Location = ((System.Drawing.Point)(resources.GetObject("lblFilterCaption.Location")));
			this.lblFilterCaption.Name = "lblFilterCaption";
			this.lblFilterCaption.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFilterCaption.RightToLeft")));
			this.lblFilterCaption.Size = ((System.Drawing.Size)(resources.GetObject("lblFilterCaption.Size")));
			this.lblFilterCaption.TabIndex = ((int)(resources.GetObject("lblFilterCaption.TabIndex")));
			this.lblFilterCaption.Text = resources.GetString("lblFilterCaption.Text");
			this.lblFilterCaption.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFilterCaption.TextAlign")));
			this.lblFilterCaption.Visible = ((bool)(resources.GetObject("lblFilterCaption.Visible")));
			// 
			// lblFilter
			// 
			this.lblFilter.AccessibleDescription = resources.GetString("lblFilter.AccessibleDescription");
			this.lblFilter.AccessibleName = resources.GetString("lblFilter.AccessibleName");
			this.lblFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFilter.Anchor")));
			this.lblFilter.AutoSize = ((bool)(resources.GetObject("lblFilter.AutoSize")));
			this.lblFilter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFilter.Dock")));
			this.lblFilter.Enabled = ((bool)(resources.GetObject("lblFilter.Enabled")));
			this.lblFilter.Font = ((System.Drawing.Font)(resources.GetObject("lblFilter.Font")));
			this.lblFilter.Image = ((System.Drawing.Image)(resources.GetObject("lblFilter.Image")));
			this.lblFilter.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFilter.ImageAlign")));
			this.lblFilter.ImageIndex = ((int)(resources.GetObject("lblFilter.ImageIndex")));
			this.lblFilter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFilter.ImeMode")));
			this.lblFilter.Location = ((System.Drawing.Point)(resources.GetObject("lblFilter.Location")));
			this.lblFilter.Name = "lblFilter";
			this.lblFilter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFilter.RightToLeft")));
			this.lblFilter.Size = ((System.Drawing.Size)(resources.GetObject("lblFilter.Size")));
			this.lblFilter.TabIndex = ((int)(resources.GetObject("lblFilter.TabIndex")));
			this.lblFilter.Text = resources.GetString("lblFilter.Text");
			this.lblFilter.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFilter.TextAlign")));
			this.lblFilter.Visible = ((bool)(resources.GetObject("lblFilter.Visible")));
			// 
			// btnClearFilter
			// 
			this.btnClearFilter.AccessibleDescription = resources.GetString("btnClearFilter.AccessibleDescription");
			this.btnClearFilter.AccessibleName = resources.GetString("btnClearFilter.AccessibleName");
			this.btnClearFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnClearFilter.Anchor")));
			this.btnClearFilter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClearFilter.BackgroundImage")));
			this.btnClearFilter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnClearFilter.Dock")));
			this.btnClearFilter.Enabled = ((bool)(resources.GetObject("btnClearFilter.Enabled")));
			this.btnClearFilter.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnClearFilter.FlatStyle")));
			this.btnClearFilter.Font = ((System.Drawing.Font)(resources.GetObject("btnClearFilter.Font")));
			this.btnClearFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnClearFilter.Image")));
			this.btnClearFilter.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnClearFilter.ImageAlign")));
			this.btnClearFilter.ImageIndex = ((int)(resources.GetObject("btnClearFilter.ImageIndex")));
			this.btnClearFilter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnClearFilter.ImeMode")));
			this.btnClearFilter.Location = ((System.Drawing.Point)(resources.GetObject("btnClearFilter.Location")));
			this.btnClearFilter.Name = "btnClearFilter";
			this.btnClearFilter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnClearFilter.RightToLeft")));
			this.btnClearFilter.Size = ((System.Drawing.Size)(resources.GetObject("btnClearFilter.Size")));
			this.btnClearFilter.TabIndex = ((int)(resources.GetObject("btnClearFilter.TabIndex")));
			this.btnClearFilter.Text = resources.GetString("btnClearFilter.Text");
			this.btnClearFilter.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnClearFilter.TextAlign")));
			this.btnClearFilter.Visible = ((bool)(resources.GetObject("btnClearFilter.Visible")));
			this.btnClearFilter.Click += new System.EventHandler(this.btnClearFilter_Click);
			// 
			// chkShowOnlySelectedRecipients
			// 
			this.chkShowOnlySelectedRecipients.AccessibleDescription = resources.GetString("chkShowOnlySelectedRecipients.AccessibleDescription");
			this.chkShowOnlySelectedRecipients.AccessibleName = resources.GetString("chkShowOnlySelectedRecipients.AccessibleName");
			this.chkShowOnlySelectedRecipients.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkShowOnlySelectedRecipients.Anchor")));
			this.chkShowOnlySelectedRecipients.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkShowOnlySelectedRecipients.Appearance")));
			this.chkShowOnlySelectedRecipients.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkShowOnlySelectedRecipients.BackgroundImage")));
			this.chkShowOnlySelectedRecipients.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkShowOnlySelectedRecipients.CheckAlign")));
			this.chkShowOnlySelectedRecipients.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkShowOnlySelectedRecipients.Dock")));
			this.chkShowOnlySelectedRecipients.Enabled = ((bool)(resources.GetObject("chkShowOnlySelectedRecipients.Enabled")));
			this.chkShowOnlySelectedRecipients.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkShowOnlySelectedRecipients.FlatStyle")));
			this.chkShowOnlySelectedRecipients.Font = ((System.Drawing.Font)(resources.GetObject("chkShowOnlySelectedRecipients.Font")));
			this.chkShowOnlySelectedRecipients.Image = ((System.Drawing.Image)(resources.GetObject("chkShowOnlySelectedRecipients.Image")));
			this.chkShowOnlySelectedRecipients.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkShowOnlySelectedRecipients.ImageAlign")));
			this.chkShowOnlySelectedRecipients.ImageIndex = ((int)(resources.GetObject("chkShowOnlySelectedRecipients.ImageIndex")));
			this.chkShowOnlySelectedRecipients.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkShowOnlySelectedRecipients.ImeMode")));
			this.chkShowOnlySelectedRecipients.Location = ((System.Drawing.Point)(resources.GetObject("chkShowOnlySelectedRecipients.Location")));
			this.chkShowOnlySelectedRecipients.Name = "chkShowOnlySelectedRecipients";
			this.chkShowOnlySelectedRecipients.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkShowOnlySelectedRecipients.RightToLeft")));
			this.chkShowOnlySelectedRecipients.Size = ((System.Drawing.Size)(resources.GetObject("chkShowOnlySelectedRecipients.Size")));
			this.chkShowOnlySelectedRecipients.TabIndex = ((int)(resources.GetObject("chkShowOnlySelectedRecipients.TabIndex")));
			this.chkShowOnlySelectedRecipients.Text = resources.GetString("chkShowOnlySelectedRecipients.Text");
			this.chkShowOnlySelectedRecipients.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkShowOnlySelectedRecipients.TextAlign")));
			this.chkShowOnlySelectedRecipients.Visible = ((bool)(resources.GetObject("chkShowOnlySelectedRecipients.Visible")));
			this.chkShowOnlySelectedRecipients.CheckedChanged += new System.EventHandler(this.chkShowOnlySelectedRecipients_CheckedChanged);
			// 
			// imgListListView
			// 
			this.imgListListView.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imgListListView.ImageSize = ((System.Drawing.Size)(resources.GetObject("imgListListView.ImageSize")));
			this.imgListListView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListListView.ImageStream")));
			this.imgListListView.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// btnSaveSelRec
			// 
			this.btnSaveSelRec.AccessibleDescription = resources.GetString("btnSaveSelRec.AccessibleDescription");
			this.btnSaveSelRec.AccessibleName = resources.GetString("btnSaveSelRec.AccessibleName");
			this.btnSaveSelRec.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnSaveSelRec.Anchor")));
			this.btnSaveSelRec.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSaveSelRec.BackgroundImage")));
			this.btnSaveSelRec.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnSaveSelRec.Dock")));
			this.btnSaveSelRec.Enabled = ((bool)(resources.GetObject("btnSaveSelRec.Enabled")));
			this.btnSaveSelRec.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnSaveSelRec.FlatStyle")));
			this.btnSaveSelRec.Font = ((System.Drawing.Font)(resources.GetObject("btnSaveSelRec.Font")));
			this.btnSaveSelRec.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveSelRec.Image")));
			this.btnSaveSelRec.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSaveSelRec.ImageAlign")));
			this.btnSaveSelRec.ImageIndex = ((int)(resources.GetObject("btnSaveSelRec.ImageIndex")));
			this.btnSaveSelRec.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnSaveSelRec.ImeMode")));
			this.btnSaveSelRec.Location = ((System.Drawing.Point)(resources.GetObject("btnSaveSelRec.Location")));
			this.btnSaveSelRec.Name = "btnSaveSelRec";
			this.btnSaveSelRec.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnSaveSelRec.RightToLeft")));
			this.btnSaveSelRec.Size = ((System.Drawing.Size)(resources.GetObject("btnSaveSelRec.Size")));
			this.btnSaveSelRec.TabIndex = ((int)(resources.GetObject("btnSaveSelRec.TabIndex")));
			this.btnSaveSelRec.Text = resources.GetString("btnSaveSelRec.Text");
			this.btnSaveSelRec.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSaveSelRec.TextAlign")));
			this.btnSaveSelRec.Visible = ((bool)(resources.GetObject("btnSaveSelRec.Visible")));
			this.btnSaveSelRec.Click += new System.EventHandler(this.btnSaveSelRec_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.AccessibleDescription = resources.GetString("btnPrint.AccessibleDescription");
			this.btnPrint.AccessibleName = resources.GetString("btnPrint.AccessibleName");
			this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnPrint.Anchor")));
			this.btnPrint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrint.BackgroundImage")));
			this.btnPrint.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnPrint.Dock")));
			this.btnPrint.Enabled = ((bool)(resources.GetObject("btnPrint.Enabled")));
			this.btnPrint.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnPrint.FlatStyle")));
			this.btnPrint.Font = ((System.Drawing.Font)(resources.GetObject("btnPrint.Font")));
			this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
			this.btnPrint.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnPrint.ImageAlign")));
			this.btnPrint.ImageIndex = ((int)(resources.GetObject("btnPrint.ImageIndex")));
			this.btnPrint.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnPrint.ImeMode")));
			this.btnPrint.Location = ((System.Drawing.Point)(resources.GetObject("btnPrint.Location")));
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnPrint.RightToLeft")));
			this.btnPrint.Size = ((System.Drawing.Size)(resources.GetObject("btnPrint.Size")));
			this.btnPrint.TabIndex = ((int)(resources.GetObject("btnPrint.TabIndex")));
			this.btnPrint.Text = resources.GetString("btnPrint.Text");
			this.btnPrint.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnPrint.TextAlign")));
			this.btnPrint.Visible = ((bool)(resources.GetObject("btnPrint.Visible")));
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// OverviewRecipients
			// 
			this.AcceptButton = this.btnFilter;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.btnSaveSelRec);
			this.Controls.Add(this.chkShowOnlySelectedRecipients);
			this.Controls.Add(this.btnClearFilter);
			this.Controls.Add(this.lblFilter);
			this.Controls.Add(this.lblFilterCaption);
			this.Controls.Add(this.pnlFilter);
			this.Controls.Add(this.btnDeselectAll);
			this.Controls.Add(this.btnSelectAll);
			this.Controls.Add(this.lblNumberOfRecipients);
			this.Controls.Add(this.btnChangeMapping);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lstRecipients);
			this.Controls.Add(this.btnFilter);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "OverviewRecipients";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.pnlFilter.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Column header that keeps the field it shows, so the initial sort and SaveSorting can map
		/// a column back to a field name.
		/// </summary>
		private class FieldColumnHeader : ColumnHeader
		{
			/// <summary>
			/// Set only in the constructor; it is never replaced.
			/// </summary>
			private LandaNia.Data.Field m_Field;
			/// <summary>
			/// The header shows the field's Title, while Field keeps the Name used for sorting
			/// lookups.
			/// </summary>
			public FieldColumnHeader( LandaNia.Data.Field field )
			{
				this.Text = field.Title;
				this.m_Field = field;
			}
			/// <summary>
			/// Read by FindFieldColumnHeaderWithField and SaveSorting to turn a column back into a
			/// field name.
			/// </summary>
			public LandaNia.Data.Field Field
			{
				get
				{
					return m_Field;
				}
			}
		}
	}
}
