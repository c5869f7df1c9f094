using System;
using System.Data;
using System.Collections;
using System.Runtime.Serialization;
using System.Security.Permissions;
using LandaNia.Data;

namespace LandaNia.Logic
{
	/// <summary>
    /// General class for loading the Outlook data
	/// </summary>	
    [Serializable]
    public class GeneralDataLoader : DataLoaderAndMapper, ISerializable
	{
        /// <summary>
        /// The Data Storage adapter
        /// </summary>
		DataStorageAdapter m_DataStorageAdapter;

        /// <summary>
        /// The customer collection.
        /// </summary>
        CustomerCollection m_CusCollection;

        /// <summary>
        /// Datatable containing the data to load
        /// </summary>
        DataTable m_dtTBL;
        
		///<summary>
		///Fields in source
		///</summary>
        protected FieldCollection m_FieldsAvailableInSource = null;

        Customer m_CusExample;

        public GeneralDataLoader(DataStorageAdapter dtaStorageAdapter) : this(dtaStorageAdapter, null)
        {        
            
        }


		/// <summary>
		/// Data laoded
		/// </summary>
		bool m_DataLoaded = false;


		/// <summary>
		/// Initializes a new instance of the <see cref="GeneralDataLoader"/> class.
		/// </summary>				
		/// <param name="dtaStorageAdapter">The dta storage adapter.</param>
		/// <param name="fields">The fields.</param>
        public GeneralDataLoader(DataStorageAdapter dtaStorageAdapter, FieldCollection fields)
        {            
            Init(dtaStorageAdapter);
            m_FieldsAvailableInSource = fields;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="GeneralDataLoader"/> class.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        public GeneralDataLoader(SerializationInfo info, StreamingContext context)            
        {            
            // The key names must match those written in GetObjectData.
            DataStorageAdapter _DataStorageAdapter = (DataStorageAdapter)info.GetValue("StorageAdapter", typeof(DataStorageAdapter));

            // Init must run before the try block, because it creates the example customer that
            // CanChangeMapping is read from.
            Init(_DataStorageAdapter);

            try
            {
                // FieldsInSource is only written when mapping can change, so a missing entry is
                // swallowed and leaves the fields null; the first load then rebuilds them from the
                // table.
                if (CustomerExample.CanChangeMapping)
                {
                    m_FieldsAvailableInSource = (FieldCollection)info.GetValue("FieldsInSource", typeof(FieldCollection));
                }
            }
            catch { }            
        }



        /// <summary>
        /// Gets the name of the loaded database. (Source)
        /// </summary>
        /// <value>The name of the loaded database.</value>
        public override string LoadedDatabaseInfo
        {
            get { return this.DataStorageAdapter.LoadedDatabaseInfo; }
        }

        /// <summary>
        /// The storage path of the adapter's connection info is reported as the source file.
        /// </summary>
        public override string SourceFile
        {
            get { return this.DataStorageAdapter.ConnectionInfo.StoragePath; }
        }


        /// <summary>
        /// Gets the FDO data storage adapter.
        /// </summary>
        /// <value>The FDO data storage adapter.</value>
        public override DataStorageAdapter DataStorageAdapter
        {
            get { return m_DataStorageAdapter; }            
        }


        /// <summary>
        /// Gets the fields available in the source
        /// </summary>
        /// <value>The fields available in source.</value>
        public override FieldCollection FieldsAvailableInSource
        {            
            get
            {
                // Reading the fields starts a load on first use, so a getter call can fetch data,
                // show the mapping dialog or throw.
                TryToLoadData();
                return m_FieldsAvailableInSource;                
            }
        }

        #region IDataLoader Members

        /// <summary>
        /// Gets the customers.
        /// </summary>
        /// <value>The get customers.</value>
        public override CustomerCollection GetCustomers
		{
			get 
			{
				// Only a load that reached its end sets m_DataLoaded, so a load that threw is
				// tried again on the next access.
				if (m_DataLoaded == false)
				{
					LoadData();
				}
                return m_CusCollection;	
			}
		}

        /// <summary>
        /// Gets the type of customer.
        /// </summary>
        /// <value>The type of the customer.</value>
        public override Type TypeOfCustomer
        {
            get
            {
                return typeof(LandaNia.Data.Customer);
            }
        }

        

        /// <summary>
        /// Tries to load data.
        /// </summary>
        public override void TryToLoadData()
        {
            if (m_DataLoaded == false)
            {
                LoadData();
            }
        }

        #endregion


        /// <summary>
        /// Creates the customer.
        /// </summary>
        /// <returns></returns>
        protected virtual Customer CreateCustomer()
        {
            return new LandaNia.Data.Customer();
        }


        /// <summary>
        /// Gets the customer example.
        /// </summary>
        /// <value>The customer example.</value>
        protected Customer CustomerExample
        {
            get { return m_CusExample; }
        }

        #region Private Methods        

        /// <summary>
        /// Inits the specified source file.
        /// </summary>
        /// <param name="dtaStorageAdapter">The source file.</param>
        private void Init(DataStorageAdapter dtaStorageAdapter)
        {
            if (dtaStorageAdapter != null)
            {
                m_DataStorageAdapter = dtaStorageAdapter;
                // CreateCustomer is virtual and is called from the base constructor, so a subclass
                // override runs before the subclass constructor body.
                m_CusExample = CreateCustomer();
            }
            else
            {
                throw new NoNullAllowedException("path is not valid");
            }
        }
        

        /// <summary>
        /// Loads this instance.
        /// </summary>
        private void LoadData()
        {
            string strError = "";
            DataSet _ds = null;
            try
            {
                // The exception is held back so EndLoadingData always runs before it is rethrown;
                // only its message is carried into the new exception.
                BeginLoadingData();

                _ds = m_DataStorageAdapter.GetData();
            }
            catch (Exception ex)
            {
                strError = ex.Message;
            }
            finally
            {
                EndLoadingData(); //Neccessary to close any wait forms that may still be open.                

                if (strError != "")
                {
                    throw new Exception(strError);
                }
            }

            // Only the first table of the returned set is used.
            m_dtTBL = _ds.Tables[0];

            // Fields passed in or restored are pruned against the table; otherwise they are built
            // from the columns and the user may be asked to map them.
            if (m_FieldsAvailableInSource == null)
            {
                GetFieldsAvailableInSource();
            }
            else
            {
                CheckIfFieldsAreAvailable();
            }

            MapData();

            m_DataLoaded = true;
        }



        /// <summary>
        /// Checks if fields are available.
        /// </summary>
        private void CheckIfFieldsAreAvailable()
        {
            int _intFieldsCount = m_FieldsAvailableInSource.Count;
            ArrayList colSortedColumns=new ArrayList(); // contains objects of type "DataColumn"
            
            //Check if the fields that are expected is available in the datasource, remove the field when its not found
            for (int index = _intFieldsCount - 1; index >= 0; index--)
            {                 
                Field field = m_FieldsAvailableInSource.GetFieldAt(index);
                // A field is kept only if its first mapping field names an existing column; a
                // field with no mapping fields is dropped.
                if (field.MappingFields.Length == 0 || m_dtTBL.Columns.Contains(field.MappingFields[0]) == false)
                {
                    m_FieldsAvailableInSource.Remove(field);
                }                
            }


            // Sort the Datacolumn to its Ordinal Number
            foreach (DataColumn column in m_dtTBL.Columns)
            {
                colSortedColumns.Add(column);
            }
            DataColumnSorter columnSorter=new DataColumnSorter();
            colSortedColumns.Sort(columnSorter);

            
            
			// Build the FieldCollection;			
            foreach (DataColumn column in colSortedColumns)
            {
                // Columns that already back a kept field are not added again, but their type is
                // still refreshed.
                CreateFieldFromColumn(column);
            }
        }


        private class DataColumnSorter : System.Collections.IComparer
        {
            #region IComparer Members

            public int Compare(object x, object y)
            {
                // A null on either side counts as equal to anything.
                if(x==null || y==null)
                {
                    return 0;
                }
                else
                {
                    DataColumn columnX = (DataColumn)x;
                    DataColumn columnY = (DataColumn)y;

                    return columnX.Ordinal.CompareTo(columnY.Ordinal);
                }
            }

            #endregion
        }

        
        

        /// <summary>
        /// Gets the fields available in source.
        /// </summary>
        private void GetFieldsAvailableInSource()
        {
            m_FieldsAvailableInSource = new FieldCollection();

            ArrayList colSortedColumns=new ArrayList();		 // contains objects of type "DataColumn"
            FieldCollection _fcols = Customer.RequiredFields;
            
                // Sort the Datacolumn to its Ordinal Number
                foreach (DataColumn column in m_dtTBL.Columns)
                {
                    colSortedColumns.Add(column);
                }
                DataColumnSorter columnSorter=new DataColumnSorter();
                colSortedColumns.Sort(columnSorter);

			
			//Check if all the reqauired columns are mapped.
			int _intReqColsAvailable = 0;
                // This counts columns whose name is the mapping field of a required field; for
                // example, three required fields and two matching columns give 2 < 3, so the
                // dialog is shown.
                foreach (DataColumn column in colSortedColumns)
                {
                    Field fld = _fcols.GetFieldByMappingField(column.ColumnName);
                    if (fld != null)
                    {
                        _intReqColsAvailable++;
                    }
                }


				// The user's mapping, if any, replaces this empty collection; otherwise fields
				// come only from the columns below.
				m_FieldsAvailableInSource = new FieldCollection();
				
				if (_intReqColsAvailable < _fcols.Count && CustomerExample.CanChangeMapping)
			{
                ArrayList arrAvailCols = new ArrayList();
                foreach (DataColumn column in colSortedColumns)
                {
                    arrAvailCols.Add(column.ColumnName);
                }


                LandaNia.DataLoadeFRMS.MappingOfCustomerFieldsFRM _frm = 
                    new LandaNia.DataLoadeFRMS.MappingOfCustomerFieldsFRM((string[])arrAvailCols.ToArray(typeof(string)), _fcols);

                _frm.ShowDialog();

                if (_frm.DialogResult == System.Windows.Forms.DialogResult.OK)
					{                     
                    m_FieldsAvailableInSource = _frm.FieldsMappedByUser;
					}
				else
					{
                    
						// Closing the dialog without OK aborts the load, and m_DataLoaded stays
						// false.
						throw new Exception("Required Columns are not mapped");
					}
					
			}
			
            // This also runs after a user mapping, adding a field for every column not already
            // mapped and setting each field's type from its column.
            foreach (DataColumn column in colSortedColumns)
            {
                CreateFieldFromColumn(column); 
            }
		
		}




        /// <summary>
        /// Creates a field of a SQLColumn
        /// </summary>
        /// <param name="column"></param>
        protected virtual void CreateFieldFromColumn(DataColumn column)
        {
            if (m_FieldsAvailableInSource.GetFieldByMappingField(column.ColumnName) == null)
            {
                Field fld = CustomerExample.Fields.GetFieldByMappingField(column.ColumnName);
                if (fld == null)
                {
                    //If the column name isn't recognized by the By customer fields, it is used as literal value.
                    m_FieldsAvailableInSource.Add(new Field(column.ColumnName, column.ColumnName, column.ColumnName));
                }
                else if (fld != null)
                {
                    m_FieldsAvailableInSource.Add(new Field(fld.Name, fld.Title, column.ColumnName));
                }
            }

            LandaNia.Data.Field _field = m_FieldsAvailableInSource.GetFieldByMappingField(column.ColumnName);
            if (_field != null)
            {
                _field.TypeOfField = column.DataType;
            }
        }




        /// <summary>
        /// Maps the direct data.
        /// </summary>
        private void MapData()
        {
            if (m_CusCollection == null)
            {
                m_CusCollection = new CustomerCollection();
            }
            
            // Clearing keeps repeated RemapData calls from adding the same customers twice.
            m_CusCollection.Clear();
            
            foreach (DataRow row in m_dtTBL.Rows)
            {
                // Rows in which every cell is DBNull produce no customer.
                if (IsRowValid(row))
                {
                    Customer cus = CreateCustomer();

                    foreach (Field fieldInSource in m_FieldsAvailableInSource)
                    {
                        object value = null;
                        // A field whose column no longer exists gets a null value instead of
                        // failing on the lookup.
                        if (row.Table.Columns.IndexOf(fieldInSource.MappingFields[0])>-1)
                        {
                            value = row[fieldInSource.MappingFields[0]];
                        }

                        Field _fld = cus.Fields[fieldInSource.Name];
                        if (_fld != null)
                        {
                            // Known fields receive DBNull as-is; only fields added below convert
                            // it to null.
                            _fld.Value = value;
                        }
                        else
                        {
                            // Source fields the customer does not define are added only when the
                            // customer allows unknown fields; otherwise they are dropped.
                            if (cus.AllFieldsKnown == false)
                            {
                                _fld = new Field(fieldInSource.Name, fieldInSource.Title, fieldInSource.MappingFields);
                                _fld.Value = (value == DBNull.Value) ? null : value;
                                _fld.TypeOfField = fieldInSource.TypeOfField;
                                cus.Fields.Add(_fld);
                            }
                        }
                        // CheckFields runs after each field is set, not once per customer.
                        cus.CheckFields();
                    }
                    m_CusCollection.Add(cus);                    
                }
            }
        }


        private bool IsRowValid(DataRow row)
        {
            object[] arry = row.ItemArray;

            bool flag = false;
            for (int counter = 0; counter < arry.Length; counter++)
            {
                if(arry[counter]!=DBNull.Value)
                {
                    flag=true;
                }
            }


            return flag;
        }



        #endregion
        



        /// <summary>
        /// Shoulds the reload data.
        /// </summary>
        /// <returns></returns>
        public override void ReloadData()
        {
            // Clearing the fields makes the load rebuild them from the table instead of pruning
            // them, so the mapping dialog can appear again.
            this.m_FieldsAvailableInSource = null;
            LoadData();
        }

        /// <summary>
        /// Remaps the fields after changes are made in source path, columns
        /// </summary>
        public override void RemapData()
        {
            // This reuses the table and fields of the last load without fetching again.
            MapData();
        }
        
        /// <summary>
        /// Gets the object data.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("StorageAdapter", m_DataStorageAdapter);
            // Written under the same condition the deserialization constructor checks before
            // reading it.
            if (CustomerExample.CanChangeMapping)
            {
                info.AddValue("FieldsInSource", m_FieldsAvailableInSource);
            }
        }    
	}
}
