// OPC HDA client example: sets the engine stand-in up (its tree space is the server's embedded
// treespace.xml), creates OpcHdaServer and calls it as an HDA client would, printing each answer.
using System;
using FenlaVio.Opc.Hard;
using FenlaVio.Opc.HDA;
using MasterOpc.Engine;

namespace HdaClient
{
	class Program
	{
		static void Main(string[] args)
		{
			using (CoreLocker locker = new CoreLocker(true, "HdaClient"))
			{
				locker.Core.TreeSpace = XmlBrowseTreeSpace.FromDefaultXml();
				using (OpcHdaServer server = new OpcHdaServer())
					Browse(server);
			}
		}

		static void Browse(OpcHdaServer server)
		{
			int[] errors;
			IOpcHdaBrowser browser = server.CreateBrowse(new int[0], new OpcHdaOperatorCodes[0], new object[0], out errors);
			Console.WriteLine("CreateBrowse: {0} errors", errors.Length);

			Console.WriteLine("Tree (GetEnum Branch/Leaf, Down, GetItemID, Up):");
			PrintTree(browser, "  ");
			Console.WriteLine("GetBranchPosition after the walk: '{0}'", browser.GetBranchPosition());

			Call(browser, OpcHdaBrowseDirection.Down, "Pyramid");
			Call(browser, OpcHdaBrowseDirection.Down, "Pyramid.Meter1");
			Console.WriteLine("GetEnum Flat: {0}", Join(browser.GetEnum(OpcHdaBrowseType.Flat)));
			Call(browser, OpcHdaBrowseDirection.Up, null);
			Call(browser, OpcHdaBrowseDirection.Direct, "VKT7.HeatMeter1");
			Console.WriteLine("GetEnum Items: {0}", Join(browser.GetEnum(OpcHdaBrowseType.Items)));
			Call(browser, OpcHdaBrowseDirection.Up, null);
			Call(browser, OpcHdaBrowseDirection.Up, null);
			Call(browser, OpcHdaBrowseDirection.Up, null);
			Call(browser, OpcHdaBrowseDirection.Down, "NoSuchBranch");
			Call(browser, OpcHdaBrowseDirection.Direct, "VKT7.NoSuchMeter");

			string[] ids = { "Pyramid.Meter1.ActiveEnergy", "VKT7.HeatMeter1.Temperature2", "Pyramid.Meter9.ActiveEnergy" };
			int[] results = server.ValidateItemIDs(ids);
			for (int i = 0; i < ids.Length; i++)
				Console.WriteLine("ValidateItemIDs '{0}': 0x{1:X8}", ids[i], results[i]);
		}

		static void PrintTree(IOpcHdaBrowser browser, string indent)
		{
			foreach (string leaf in browser.GetEnum(OpcHdaBrowseType.Leaf))
				Console.WriteLine("{0}{1} (item id '{2}')", indent, leaf, browser.GetItemID(leaf));
			foreach (string branch in browser.GetEnum(OpcHdaBrowseType.Branch))
			{
				Console.WriteLine("{0}{1}/", indent, branch);
				browser.ChangeBrowsePosition(OpcHdaBrowseDirection.Down, branch);
				PrintTree(browser, indent + "  ");
				browser.ChangeBrowsePosition(OpcHdaBrowseDirection.Up, null);
			}
		}

		static void Call(IOpcHdaBrowser browser, OpcHdaBrowseDirection direction, string name)
		{
			try
			{
				browser.ChangeBrowsePosition(direction, name);
				Console.WriteLine("ChangeBrowsePosition {0} '{1}': position '{2}'", direction, name, browser.GetBranchPosition());
			}
			catch (Exception e)
			{
				Console.WriteLine("ChangeBrowsePosition {0} '{1}': {2}: {3} (position stays '{4}')", direction, name, e.GetType().Name, e.Message, browser.GetBranchPosition());
			}
		}

		static string Join(string[] names)
		{
			return "[" + string.Join(", ", names) + "]";
		}
	}
}
