/*
 * Checks an HDA browser created from OpcHdaServer over the engine's tree space. The tests cover
 * moving down, up and direct, what each browse type lists at a position, and that refused moves
 * leave the position where it was. Each test gets a fresh locker and server from the constructor,
 * and Dispose releases the server before the locker. The last test swaps in a small in-memory tree
 * space to show which item kinds browsing lists.
 */
using System;
using FenlaVio.Library;
using FenlaVio.Opc.Hard;
using FenlaVio.Opc.HDA;
using FenlaVio.OpcServer;
using MasterOpc.Engine;
using Xunit;

namespace Tests.Hda
{
	/// <summary>
	/// An HDA client browsing OpcHdaServer over the engine's tree space (treespace.xml by default).
	/// </summary>
	public class BrowseTests : IDisposable
	{
		/// <summary>
		/// This locker's Core holds the tree space the server browses. The last test replaces it
		/// after the server already exists, and the next CreateBrowse sees the new one.
		/// </summary>
		CoreLocker locker = new CoreLocker(true, "BrowseTests");
		OpcHdaServer server;

		public BrowseTests()
		{
			// The default tree is expected to hold the two root branches Pyramid and VKT7, with
			// meters below them.
			locker.Core.TreeSpace = XmlBrowseTreeSpace.FromDefaultXml();
			server = new OpcHdaServer();
		}

		public void Dispose()
		{
			server.Dispose();
			locker.Dispose();
		}

		IOpcHdaBrowser CreateBrowse()
		{
			int[] errors;
			// No attribute filters are passed, so errors is expected to come back empty.
			IOpcHdaBrowser browser = server.CreateBrowse(new int[0], new OpcHdaOperatorCodes[0], new object[0], out errors);
			Assert.Empty(errors);
			return browser;
		}

		[Fact]
		public void DownListsChildrenByFullNameAndUpReturnsToParent()
		{
			IOpcHdaBrowser browser = CreateBrowse();
			Assert.Equal(new[] { "Pyramid", "VKT7" }, browser.GetEnum(OpcHdaBrowseType.Branch));
			Assert.Empty(browser.GetEnum(OpcHdaBrowseType.Leaf));

			// Down takes the child's full name, so the second step passes Pyramid.Meter1 rather
			// than Meter1.
			browser.ChangeBrowsePosition(OpcHdaBrowseDirection.Down, "Pyramid");
			browser.ChangeBrowsePosition(OpcHdaBrowseDirection.Down, "Pyramid.Meter1");
			Assert.Equal("Pyramid.Meter1", browser.GetBranchPosition());
			Assert.Empty(browser.GetEnum(OpcHdaBrowseType.Branch));
			string[] leaves = browser.GetEnum(OpcHdaBrowseType.Leaf);
			Assert.Equal(new[] { "Pyramid.Meter1.ActiveEnergy", "Pyramid.Meter1.ReactiveEnergy" }, leaves);
			// At a position with no branches, Items lists the same leaves as Leaf.
			Assert.Equal(leaves, browser.GetEnum(OpcHdaBrowseType.Items));
			Assert.Equal("Pyramid.Meter1.ReactiveEnergy", browser.GetItemID(leaves[1]));

			// Up ignores its name argument. From Pyramid.Meter1 it goes to Pyramid, and a second
			// Up reaches the root, whose position is the empty string.
			browser.ChangeBrowsePosition(OpcHdaBrowseDirection.Up, null);
			Assert.Equal("Pyramid", browser.GetBranchPosition());
			// Flat at Pyramid lists the child branches, not the leaves below them.
			Assert.Equal(new[] { "Pyramid.Meter1", "Pyramid.Meter2" }, browser.GetEnum(OpcHdaBrowseType.Flat));
			browser.ChangeBrowsePosition(OpcHdaBrowseDirection.Up, null);
			Assert.Equal("", browser.GetBranchPosition());
		}

