/*
 * Defines five validation levels as public static instances, each pairing a resource-loaded
 * display name with a rank from 1 to 5. Callers compare ranks to decide how far validation goes,
 * and reflection over the public fields lists or looks up the levels.
 */
using System;
using System.Collections;
using System.Reflection;

namespace LandaNia.Logic.EMail
{
	/// <summary>
	/// Level up to which an e-mail address is validated.
	/// </summary>
	[Serializable()]
	public class EMailValidationType
	{
		private string m_Name = "";
		private int m_Value = 0;

		public static EMailValidationType RegulareExpression = new EMailValidationType(ResLocator.GetResStr(ResLocator.LogicResManager,"RES_EMAILVALTYPE_REGEXP"),1);
		public static EMailValidationType Domain = new EMailValidationType(ResLocator.GetResStr(ResLocator.LogicResManager,"RES_EMAILVALTYPE_DOMAIN"),2);
		public static EMailValidationType MXRecords = new EMailValidationType(ResLocator.GetResStr(ResLocator.LogicResManager,"RES_EMAILVALTYPE_MXRecords"),3);
		public static EMailValidationType SMTPServer = new EMailValidationType(ResLocator.GetResStr(ResLocator.LogicResManager,"RES_EMAILVALTYPE_SMTPSERVER"),4);
		public static EMailValidationType MailBox = new EMailValidationType(ResLocator.GetResStr(ResLocator.LogicResManager,"RES_EMAILVALTYPE_MAILBOX"),5);

		public static ArrayList GetAllValidationTypes()
		{
			ArrayList list = new ArrayList();
			// GetFields with no flags returns only public fields, so the private name and value
			// fields are skipped and only the static levels are collected.
			FieldInfo [] fields = typeof(EMailValidationType).GetFields();
			// Static fields ignore the instance given to GetValue; this object only fills the
			// argument.
			EMailValidationType temp = new EMailValidationType();

			foreach (FieldInfo info in fields)
			{
				list.Add(info.GetValue(temp));
			}
			return list;
		}
		
		public static EMailValidationType GetValidationType(int validationNumber)
		{
			ArrayList types = GetAllValidationTypes();
			bool found = false;
			int i=0;
			for (;i < types.Count && !found;i++)
			{
				found = ((EMailValidationType) types[i]).Value.Equals(validationNumber);
			}
			// The loop increments i once more after the match, so it is stepped back: value 3
			// found at index 2 leaves i at 3, and --i gives 2. No match returns null.
			return ((found)?((EMailValidationType) types[--i]):null);
		}

		private EMailValidationType() : this("",0) { }
		
		private EMailValidationType(string name, int value)
		{
			m_Name = name;
			m_Value = value;
		}

		public string Name
		{
			get
			{
				return m_Name;
			}
		}

		public int Value
		{
			get
			{
				return m_Value;
			}
		}

		/// <summary>
		/// Two levels are equal when their ranks match, whatever their names.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj!=null && obj is EMailValidationType)
			{
				return ((EMailValidationType) obj).Value.Equals(this.Value);
			}
			return base.Equals (obj);
		}

		public override string ToString()
		{
			return this.Name;
		}
	}
}
