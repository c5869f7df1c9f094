/*
 * Defines the fixed set of data source file kinds as static instances and looks them up by numeric
 * value or by file extension. GetAllFileTypes collects the instances by reflection and GetFileType
 * scans that list. GetFileTypeForFile tests the extension against each kind in turn, and
 * DialogFilterString builds the matching file-dialog filter.
 */
using System;
using System.Collections;
using System.IO;

namespace LandaNia.Logic
{
	/// <summary>
	/// A kind of data source file, with its name, extensions and value.
	/// </summary>
	public class DataStorageFileType
    {
        public static DataStorageFileType Excel = new DataStorageFileType("Excel",".xls",1);
        
        public static DataStorageFileType Access = new DataStorageFileType("Access",".mdb",2);
        public static DataStorageFileType FoxPro = new DataStorageFileType("FoxPro",".dbf",3);
        public static DataStorageFileType CSV = new DataStorageFileType("CSV",".asc|.csv|.txt",3);

        public static ArrayList GetAllFileTypes()
        {
            ArrayList types = new ArrayList();
            // GetFields returns only public fields, which here are the four static instances; the
            // private instance fields are left out.
            System.Reflection.FieldInfo[] fields = typeof(DataStorageFileType).GetFields();
            // An instance is needed only as the GetValue argument; static fields ignore it.
            DataStorageFileType test = new DataStorageFileType();
            foreach (System.Reflection.FieldInfo field in fields)
            {
                types.Add(field.GetValue(test));
            }
            return types;
        }

        public static DataStorageFileType GetFileType(int value)
        {
            ArrayList types = GetAllFileTypes();
            bool found = false;
            int i=0;
            // The increment runs once more after the matching element is tested, so the --i below
            // steps back to it: a match at index 1 leaves i at 2 and returns types[1]. When
            // nothing matches, the method returns null.
            for (;(i < types.Count) && (!found); ++i)
            {
                found = ((DataStorageFileType)types[i]).Value.Equals(value);
            }
            if (found)
            {
                return (DataStorageFileType)types[--i];
            }
            return null;
        }

        public static DataStorageFileType GetFileTypeForFile(string filename)
        {
            System.IO.FileInfo fileInfo = new FileInfo(filename);
            // FileInfo.Extension keeps the dot and is lower-cased invariantly, so "List.CSV" gives
            // ".csv" and matches CSV; a name without an extension gives "" and falls through to
            // null.
            if (System.Array.IndexOf(Excel.Extension,fileInfo.Extension.ToLower(System.Globalization.CultureInfo.InvariantCulture)) > -1)
            {
                return Excel;
            }
            if (System.Array.IndexOf(Access.Extension,fileInfo.Extension.ToLower(System.Globalization.CultureInfo.InvariantCulture)) > -1)
            {
                return Access;
            }
            if (System.Array.IndexOf(FoxPro.Extension,fileInfo.Extension.ToLower(System.Globalization.CultureInfo.InvariantCulture)) > -1)
            {
                return FoxPro;
            }
            if (System.Array.IndexOf(CSV.Extension,fileInfo.Extension.ToLower(System.Globalization.CultureInfo.InvariantCulture)) > -1)
            {
                return CSV;
            }
            return null;
        }

    
        private string m_Name="";
		private string[] m_Extension = {""};
		private int m_Value=0;

		private DataStorageFileType() : this("",".*",0)
		{

		}

		private DataStorageFileType(string name, string extension,int value)
		{
			m_Name = name;
			m_Extension = extension.Split('|');
			m_Value = value;
		}

		public  string Name
		{
			get
			{
				return m_Name;
			}
		}

		public  int Value
		{
			get
			{
				return m_Value;
			}
		}

		public string[] Extension
		{
			get
			{
				return m_Extension;
			}
		}

		public string DialogFilterString
		{
			get
			{
				string temp = "";
				foreach(string s in this.Extension)
				{
					temp += "*" + s + ";";
				}

				if (temp.Length > 0)
				{
					temp = temp.Remove(temp.Length-1,1);
				}

				// For CSV this gives "CSV (*.asc;*.csv;*.txt)|*.asc;*.csv;*.txt", the description
				// and pattern halves of a file dialog filter.
				return this.Name + " (" + temp + ")|" + temp;
			}
		}

		public override bool Equals(object obj)
		{
			if ((obj != null) && (obj is LandaNia.Data.OperatorType))
			{
				return ((LandaNia.Logic.DataStorageFileType)obj).Value.Equals(this.Value);
			}

			return base.Equals (obj);
		}

		public override string ToString()
		{
			return Name;
		}

	}
}
