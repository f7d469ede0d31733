/*
 * Creates ItemAttribute objects from an id and a VarType. The first overload builds the name and
 * description by appending the id to fixed prefixes, and the second takes them from the caller.
 */
using System;
using FenlaVio.Library.Com;
using FenlaVio.Opc.Hard;

namespace FenlaVio.Opc.HDA
{
	public class HdaAttributeGenerator
	{
		public static ItemAttribute CreateAttribute(int id, VarType type)
		{
			ItemAttribute attr = new ItemAttribute();
			attr.Id = id;
			attr.Name = string.Format("AttributeTestName_{0}", id);
			attr.Description = string.Format("AttributeTestDescription_{0}", id);
			attr.Type = type;
			return attr;
		}
		public static ItemAttribute CreateAttribute(int id, string name, string description, VarType type)
		{
			ItemAttribute attr = new ItemAttribute();
			attr.Id = id;
			attr.Name = name;
			attr.Description = description;
			attr.Type = type;
			return attr;
		}
	
	}
}
