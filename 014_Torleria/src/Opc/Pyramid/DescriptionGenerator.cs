/*
 * Assembles the driver's variable map as one XML document: the text of every *.pxml file in the
 * Data folder under the application path, read as Windows-1251 and concatenated inside a Config
 * root element. If nothing is read, it logs that the folder holds no descriptions and inserts a
 * placeholder device plus a minimal category tree, so the host still receives a map it can show.
 */
using System;
using System.IO;
using System.Reflection;
using InSAT.MasterOpc.Common;

namespace Torleria.Opc.Pyramid
{
	// Класс, реализующий интерфейс формирования карты переменных драйвера
	class DescriptionGenerator : IDescriptionGenerator
	{
        string _appPath = "";
        IServices _Services = null;

        public DescriptionGenerator(string appPath, IServices Services)
        {
            this._Services = Services;
            this._appPath = appPath;
        }

        static Stream GetResourceStream(Type type, string filename)
        {
            return type.Assembly.GetManifestResourceStream(type, filename);
        }

		// Реализация интерфейса IDescriptionGenerator

        public string Description
        {
            // Rebuilds the document on every read, so edits to the files appear on the next
            // access.
            get { return GetXmlDescript(); }
        }

		public string GetXmlDescript()
		{
            string descript = 
@"<?xml version=""1.0"" encoding=""utf-8"" ?>
<Config>
";
            // Joined with a backslash, so the path is formed the Windows way.
            string path = this._appPath + "\\Data";
            string pxmlString = "";

            DirectoryInfo dataFolder = new DirectoryInfo(path);
            if (dataFolder.Exists)
            {
                // Files are joined with nothing between them, in the order GetFiles returns, so
                // each file must be a complete fragment on its own.
                FileInfo[] files = dataFolder.GetFiles("*.pxml");

                for (long j = 0; j < files.Length; j++)
                {
                    System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(1251);
                    using (StreamReader sr = new StreamReader(files[j].FullName, encoding))
                        pxmlString += sr.ReadToEnd();
                }
            }
            // An empty result covers a missing folder, no matching files and files that are all
            // empty; _Services must be set for the log call.
            if(pxmlString == "")
            {
                _Services.Logger.AddMessage(string.Format("В каталоге {0} отсутствуют файлы описаний переменных устройств!", path));
                // Placeholder device whose display name tells the user that no variable
                // descriptions exist; the categories below let it hold groups and items.
                pxmlString = "<Element category=\"GroupDevice\" kind=\"Device\" displayName=\"Описания переменных отсутствуют\">\r\n";
                pxmlString += "</Element>";


                // Если файл не найден то делаем простой пример карты переменных.
                pxmlString += "<Category name=\"\" displayName=\"Карта переменных\">\r\n";
                pxmlString += "<ChildCategory name=\"GroupDevice\" />\r\n";
                pxmlString += "<ChildCategory name=\"Group\" />\r\n";
                pxmlString += "<ChildCategory name=\"DriverItem\" />\r\n";
                pxmlString += "</Category>\r\n";

                pxmlString += "<Category name=\"DriverItem\" displayName=\"Item\"></Category>\r\n";
                pxmlString += "<Category name=\"Group\" displayName=\"Group\">\r\n";
                pxmlString += "<ChildCategory name=\"Group\" />\r\n";
                pxmlString += "<ChildCategory name=\"DriverItem\" />\r\n";
                pxmlString += "</Category>\r\n";
                pxmlString += "<Category name=\"GroupDevice\" displayName=\"Описания переменных отсутствуют\">\r\n";
                pxmlString += "<ChildCategory name=\"Group\" />\r\n";
                pxmlString += "<ChildCategory name=\"DriverItem\" />\r\n";
                pxmlString += "</Category>\r\n";

            }
            descript += pxmlString;
            descript += "</Config>";
                
			return descript;
		}
	}
}
