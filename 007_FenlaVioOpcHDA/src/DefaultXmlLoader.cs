/*
 * Reads the embedded resource treespace.xml, looked up under this type's namespace, into a string,
 * parses it as an XML document and returns the root element.
 */
using System;
using System.Xml;
using System.Reflection;
using System.IO;

namespace FenlaVio.Opc.HDA
{
	/// <summary>
	/// Default Tree 
	/// </summary>
	public class DefaultXmlLoader
	{
		public static XmlNode Load()
		{
            Type t = typeof(DefaultXmlLoader);

            string resString;

            // read embedded resources
            using (Stream aStream = Assembly.GetAssembly(t).GetManifestResourceStream(t, "treespace.xml"))
            using (StreamReader aReader = new StreamReader(aStream))
                resString = aReader.ReadToEnd();

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(resString);

            // The root element is returned rather than the document node, so browsing starts at
            // the first element.
            return xmlDoc.DocumentElement;

        }
	}
}
