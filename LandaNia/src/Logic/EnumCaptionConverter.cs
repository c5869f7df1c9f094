/*
 * Turns enum values into EnumWithCaption pairs. The caption comes from an EnumCaption attribute on
 * the enum member; when the member has no attribute, the member name is used instead.
 */
using System;
using System.Collections;
using System.Reflection;

namespace LandaNia.Logic
{
	public class EnumCaptionConverter
	{
		static public EnumWithCaption GetEnumCaption(Enum enumerator)
		{
			// Get the Type of the enum
			Type type = enumerator.GetType();

			// get fieldinfo for all fields
			MemberInfo [] memInfo = type.GetMember(enumerator.ToString());		
			// A value that is not one single named member, such as combined flags ("A, B") or an
			// undefined number, finds no member here and falls through to the name fallback.
			if(memInfo!=null && memInfo.Length > 0)
			{
				object [] attrs = memInfo[0].GetCustomAttributes(typeof(EnumCaption), false);
				if(attrs!=null && attrs.Length > 0)
				{
					return new EnumWithCaption(((EnumCaption)attrs[0]).Caption, (Enum)Enum.Parse(type, memInfo[0].Name,false));
				}
			}
			return new EnumWithCaption(enumerator.ToString(), enumerator);		
		}


		public static IList GetAllCaptionsOfEnum(Type type)
		{
			ArrayList enumCaptions = new ArrayList();

			// get fieldinfo for all fields
			System.Reflection.FieldInfo[] fieldInfos = type.GetFields();

			// iterate over all field infos
			foreach (FieldInfo fi in fieldInfos)
			{
				// Every enum type has a hidden instance field named value__ that holds the
				// underlying number; skipping it leaves only the declared members.
				if (fi.Name != "value__")
				{
					object[] attrs = fi.GetCustomAttributes(typeof(EnumCaption), false);
					
					if(attrs!=null && attrs.Length > 0)
					{				
						enumCaptions.Add(new EnumWithCaption(((EnumCaption)attrs[0]).Caption, (Enum)Enum.Parse(type, fi.Name,false)));
					}
					else
					{
						enumCaptions.Add(new EnumWithCaption(fi.Name, (Enum)Enum.Parse(type, fi.Name,false)));
					}
				}
			}
			return enumCaptions;
		}
	}
}
