/*
 * Builds ItemAttribute descriptors. The first overload derives name and description from fixed
 * patterns, so id 2 gives "AttributeTestName_2". The second overload copies the caller's text
 * unchanged. Both set Id and Type and return a new object on each call.
 */
using System;
using InSAT.OPC;
using FenlaVio.Opc.Hard;
using FenlaVio.Library.Com;

namespace FenlaVio.Opc.HDA.Temporary
{
	public class HdaAttributeGenerator
	{
		/// <summary>
		/// Create Attribute values
		/// </summary>
		/// <param name="id">ID атрибута</param>
		/// <returns>ItemAttribute</returns>
		public static ItemAttribute CreateAttribute(int id, VarType type)
		{
			ItemAttribute attr = new ItemAttribute();
			attr.Id = id;
			attr.Name = string.Format("AttributeTestName_{0}",id);
			attr.Description = string.Format("AttributeTestDescription_{0}",id);
			attr.Type = type;
			return attr;
		}

		/// <summary>
		/// This overload is used by ProcPropertiesTestImpl.Attributes. An empty description is
		/// stored as given.
		/// </summary>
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