		[Fact]
		public void UpAfterDirectGoesToTheRealParentAndFailsAtTheRoot()
		{
			IOpcHdaBrowser browser = CreateBrowse();
			// Direct jumps straight to a full name without passing through VKT7. Up afterwards
			// still walks the real parents.
			browser.ChangeBrowsePosition(OpcHdaBrowseDirection.Direct, "VKT7.HeatMeter1");
			Assert.Equal("VKT7.HeatMeter1.Temperature1", browser.GetEnum(OpcHdaBrowseType.Leaf)[1]);

			browser.ChangeBrowsePosition(OpcHdaBrowseDirection.Up, null);
			Assert.Equal("VKT7", browser.GetBranchPosition());
			browser.ChangeBrowsePosition(OpcHdaBrowseDirection.Up, null);
			Assert.Equal("", browser.GetBranchPosition());
			// Up at the root throws, and the position stays the empty string.
			Assert.ThrowsAny<Exception>(() => browser.ChangeBrowsePosition(OpcHdaBrowseDirection.Up, null));
			Assert.Equal("", browser.GetBranchPosition());
		}

		[Fact]
		public void UnknownNamesThrowAndLeaveThePositionAsItWas()
		{
			IOpcHdaBrowser browser = CreateBrowse();
			browser.ChangeBrowsePosition(OpcHdaBrowseDirection.Down, "VKT7");
			// The short name HeatMeter1 is refused even though VKT7.HeatMeter1 exists, because
			// Down expects full names.
			Assert.ThrowsAny<Exception>(() => browser.ChangeBrowsePosition(OpcHdaBrowseDirection.Down, "HeatMeter1"));
			Assert.ThrowsAny<Exception>(() => browser.ChangeBrowsePosition(OpcHdaBrowseDirection.Direct, "VKT7.NoSuchMeter"));
			Assert.ThrowsAny<Exception>(() => browser.GetItemID("VKT7.HeatMeter1.NoSuchItem"));
			// None of the three failures moved the position off VKT7.
			Assert.Equal("VKT7", browser.GetBranchPosition());
		}

		[Fact]
		public void ValidateItemIDsAnswersPerItem()
		{
			// There is one result per name, in order. ReactiveEnergy under Meter2 is refused
			// although Meter1 has it, so each name is checked as an exact full name.
			int[] errors = server.ValidateItemIDs(new[] { "Pyramid.Meter2.ActiveEnergy", "Pyramid.Meter2.ReactiveEnergy", "VKT7.HeatMeter1.HeatQuantity" });
			Assert.Equal(ResultCode.S_OK, errors[0]);
			Assert.NotEqual(ResultCode.S_OK, errors[1]);
			Assert.Equal(ResultCode.S_OK, errors[2]);
		}

		[Fact]
		public void UnknownHandlesAreRefused()
		{
			// 12345 was never issued. Release answers with an error code per handle, while Cancel
			// throws.
			Assert.NotEqual(ResultCode.S_OK, server.ReleaseItemHandles(new[] { 12345 })[0]);
			Assert.ThrowsAny<Exception>(() => server.Cancel(12345));
		}

		[Fact]
		public void BrowsingShowsGroupsAndHdaItemsOnly()
		{
			locker.Core.TreeSpace = new TreeSpace();
			// Of the four items, DaItem is left out. Flat keeps groups and items marked HDA,
			// including the one marked both DA and HDA.
			Assert.Equal(new[] { "Group", "HdaItem", "DaHdaItem" }, CreateBrowse().GetEnum(OpcHdaBrowseType.Flat));
		}

		class TreeSpace : IBrowseTreeSpace
		{
			/// <summary>
			/// The same four items come back for any fullName, so every position shows them.
			/// </summary>
			public IBrowseTreeSpaceItem[] Browse(string fullName)
			{
				return new IBrowseTreeSpaceItem[] { new Item("Group", true, false, false), new Item("DaItem", false, true, false), new Item("HdaItem", false, false, true), new Item("DaHdaItem", false, true, true) };
			}
		}

		class Item : IBrowseTreeSpaceItem
		{
			public Item(string name, bool isGroup, bool isDa, bool isHda)
			{
				Name = name;
				IsGroup = isGroup;
				IsItemDa = isDa;
				IsItemHda = isHda;
			}

			public string FullName { get { return Name; } }
			public string Name { get; private set; }
			public IBrowseItemProperty[] Properties { get { return new IBrowseItemProperty[0]; } }
			public bool IsGroup { get; private set; }
			public bool IsItemDa { get; private set; }
			public bool IsItemHda { get; private set; }
		}
	}
}
