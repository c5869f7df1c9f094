using System;
using System.Data;
using System.Runtime.Serialization;
using LandaNia.Data;



namespace LandaNia.Logic
{
	/// <summary>
	/// Dataloader that can load data from a lorlelio file. This file is a tab seperated file that contains the related information that is used in a mail, such as
	/// resolution, web adress, logo and other.
	/// </summary>
    [Serializable]
    public class LorlelioDataLoader : GeneralDataLoader
	{
        
		/// <summary>
		/// Initializes a new instance of the <see cref="LorlelioDataLoader"/> class.
		/// </summary>
		/// <param name="datastorageAdapter">The datastorage adapter.</param>		
        public LorlelioDataLoader(DataStorageAdapter datastorageAdapter)
            : base(datastorageAdapter)
        {
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="LorlelioDataLoader"/> class.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        public LorlelioDataLoader(SerializationInfo info, StreamingContext context)
            : base(info, context)            
        {           
           
        }


        /// <summary>
        /// Gets the name of the loaded database. (Source)
        /// </summary>
        /// <value>The name of the loaded database.</value>
        public override string LoadedDatabaseInfo
        {
            // This fixed text replaces the adapter's database info.
            get { return "Lorlelio"; }
        }

        public override string ProgramLoadedFrom
        {
            get { return "Lorlelio"; }
        }


        /// <summary>
        /// Gets the type of customer.
        /// </summary>
        /// <value>The type of the customer.</value>
        public override Type TypeOfCustomer
        {
            get
            {
                return typeof(LorlelioCustomer);
            }
        }

        /// <summary>
        /// The base constructor calls this through Init, so the example customer is also a
        /// LorlelioCustomer.
        /// </summary>
        protected override Customer CreateCustomer()
        {
            return new LandaNia.Data.LorlelioCustomer();
        }

        protected override void CreateFieldFromColumn(DataColumn column)
        {
            // Unlike the base version, unrecognized columns are added only when their name starts
            // with this prefix; any other unknown column gets no field and is never mapped.
            string varNames = "var";
            //Overrides the field value because Customvariables can be mapped to a different name.
            if (m_FieldsAvailableInSource.GetFieldByMappingField(column.ColumnName) == null)
            {
                Field fld = CustomerExample.Fields.GetFieldByMappingField(column.ColumnName);
                if (fld == null)
                {                    
                    string strTitle = "";
                    if(column.ColumnName.StartsWith(varNames))
                    {                        
                       // For a column "var3" the title is looked up under "Variable3" in the
                       // active document, while the name and mapping field stay "var3".
                       strTitle = LorlelioInformation.CurrentActiveDocument.CusVariableFields("Variable" + column.ColumnName.Substring(varNames.Length).ToString());
                       m_FieldsAvailableInSource.Add(new LandaNia.Data.Field(column.ColumnName, strTitle, column.ColumnName));                        
                    }                    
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
			
	}
}
