/*
 * Builds a small Windows Forms window in which each control, menu item and tool bar button is
 * bound to an action through one ActionList, and logs every action execution to the console.
 * NewAction creates each action in the shared components container, hooks the common
 * ActionExecuted handler and adds the action to the list. ActionExecuted uses Describe to name the
 * sender. ActionReferences hands the list's actions to ActionSelectorForm as an IReferenceService.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using JalveVex.Windows.Actions;
using JalveVex.Windows.Actions.Design;
using Action = JalveVex.Windows.Actions.Action;

namespace ActionsDemo
{
	/// <summary>
	/// One form whose menu item, tool bar button, buttons, check box, radio buttons and text box are
	/// bound through an ActionList; every Execute prints the action and the target that ran it.
	/// </summary>
	public class DemoForm : Form
	{
		/// <summary>
		/// Owns the action list, every action and the tool tip components, so disposing it in
		/// Dispose releases them all with the form.
		/// </summary>
		private readonly IContainer components = new Container();
		private readonly ActionList actionList;
		private readonly CheckBox allowSaveBox = new CheckBox();

		public DemoForm()
		{
			Text = "ActionsDemo";
			ClientSize = new System.Drawing.Size(320, 200);
			// Must be created before any NewAction call, because NewAction adds to
			// actionList.Actions and would otherwise hit a null list.
			actionList = new ActionList(components);

			Action open = NewAction("&Open", "Opens a file");
			open.Shortcut.Keys = Keys.Control | Keys.O;
			open.AppearanceOptions = ActionAppearanceOptions.None;
			Action save = NewAction("&Save", "Saves the file (allowed by the check box)");
			// The delegate reads the allowSaveBox field each time Update is raised, so Save's
			// Enabled follows the box's current Checked state.
			save.Update += delegate { save.Enabled = allowSaveBox.Checked; };
			Action allowSave = NewAction("&Allow save", "Lets Save run");
			allowSave.AutoCheck = true;
			Action hourly = NewAction("&Hourly", "Hourly archive");
			hourly.GroupIndex = 1;
			Action daily = NewAction("&Daily", "Daily archive");
			daily.GroupIndex = 1;
			Action note = NewAction("Note", "Click to print the note");

			MenuItem openItem = new MenuItem();
			MenuItem selectItem = new MenuItem("Select &action...", delegate { ShowSelector(); });
			MenuItem editItem = new MenuItem("&Edit actions...", delegate { new ActionCollectionEditorForm().ShowDialog(this); });
			Menu = new MainMenu(new MenuItem[] { new MenuItem("&File", new MenuItem[] { openItem }), new MenuItem("&Design", new MenuItem[] { selectItem, editItem }) });

			ToolBar toolBar = new ToolBar();
			ToolBarButton openButton = new ToolBarButton();
			toolBar.Buttons.Add(openButton);
			toolBar.ShowToolTips = true;
			Button saveButton = new Button();
			saveButton.SetBounds(10, 40, 90, 25);
			allowSaveBox.SetBounds(110, 40, 100, 25);
			RadioButton hourlyButton = new RadioButton();
			hourlyButton.SetBounds(10, 75, 90, 25);
			RadioButton dailyButton = new RadioButton();
			dailyButton.SetBounds(110, 75, 90, 25);
			TextBox noteBox = new TextBox();
			noteBox.SetBounds(10, 110, 200, 25);
			noteBox.Text = "a note";
			Controls.AddRange(new Control[] { toolBar, saveButton, allowSaveBox, hourlyButton, dailyButton, noteBox });

			actionList.SetAction(openItem, open);
			actionList.SetAction(openButton, open);
			actionList.SetAction(saveButton, save);
			actionList.SetAction(allowSaveBox, allowSave);
			actionList.SetAction(hourlyButton, hourly);
			actionList.SetAction(dailyButton, daily);
			actionList.SetAction(noteBox, note);
			hourly.Checked = true;

			ActionListToolTip toolTips = new ActionListToolTip(components);
			toolTips.ToolTip = new ToolTip(components);
			toolTips.ActionList = actionList;
		}

		/// <summary>
		/// Every action passes through here, so each one shares the same Execute handler and
		/// appears in actionList.Actions, which ActionExecuted and ActionReferences both walk.
		/// </summary>
		private Action NewAction(string text, string toolTip)
		{
			Action action = new Action(components);
			action.Text = text;
			action.ToolTipText = toolTip;
			action.Execute += new ActionExecuteEventHandler(ActionExecuted);
			actionList.Actions.Add(action);
			return action;
		}

		private void ActionExecuted(object sender, ActionExecuteEventArgs e)
		{
			// After the action and its sender, lists the Checked state of every AutoCheck action;
			// when the sender is a TextBox, it also prints that box's text.
			Console.WriteLine("{0} executed by {1}", e.Action.GetTextWithoutMnemonics(), Describe(e.Sender));
			foreach (Action action in actionList.Actions)
				if (action.AutoCheck)
					Console.WriteLine("  {0}: Checked={1}", action.GetTextWithoutMnemonics(), action.Checked);
			if (e.Sender is TextBox)
				Console.WriteLine("  note: {0}", ((TextBox)e.Sender).Text);
		}

		/// <summary>
		/// Keys, MenuItem and ToolBarButton are tested first because none of them is a Control. Any
		/// other sender is cast to Control, which throws InvalidCastException for a non-Control. A
		/// Button with text "&amp;Save" gives "Button &amp;Save".
		/// </summary>
		private static string Describe(object target)
		{
			if (target is Keys)
				return "shortcut " + target;
			if (target is MenuItem)
				return "MenuItem " + ((MenuItem)target).Text;
			if (target is ToolBarButton)
				return "ToolBarButton";
			return target.GetType().Name + " " + ((Control)target).Text;
		}

		private void ShowSelector()
		{
			// The using block disposes the selector after ShowDialog returns; the printed value is
			// the DialogResult.
			using (ActionSelectorForm selector = new ActionSelectorForm(new ActionReferences(actionList)))
				Console.WriteLine("ActionSelectorForm closed: {0}", selector.ShowDialog(this));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				components.Dispose();
			base.Dispose(disposing);
		}

		[STAThread]
		public static void Main()
		{
			Application.Run(new DemoForm());
		}
	}

	/// <summary>
	/// What a designer hands ActionSelectorForm: the references of its components, here the
	/// actions of the demo's list.
	/// </summary>
	public class ActionReferences : IReferenceService
	{
		private readonly ActionList actionList;

		public ActionReferences(ActionList actionList)
		{
			this.actionList = actionList;
		}

		/// <summary>
		/// Returns only the actions that are instances of baseType; typeof(object), as passed by
		/// the parameterless overload, matches every action.
		/// </summary>
		public object[] GetReferences(Type baseType)
		{
			ArrayList result = new ArrayList();
			foreach (Action action in actionList.Actions)
				if (baseType.IsInstanceOfType(action))
					result.Add(action);
			return result.ToArray();
		}

		public object[] GetReferences()
		{
			return GetReferences(typeof(object));
		}

		public IComponent GetComponent(object reference)
		{
			return reference as IComponent;
		}

		/// <summary>
		/// GetName and GetReference both use ToString, so a name round-trips to the first action in
		/// list order with that string, or to null if none matches.
		/// </summary>
		public string GetName(object reference)
		{
			return reference.ToString();
		}

		public object GetReference(string name)
		{
			foreach (Action action in actionList.Actions)
				if (action.ToString() == name)
					return action;
			return null;
		}
	}
}
