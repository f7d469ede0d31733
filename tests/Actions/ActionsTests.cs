/*
 * Exercises the action library through Windows Forms. Each test builds actions in an ActionList
 * owned by one Container and links buttons, check boxes, text boxes, menu items or toolbar buttons
 * to them with SetAction. It then drives clicks, idle events, key messages or property changes and
 * asserts what the targets show. Every action made by NewAction appends the Sender of its Execute
 * event to the shared senders list, so a test can check which target ran it and in what order.
 * xUnit creates a new instance for each test, so the list and container start empty each time, and
 * Dispose disposes the container with the components registered in it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JalveVex.Windows.Actions;
using JalveVex.Windows.Actions.Design;
using JalveVex.Windows.Actions.Internals;
using Action = JalveVex.Windows.Actions.Action;
using Xunit;

namespace Tests.Actions
{
	public class ActionsTests : IDisposable
	{
		private readonly Container components = new Container();
		private readonly ActionList list;
		/// <summary>
		/// The e.Sender of each Execute of an action made by NewAction, in the order the actions
		/// ran. The shortcut test shows it holds the Keys value, not a control, when a key ran the
		/// action.
		/// </summary>
		private readonly List<object> senders = new List<object>();

		public ActionsTests()
		{
			list = new ActionList(components);
		}

		public void Dispose()
		{
			components.Dispose();
		}

		/// <summary>
		/// Creates an action owned by the container, records e.Sender on each Execute and adds the
		/// action to list.Actions.
		/// </summary>
		private Action NewAction(string text)
		{
			Action action = new Action(components);
			action.Text = text;
			action.Execute += delegate(object sender, ActionExecuteEventArgs e) { senders.Add(e.Sender); };
			list.Actions.Add(action);
			return action;
		}

		/// <summary>
		/// Calls a non-public instance On… method by reflection, for events that have no public
		/// trigger: CheckBox and TextBox have no PerformClick, and ToolBar has no public way to
		/// click one of its buttons. The lookup uses the given type, so Control's protected OnClick
		/// is found whatever the target's own class is.
		/// </summary>
		private static void Raise(object target, Type type, string method, EventArgs e)
		{
			type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { e });
		}

		[Fact]
		public void ClickOnEachKindOfTargetExecutesWithThatTarget()
		{
			Action action = NewAction("&Open");
			Button button = new Button();
			CheckBox checkBox = new CheckBox();
			RadioButton radio = new RadioButton();
			TextBox textBox = new TextBox();
			MenuItem menuItem = new MenuItem();
			ToolBar toolBar = new ToolBar();
			ToolBarButton toolButton = new ToolBarButton();
			// otherButton shares the toolbar but gets no action, so the toolbar's single
			// ButtonClick event must be told apart by the clicked button.
			toolBar.Buttons.Add(toolButton);
			ToolBarButton otherButton = new ToolBarButton();
			toolBar.Buttons.Add(otherButton);
			foreach (object target in new object[] { button, checkBox, radio, textBox, menuItem, toolButton })
				list.SetAction(target, action);

			button.PerformClick();
			Raise(checkBox, typeof(Control), "OnClick", EventArgs.Empty);
			radio.PerformClick();
			Raise(textBox, typeof(Control), "OnClick", EventArgs.Empty);
			menuItem.PerformClick();
			Raise(toolBar, typeof(ToolBar), "OnButtonClick", new ToolBarButtonClickEventArgs(otherButton));
			Raise(toolBar, typeof(ToolBar), "OnButtonClick", new ToolBarButtonClickEventArgs(toolButton));

			// Six senders in exactly this order show that each kind of target ran the action once
			// with itself as sender, and that the click on otherButton ran nothing.
			Assert.Equal(new object[] { button, checkBox, radio, textBox, menuItem, toolButton }, senders.ToArray());
			Assert.Same(action, list.GetAction(toolButton));
		}

		[Fact]
		public void ActionStateIsMirroredToItsTargets()
		{
			Action action = NewAction("&Open");
			Button button = new Button();
			CheckBox checkBox = new CheckBox();
			TextBox textBox = new TextBox();
			textBox.Text = "typed";
			MenuItem menuItem = new MenuItem();
			foreach (object target in new object[] { button, checkBox, textBox, menuItem })
				list.SetAction(target, action);
			// Linking copies the action's Text to the button at once, before any later change.
			Assert.Equal("&Open", button.Text);

			action.Text = "&Close";
			action.Checked = true;
			Assert.Equal("&Close", button.Text);
			Assert.Equal("&Close", menuItem.Text);
			// The TextBox keeps its typed content: its Text is what the user typed, and the
			// action's Text is not pushed into it.
			Assert.Equal("typed", textBox.Text);
			Assert.True(checkBox.Checked);
			// A linked CheckBox mirrors Checked with AutoCheck off, so a click no longer toggles
			// the box by itself.
			Assert.False(checkBox.AutoCheck);
			Assert.True(menuItem.Checked);

			action.Enabled = false;
			action.Visible = false;
			Assert.False(button.Enabled);
			Assert.False(menuItem.Enabled);
			Assert.False(textBox.Enabled);
			Assert.False(button.Visible);
			Assert.False(menuItem.Visible);

			// A disposed target unlinks itself and later changes leave it alone.
			button.Dispose();
			Assert.DoesNotContain(button, action.GetLinkedObjects());
			action.Text = "&Open";
			Assert.Equal("&Open", menuItem.Text);
		}

		[Fact]
		public void UpdateOnIdleEnablesAndDisablesTargets()
		{
			CheckBox allow = new CheckBox();
			Action save = NewAction("&Save");
			save.Update += delegate { save.Enabled = allow.Checked; };
			Action bare = new Action(components);
			list.Actions.Add(bare);
			Button button = new Button();
			Button bareButton = new Button();
			list.SetAction(button, save);
			list.SetAction(bareButton, bare);

			// No message loop runs in a test, so RaiseIdle fires Application.Idle by hand; this
			// first pass sees allow unchecked and leaves the button disabled.
			Application.RaiseIdle(EventArgs.Empty);
			Assert.False(button.Enabled);
			allow.Checked = true;
			Application.RaiseIdle(EventArgs.Empty);
			Assert.True(button.Enabled);
			// An action with neither Execute nor Update handlers stays disabled at run time.
			Assert.False(bareButton.Enabled);
		}

		[Fact]
		public void ShortcutKeyMessageRunsTheEnabledAction()
		{
			Action refresh = NewAction("&Refresh");
			refresh.Shortcut.Keys = Keys.F5;
			Action other = NewAction("&Other");
			other.SecondaryShortcuts.Add(new JalveVex.Windows.Shortcuts.Shortcut { Keys = Keys.F6 });
			// The message filter sits in ActionCore's non-public static Manager property. The test
			// reads it by reflection and hands it key messages directly, with the Keys code in
			// WParam, instead of pumping real keys.
			IMessageFilter filter = (IMessageFilter)typeof(ActionCore).GetProperty("Manager", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null, null);

			Message f5 = Message.Create(IntPtr.Zero, 0x0100, (IntPtr)(int)Keys.F5, IntPtr.Zero);
			Message f6 = Message.Create(IntPtr.Zero, 0x0100, (IntPtr)(int)Keys.F6, IntPtr.Zero);
			Message f7 = Message.Create(IntPtr.Zero, 0x0100, (IntPtr)(int)Keys.F7, IntPtr.Zero);
			// F5 matches refresh's Shortcut and F6 other's secondary shortcut, so both are taken
			// (true); F7 matches neither and passes on (false).
			Assert.True(filter.PreFilterMessage(ref f5));
			Assert.True(filter.PreFilterMessage(ref f6));
			Assert.False(filter.PreFilterMessage(ref f7));
			Assert.Equal(new object[] { Keys.F5, Keys.F6 }, senders.ToArray());

			refresh.Enabled = false;
			// A disabled action does not take its key: the message passes on and Execute is not
			// raised, so senders stays at two.
			Assert.False(filter.PreFilterMessage(ref f5));
			Assert.Equal(2, senders.Count);
		}

		[Fact]
		public void AutoCheckActionsInOneGroupUncheckEachOther()
		{
			Action hourly = NewAction("&Hourly");
			Action daily = NewAction("&Daily");
			Action other = NewAction("&Other");
			hourly.GroupIndex = daily.GroupIndex = 1;
			other.GroupIndex = 2;
			// AutoCheck is on for a new action without being set, which the grouping below relies
			// on.
			Assert.True(hourly.AutoCheck);
			RadioButton dailyButton = new RadioButton();
			list.SetAction(dailyButton, daily);
			hourly.Checked = true;
			other.Checked = true;

			// Clicking daily's radio checks daily and unchecks hourly, the other action of group
			// 1, while other in group 2 keeps its check.
			dailyButton.PerformClick();
			Assert.True(daily.Checked);
			Assert.True(dailyButton.Checked);
			Assert.False(hourly.Checked);
			Assert.True(other.Checked);

			// ExecuteAction run from code applies the same grouping, and the unchecking reaches
			// daily's linked radio too.
			hourly.ExecuteAction();
			Assert.False(daily.Checked);
			Assert.False(dailyButton.Checked);
		}

		[Fact]
		public void ToolTipTextFollowsTheAction()
		{
			Action action = NewAction("&Open");
			action.ToolTipText = "Opens a file";
			Button button = new Button();
			list.SetAction(button, action);
			ToolTip toolTip = new ToolTip(components);
			ActionListToolTip actionToolTip = new ActionListToolTip(components);
			// Once both ToolTip and ActionList are set, the button shows the action's ToolTipText
			// and follows later changes; clearing ActionList takes the tip off again, so
			// GetToolTip gives an empty string.
			actionToolTip.ToolTip = toolTip;
			actionToolTip.ActionList = list;
			Assert.Equal("Opens a file", toolTip.GetToolTip(button));

			action.ToolTipText = "Opens a meter file";
			Assert.Equal("Opens a meter file", toolTip.GetToolTip(button));

			actionToolTip.ActionList = null;
			Assert.Equal(string.Empty, toolTip.GetToolTip(button));
		}

		/// <summary>
		/// A single &amp; before a letter is dropped, a doubled &amp;&amp; stays as written, and a
		/// trailing &amp; with no letter after it is kept.
		/// </summary>
		[Theory]
		[InlineData("&Open", "Open")]
		[InlineData("Save && &Quit", "Save && Quit")]
		[InlineData("Tail&", "Tail&")]
		public void TextWithoutMnemonicDropsOnlyTheAmpersand(string text, string expected)
		{
			Action action = new Action();
			action.Text = text;
			Assert.Equal(expected, action.GetTextWithoutMnemonics());
		}

		[Fact]
		public void DesignDialogsListTheActions()
		{
			Action open = NewAction("&Open");
			// The selector form reads its actions from an IReferenceService; ListReferences serves
			// the actions of list.
			IReferenceService references = new ListReferences(list);
			using (ActionSelectorForm selector = new ActionSelectorForm(references))
			{
				selector.CreateControl();
				ListBox actions = selector.Controls.OfType<ListBox>().Single();
				// The selector shows an action as its type name followed by its Text, Enabled,
				// Checked and Visible values.
				Assert.Equal("Action: Text=&Open, Enabled=True, Checked=False, Visible=True", actions.GetItemText(actions.Items[0]));
			}
			using (ActionCollectionEditorForm editor = new ActionCollectionEditorForm())
			{
				Control panel = editor.Controls[0];
				ListBox actions = panel.Controls.OfType<ListBox>().Single();
				PropertyGrid grid = panel.Controls.OfType<PropertyGrid>().Single();
				// The property grid stays empty until an item of the editor's list is selected,
				// then shows that same item; the list names it action1, not by its Text.
				Assert.Null(grid.SelectedObject);
				actions.SelectedIndex = 0;
				Assert.Same(actions.Items[0], grid.SelectedObject);
				Assert.Equal("action1", actions.GetItemText(actions.Items[0]));
			}
		}

		/// <summary>
		/// A minimal reference service over list.Actions: GetReferences keeps the actions that are
		/// instances of the asked type, names are not served (GetName and GetReference give null),
		/// and GetComponent returns the reference itself when it is a component.
		/// </summary>
		private class ListReferences : IReferenceService
		{
			private readonly ActionList list;
			public ListReferences(ActionList list) { this.list = list; }
			public object[] GetReferences(Type baseType) { return list.Actions.Cast<object>().Where(baseType.IsInstanceOfType).ToArray(); }
			public object[] GetReferences() { return GetReferences(typeof(object)); }
			public IComponent GetComponent(object reference) { return reference as IComponent; }
			public string GetName(object reference) { return null; }
			public object GetReference(string name) { return null; }
		}
	}
}
