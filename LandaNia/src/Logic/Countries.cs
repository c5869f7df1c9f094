/*
 * Loads the list of countries from countries.txt in the application folder into a collection
 * indexed by position or by three-letter ISO code. If the file is missing, it is first written
 * from the default list returned by ResLocator.GetDefaultCountries. The static Instance is built,
 * and the file read, when the type is first used, and each new Countries reads the file again.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace LandaNia.Logic
{
	/// <summary>
	/// List of the known countries, loaded from a text file.
	/// </summary>
	public class Countries : System.Collections.CollectionBase
	{
		private static string FileLocation = Application.StartupPath + @"\countries.txt";

		public static Countries Instance = new Countries();

		public Countries()
		{
			LoadCountries();
		}

		/// <summary>
		/// Get the Country with this particular index
		/// </summary>
		public Country this[int i]
		{
			get{ return (Country)List[i];}
		}

		/// <summary>
		/// Get the Country with this particular iso-id
		/// </summary>
		public Country this[string threeLetterISOSTD]
		{
			// Lookup builds a probe Country with an empty name; since Country.Equals compares only
			// the ISO code, Contains and IndexOf find the entry with that code, and an unknown
			// code throws.
			get
			{
				if (List.Contains(new Country("", threeLetterISOSTD)))
				{
					return (Country)List[List.IndexOf(new Country("", threeLetterISOSTD))];
				}
				else
				{
					throw new Exception("Country not found");
				}
			}
		}

		#region private&internal methods

		private void LoadCountries()
		{
			FileStream file = null;
			StreamReader sr = null;
			if (!File.Exists(FileLocation))
			{
				file = new FileStream(FileLocation, FileMode.Create, FileAccess.Write);
				System.IO.Stream defstream = ResLocator.GetDefaultCountries();
				sr = new StreamReader(defstream);
				StreamWriter sw = new StreamWriter(file);
				sw.Write(sr.ReadToEnd());
				sw.Close();
				sr.Close();
			}
			
			file = new FileStream(FileLocation, FileMode.Open, FileAccess.Read);
			sr = new StreamReader(file);
			this.List.Clear();
			
			// Lines are split on ';': a line with two fields needs a non-empty code, and extra
			// fields become other names, so "Germany;DEU;Deutschland" gives name Germany, code DEU
			// and one other name; lines with a single field are skipped.
			while (sr.Peek() >= 0)
			{
				string line = sr.ReadLine();
				string[] splitted = line.Split(new char[]{';'});
				if (splitted.Length == 2 && splitted[1] != "")
				{
					this.List.Add(new Country(splitted[0], splitted[1]));
				}
				else if (splitted.Length > 2)
				{
					string[] othernames = new string[splitted.Length - 2];
					Array.Copy(splitted, 2, othernames, 0, splitted.Length - 2);      
					this.List.Add(new Country(splitted[0], splitted[1], othernames));
				}
			}
		}
		#endregion
	}

	/// <summary>
	/// A country with its ISO code and alternative names.
	/// </summary>
	public class Country
	{
		private string m_FullName = "";
		private string m_ThreeLetterIsoSTD = "";
		/// <summary>
		/// OtherNames returns an empty array rather than null when the constructor gets null.
		/// </summary>
		private string[] m_OtherNames = new string[0];
			
		public Country(string fullName, string threeLetterIsoSTD, string[] otherNames = null)
		{
			m_FullName = fullName;
			m_ThreeLetterIsoSTD = threeLetterIsoSTD;
			if (otherNames != null)
				m_OtherNames = otherNames;
		}
	

		public string FullName
		{
			get{ return m_FullName;}
		}
		

		public string ThreeLetterIsoSTD
		{
			get{ return m_ThreeLetterIsoSTD;}
		}
		

		public string[] OtherNames
		{
			get{ return m_OtherNames;}
		}

		public override string ToString()
		{
			return FullName;
		}

		/// <summary>
		/// Two countries are equal when their ISO codes match exactly, case included, whatever
		/// their names; any other object falls back to reference equality.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj != null && obj is Country)
			{
				return this.ThreeLetterIsoSTD.Equals(((Country)obj).ThreeLetterIsoSTD);
			}
			else
				return base.Equals(obj);
		}
	}
}
