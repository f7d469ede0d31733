using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

using System.Collections;
using System.Text;

using JalveVex.Core;
using JalveVex.Windows.Shortcuts;
using JalveVex.Windows.Actions.Internals;

namespace JalveVex.Windows.Actions
{
	/// <summary>
	/// NamespaceDoc
	/// </summary>
	public sealed class NamespaceDoc { private NamespaceDoc() { } }

	#region delegates and event classes ---------------------------------------------------
	public delegate void ActionExecuteEventHandler(object sender, ActionExecuteEventArgs e);
	public class ActionExecuteEventArgs : EventArgs
	{
		private readonly Action action_ = null;
		private readonly object sender_ = null;
		internal ActionExecuteEventArgs(Action anAction, object aSender)
		{
			action_ = anAction;
			sender_ = aSender;
		}
		public Action Action { get { return action_; } }
		public object Sender { get { return sender_; } }
	}
	public delegate void ActionUpdateEventHandler(object sender, ActionUpdateEventArgs e);
	public class ActionUpdateEventArgs : EventArgs
	{
		private readonly Action action_ = null;
		internal ActionUpdateEventArgs(Action anAction)
		{
			action_ = anAction;
		}
		public Action Action { get { return action_; } }
	}
	#endregion

	#region Action ------------------------------------------------------------------------
	/// <summary>
	/// Summary description for Action.
	/// </summary>
	[ToolboxItem(false), DesignerAttribute("JalveVex.Windows.Actions.Design.ActionDesigner,JalveVex.Windows.Actions.Design"), DefaultProperty("Text"), DefaultEvent("Execute")]
	public class Action: System.ComponentModel.Component, ISupportInitialize
	{
		#region constants and private containers
		public const int NoImageIndex = -1;
		public const int NoGroupIndex = -1;

		public const int DefaultImageIndex = NoImageIndex;
		public const int DefaultGroupIndex = NoGroupIndex;

		public const bool DefaultEnabled = true;
		public const bool DefaultChecked = false;
		public const bool DefaultVisible = true;
		public const ActionAppearanceOptions DefaultAppearanceOptions = ActionAppearanceOptions.NoToolText;

		// whether the object state changed event should be fired
		private const int DefaultShutUpCount = 0; // init value
		private int changeEventShutUpCount_ = DefaultShutUpCount; // >0 event shoud NOT be fired
		private bool changeEventPending_ = false; // a change happened whils we shut up

		private System.ComponentModel.Container components = null;
		private ActionList _actionList = null;
		private System.Collections.ArrayList _links = null;

		private JalveVex.Windows.Shortcuts.ShortcutCollection _secondaryShortcuts = null;

		private string _text = string.Empty;
		private string _category = string.Empty;
		private string _toolTipText = string.Empty;
		private int _imageIndex = DefaultImageIndex;
		private int _groupIndex = DefaultGroupIndex;
		private bool _enabled = DefaultEnabled;
		private bool _checked = DefaultChecked;
		private bool _visible = DefaultVisible;
		/// <summary>
		/// Starts false because the default group index is NoGroupIndex.
		/// </summary>
		private bool _autoCheck = DefaultGroupIndex != NoGroupIndex; // true if work like radio button
		private ActionAppearanceOptions _appearanceOptions= DefaultAppearanceOptions;
		private JalveVex.Windows.Shortcuts.Shortcut _shortcut = new JalveVex.Windows.Shortcuts.Shortcut();

		private ActionExecuteEventHandler _execute;
		private ActionUpdateEventHandler _update;
		#endregion

		public Action(System.ComponentModel.IContainer container)
		{
			// The container owns the component and disposes it with the form.
			container.Add(this);
			InitializeComponent();
			AfterConstruction();
		}
		public Action()
		{
			// Required for Windows.Forms Class Composition Designer support
			InitializeComponent();
			AfterConstruction();
		}

		#region component designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		private void AfterConstruction()
		{
			// nothing for now
		}

        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// We need to dispose all ActionLinks.
				if (_links != null)
				{
					// Links are disposed here because the action owns them; the list is dropped so
					// later calls see no links.
					foreach(ActionLink link in _links)
						link.Dispose();
					_links = null;
				}
			}
			base.Dispose(disposing);
			_actionList = null;

		}

		public override string ToString()
		{
			return IncludeToStringAttribute.ObjectToString(this);
		}
 
		// Overridden properties

		#region BeginInit/EndInit support
		/// <summary>
		/// Lets us avoid top-level event handling while changing properties.
		/// </summary>
		protected void ShutUp(bool noChangeEventPlease)
		{
			bool fireEvent = false;
			// ASSUMPTION: shutting up is from the main thread
			lock(this)
			{
				if(noChangeEventPlease)
				{
					// Entering the outermost level clears any stale pending flag, so only changes
					// made inside this init scope are reported.
					if(changeEventShutUpCount_ == 0)
						changeEventPending_ = false;
					changeEventShutUpCount_++;
				}
				else
				{
					changeEventShutUpCount_--;
					// Only the outermost EndInit fires, and only once, however many properties
					// changed while silenced.
					if(changeEventShutUpCount_ == 0 && changeEventPending_)
					{
						changeEventPending_ = false;
						fireEvent = true;
					}
				}
			}
			// The event is raised outside the lock so handlers that update links or the list never
			// run while this object is locked.
			if(fireEvent)
				// we cannot fire event from inside of the lock because it will
				// create potential dealock with the main thread
				OnStateChanged(); // notify the app
		}

		void ISupportInitialize.BeginInit()
		{
			ShutUp(true);
		}

		void ISupportInitialize.EndInit()
		{
			ShutUp(false);
		}

		protected virtual void OnStateChanged()
		{
			if(_links != null)
				foreach(ActionLink link in _links)
					link.PerformUpdateTarget();
			// The owning list hears about every applied change, which drives ActionListToolTip.
			if(ActionList != null)
				ActionList.FireActionChanged(this, ActionChangingType.Modified);
		}

		/// <summary>
		/// Notifies Action that some one of this properties has changed
		/// so we can update targets as necessary.
		/// Performs fast exits if our components are changes in the inner loop
		/// (i.e. during BeginInit/EndInit or Update events)
		/// </summary>
		protected void PropertyChanged()
		{
			bool fireEvent = false;
			// ASSUMPTION: changing property is from the main thread
			lock(this)
			{
				// While any BeginInit is open the change is only recorded; ShutUp(false) fires it
				// later.
				fireEvent = (changeEventShutUpCount_ == 0);
				if(!fireEvent)
					changeEventPending_ = true;
			}
			if(fireEvent)
				OnStateChanged(); // notify the app
		}

		/// <summary>
		/// To be used in the descendant's OnCreated() to initialize state to
		/// consistent
		/// </summary>
		/// <returns> changeEventPending_ value </returns>
		protected bool ForgetChangeEvent()
		{
			// Reads and clears the pending flag without firing, for callers that bring state up to
			// date themselves.
			bool result = changeEventPending_;
			changeEventPending_ = false;
			return result;
		}

		#endregion

		#region DesignMode / Runtime Functionality
		/// <summary> Make sure to notify links about the update</summary>
		internal void UpdateAction()
		{
			FireUpdate();
		}

		/// <summary>
		/// 	Executes the <see cref="Action"/>.
		/// </summary>
		public void ExecuteAction(object sender)
		{
			// A toggle happens before handlers run, so Execute handlers see the new Checked value.
			if (_autoCheck)
				Checked = !Checked;	// with assumption that the IsChecked() will not always return true
									// if checked event is not subscribed
			FireExecute(sender);
		}
		public void ExecuteAction() { ExecuteAction(null); }

		/// <summary>
		/// 	Determines whether the <b>Action</b> is linked to the specified target object.
		/// </summary>
		/// <param name="target">
		/// 	The <see cref="System.Object"/> to test, typically a <see cref="System.Windows.Forms.Control"/> or <see cref="System.Windows.Forms.MenuItem"/>.
		/// </param>
		/// <returns>
		/// 	<c>true</c> if the <b>Action</b> is linked to the specified target object; otherwise, <c>false</c>.
		/// </returns>
		public bool IsLinkedTo(object target)
		{
			if (_links != null)
				foreach(ActionLink link in _links)
					if (link.Target == target)
						return true;
			return false;
		}

		/// <summary>
		/// 	Links the <b>Action</b> to the specified object.
		/// </summary>
		/// <param name="target">
		/// 	The <see cref="System.Object"/> to test, typically a <see cref="System.Windows.Forms.Control"/> or <see cref="System.Windows.Forms.MenuItem"/>.
		/// </param>
		internal void LinkTo(object target)
		{
			// A target is linked at most once per action; a factory returning null means the
			// target type is not linkable and nothing is added.
			if (!IsLinkedTo(target))
			{
				ActionLink link = ActionCore.LinkFactory.CreateActionLink(target, this);
				if (link != null)
				{
					if (_links == null)
						_links = new ArrayList();
					_links.Add(link);

					// The new target takes the action's current state at once, before the list is
					// told of the change.
					link.PerformUpdateTarget();

					// notify the app
					if (ActionList != null)
						ActionList.FireActionChanged(this, ActionChangingType.Modified);
				}
			}
		}

		/// <summary>
		/// 	Unlinks the <b>Action</b> from the specified object.
		/// </summary>
		/// <param name="target">
		/// 	The <see cref="System.Object"/> to test, typically a <see cref="System.Windows.Forms.Control"/> or <see cref="System.Windows.Forms.MenuItem"/>.
		/// </param>
		internal void UnlinkFrom(object target)
		{
			if (_links != null)
			{
				// Reverse loop because ActionLinks themselves unlink themselves 
				// from the Action.
				for (int i = _links.Count - 1; i >= 0; --i)
				{
					ActionLink link = (ActionLink)(_links[i]);
					if (link.Target == target)
					{
						_links.RemoveAt(i);
						link.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// 	Performs checks against this action's Shortcut and SecondaryShortcuts properties
		/// 	and performs the action if there is a shortcut match. "Shortcut" here is meant in
		/// 	the sense of a shortcut key, and not in the file-system sense.
		/// </summary>
		/// <param name="shortcut">
		/// 	The shortcut key combination to test this action against.
		/// </param>
		/// <param name="handled">
		/// 	[Out] Set to true if the action was performed as a result of the shortcut; otherwise,
		/// 	it is unchanged.
		/// </param>
		internal void TestShortcut(Keys shortcut, ref bool handled)
		{
			// The primary shortcut is tried first; an empty shortcut never matches.
			if (!Shortcut.Empty && shortcut == Shortcut.Keys)
			{
				// The matched key combination is passed as the sender of the Execute event.
				ExecuteAction(shortcut);
				handled = true;
				return;
			}

			if (_secondaryShortcuts != null)
				foreach(JalveVex.Windows.Shortcuts.Shortcut shortcutItem in _secondaryShortcuts)
				{
					if (!shortcutItem.Empty && shortcut == shortcutItem.Keys)
					{
						ExecuteAction(shortcut);
						handled = true;
						return;
					}
				} // loop
		}

		/// <summary>
		/// 	Updates the <see cref="System.Windows.Forms.Control.ToolTip"/> associated with the <b>Action</b> to a new text, 
		/// 	or removes the current one.
		/// </summary>
		/// <param name="toolTip">
		/// 	The <see cref="System.Windows.Forms.ToolTip"/> to be updated.
		/// </param>
		/// <param name="setText">
		/// 	Whether the <b>Action</b>'s <see cref="Action.ToolTipText"/> should be set
		/// 	as the new <see cref="System.Windows.Forms.Control.ToolTip"/> text for linked objects;
		/// 	otherwise clear the current tooltip.
		/// </param>
		internal void UpdateToolTip(ToolTip toolTip, bool setText)
		{
			if (_links != null)
			{
				string toText = setText ? this.ToolTipText : string.Empty;
				// Only Control targets take a tooltip; menu items and other targets are skipped.
				foreach(ActionLink link in _links)
					if (link.Target is Control)
						toolTip.SetToolTip((Control)link.Target, toText);
			} // check for links
		}

		#endregion

		// Users functionality

		#region properties 
		/// <summary>
		/// 	The <see cref="ActionList"/> control associated with the <b>Action</b>.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public ActionList ActionList { get { return _actionList; } }
		internal void SetActionList(ActionList value)
		{
			// registration handled by ActionList now
			_actionList = value;
		}

		[System.ComponentModel.Browsable(false)]
		public ImageList ImageList
		{
			get
			{
				if (_actionList != null) 
					return _actionList.ImageList; 
				return null;
			}
		}

		/// <summary>
		/// 	Provides a collection of all objects linked to the <b>Action</b>, of any type.
		/// </summary>
		/// <returns>
		/// 	An <see cref="T:System.Object[]"/> containing the linked objects.
		/// </returns>
		public object[] GetLinkedObjects()
		{
			if (_links != null)
			{
				// Returns a snapshot in link order; an empty array when nothing was ever linked.
				object[] linkedObjects = new object[_links.Count];
				for (int i = 0; i < _links.Count; ++i)
					linkedObjects[i] = ((ActionLink)_links[i]).Target;
				return linkedObjects;
			}
			return new object[] {};
		}

		#endregion

		#region  properties and events

		[Description("The text associated with this action.")]
		[Category("Appearance")]
		[Localizable(true), IncludeToString()]
		[DefaultValue("")]
		public string Text
		{
			get { return _text; }
			set
			{
				if (_text != value) 
				{
					_text = value; 
					PropertyChanged();
				}
			}
		}

		/// <summary>
		/// 	Returns the <see cref="Action"/>'s <see cref="Action.Text"/> minus any mnemonic,
		/// 	e.g "&amp;File" returns "File"; escaped "&amp;&amp;" pairs are skipped.
		/// </summary>
		/// <returns>
		/// 	Text minus mnemonics.
		/// </returns>
		public string GetTextWithoutMnemonics()
		{
            string aText = Text;
			int index;
			int startIndex = 0;

			while (true)
			{
				index = aText.IndexOf('&', startIndex);
				// A trailing '&' has no following character, so it is treated as no mnemonic
				// rather than indexing past the end.
				if (index == aText.Length - 1)
					index = -1;
				// Stops at the first '&' not followed by another '&'; an "&&" pair is an escaped
				// ampersand and the search resumes after it.
				if (index < 0 || aText[index + 1] != '&')
					break;
				startIndex = index + 2;
			}

			if (index >= 0)
			{
				StringBuilder result = new StringBuilder(aText);
				// Removes the '&' alone, so "&File" gives "File"; only the first unescaped mnemonic
				// is touched.
				result.Remove(index, 1);
				return result.ToString();
			}

			return aText;
		}
		[Category("Data")]
		[DefaultValue("")]
		public string Category
		{
			get { return _category; }
			set
			{
				if (_category != value) 
				{
					_category = value; 
					PropertyChanged();
                }
			}
		}

		[Description("A value indicating whether the action can respond to user interaction.")]
		[Category("Behavior")]
		[IncludeToString()]
		[DefaultValue(DefaultEnabled)]
		public bool Enabled
		{
			get
			{
				return _enabled;
			}
			set
			{
				if (Enabled != value)
				{
					_enabled = value;
					PropertyChanged();
				}
			}
		}
		/// <summary>
		/// An action with neither Execute nor Update handlers counts as disabled at run time,
		/// though it stays enabled in the designer.
		/// </summary>
		public bool GetEnabled() { return (_execute != null || _update != null || DesignMode) && Enabled; }

		private void SetChecked(bool value)
		{
			_checked = value;
			// Radio behaviour: checking one enabled, auto-checking action in a group unchecks
			// every other enabled auto-checking action with the same group index in the same
			// container.
			if (GetEnabled() && _checked && _autoCheck && _groupIndex != NoGroupIndex && base.Container != null)
				foreach(IComponent component in base.Container.Components)
				{
					Action action = component as Action;
					if (action != null && action != this && action.GetEnabled() && action.AutoCheck && action.GroupIndex == this.GroupIndex)
						action.Checked = false;
				}
			// The change is raised even when the value did not change, which GroupIndex relies on.
			PropertyChanged();
		}
		
		[Description("A value indicating whether action is in the checked state.")]
		[Category("Behavior")]
		[IncludeToString()]
		[DefaultValue(DefaultChecked)]
		public bool Checked
		{
			get
			{
				return _checked;
			}
			set
			{
				if (_checked != value)
					SetChecked(value);
			}
        }

		[Description("A value indicating whether the\tassociated controls and menu items are displayed.")]
		[Category("Behavior")]
		[IncludeToString()]
		[DefaultValue(DefaultVisible)]
		public bool Visible
		{
			get
			{
				return _visible;
			}
			set
			{
				if (_visible != value)
				{
					_visible = value;
					PropertyChanged();
				}
			}
		}

		[Description("Controls whether the Checked property toggles when the action executes.")]
		[Category("Behavior")]
		[
		RefreshProperties(RefreshProperties.Repaint),
		]
		public bool AutoCheck
		{
			get { return _autoCheck; }
			set
			{
				if (_autoCheck != value)
					_autoCheck = value;
			}
		}
		
		// Need a special Reset method so that toggling it does not toggle AutoCheck so
		// that it behaves like a radio button.
		private bool ShouldSerializeAutoCheck() { return _autoCheck != (_groupIndex != NoGroupIndex); }
		public void ResetAutoCheck() { _autoCheck = _groupIndex != NoGroupIndex; }

		[Description("The index value of the image assigned to the action.")]
		[Category("Appearance"), DefaultValue(DefaultImageIndex)]
		[Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design", "System.Drawing.Design.UITypeEditor,System.Drawing")] 
		[TypeConverter(typeof(ImageIndexConverter))]
		public int ImageIndex
		{
			get { return _imageIndex; }
			set
			{
				if (_imageIndex != value)
				{
					_imageIndex = value;
					PropertyChanged();
				}
			}
		}

		[Description("Indicates whether the Action acts like a RadioButton "+
					 "with other actions in the same ActionList.")]
		[Category("Behavior")]
		[DefaultValue(DefaultGroupIndex), RefreshProperties(RefreshProperties.Repaint)]
		public int GroupIndex
		{
			get { return _groupIndex; }
			set 
			{ 
				if(_groupIndex != value) 
				{
					_groupIndex = value;
					// A group index other than NoGroupIndex turns AutoCheck on; NoGroupIndex turns
					// it off, overriding any earlier AutoCheck setting.
					ResetAutoCheck();
					// Reapplies the current checked state so a checked action joining a group
					// clears the others in it.
					SetChecked(Checked);
				} 
			}
		}

		[Category("Behavior")]
		[Description("Represents primary keyboard shortcut.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public JalveVex.Windows.Shortcuts.Shortcut Shortcut
		{
			get { return _shortcut; }
			set
			{
				if (_shortcut != value)
				{
					_shortcut = value;
					PropertyChanged();
				}
			}
		}
		/// <summary>
		/// Resets the existing shortcut in place instead of replacing it, so no change is raised.
		/// </summary>
		public void ResetShortcut() { Shortcut.Reset(); }

		[Category("Behavior")]
		[Description("Represents secondary keyboard shortcuts.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ShortcutCollection SecondaryShortcuts
		{
			get
			{
				// Created on first read so the designer and callers always get a collection; Reset
				// sets it back to null.
				if(_secondaryShortcuts == null) _secondaryShortcuts = new ShortcutCollection();
				return _secondaryShortcuts;
			}
		}
		public void ResetSecondaryShortcuts() { _secondaryShortcuts = null; }


		[Description("The ToolTip Text associated with this action.")]
		[Category("Appearance"), Localizable(true)]
		[DefaultValue("")]
		public string ToolTipText {
			get { return _toolTipText; }
			set
			{
				if (_toolTipText != value)
				{
					_toolTipText = value;
					PropertyChanged();
				}
			}
		}

		[Description("The action appearance options.")]
		[Category("Appearance")]
		[DefaultValue(ActionAppearanceOptions.NoToolText)]
		public ActionAppearanceOptions AppearanceOptions
		{
			get { return _appearanceOptions; }
			set
			{
				if (_appearanceOptions != value)
				{
					_appearanceOptions = value;
					PropertyChanged();
				}
			}
		}
		#endregion
	
		#region events

		/// <summary>
		/// 	Occurs when the client event that is linked to it fires.
		/// </summary>
		[Description("Occurs when the client event that is linked to it fires.")]
        public event ActionExecuteEventHandler Execute
		{
			add { _execute += value; }
			remove{ _execute -= value; }
		}
		private void FireExecute(object sender)
		{
			if (_execute != null)
				_execute(this, new ActionExecuteEventArgs(this, sender));
		}

		/// <summary>
		/// 	Occurs when the application is idle or when the action list updates.
		/// </summary>
		[Description("Occurs when the application is idle or when the action list updates.")]
        public event ActionUpdateEventHandler Update
		{
			add { _update += value; }
			remove { _update -= value; }
		}
		private void FireUpdate()
		{
			if (_update != null)
				_update(this, new ActionUpdateEventArgs(this));
			// Update handlers on the action run before the list-wide UpdateAction event.
			if (ActionList != null)
				ActionList.FireUpdateAction(this);
		}

		#endregion
	}
	#endregion

	#region ActionAppearanceOptions enum
	[
	System.Flags,
	System.ComponentModel.TypeConverter("JalveVex.Core.FlagsEnumConverter, JalveVex.Core"),
	]
	public enum ActionAppearanceOptions
	{
		[Description("No options set.")]
		None = 0x00,
		[Description("Do not provide Text for tool buttons and other tool controls.")]
		NoToolText = 0x01,
		[Description("Separate new actions group from previous one.")]
        NewGroup = 0x02,
		[Description("Do not provide Shortcut for menu items and other components.")]
        HideShortcut = 0x04,
		}
	#endregion

	#region ActionList related stuff
	#region ActionList -------------------------------------------------------------------
	public delegate void ActionChangedEventHandler(object sender, ActionChangedEventArgs e);
	public enum ActionChangingType { Added, Modified, Removed }
	public class ActionChangedEventArgs
	{
		private readonly Action _action;
		private readonly ActionChangingType _changingType;

		internal ActionChangedEventArgs(Action action, ActionChangingType changingType)
		{
			_action = action;
			_changingType = changingType;
		}
		public Action Action { get { return _action; } }
		public ActionChangingType ChangingType { get { return _changingType; } }
	}

	[System.ComponentModel.DefaultProperty("Actions")]
	[System.ComponentModel.Designer("JalveVex.Windows.Actions.Design.ActionListDesigner,"+
									 "JalveVex.Windows.Actions.Design")]
	[System.ComponentModel.ProvidePropertyAttribute("Action", typeof(object))]
	public class ActionList : System.ComponentModel.Component, System.ComponentModel.IExtenderProvider
	{
		#region Private variables///////////////////////////////////////////
		private System.ComponentModel.Container components = null;

		private ActionCollection _actions;
		private ImageList _imageList = null;
        #endregion
        #region Design-Time Constructors and Destructors////////////////////

		public ActionList(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			AfterConstruction();
		}
		public ActionList()
		{
			InitializeComponent();
			AfterConstruction();
		}

		private void AfterConstruction()
		{
			_actions = new ActionCollection(this);
			ActionCore.Manager.RegisterActionList(this);
		}
		#endregion
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Unregistered first so the manager stops driving updates on a list whose actions
				// are being disposed.
				ActionCore.Manager.UnregisterActionList(this);
				if (_actions != null)
				{
					_actions.Dispose();
					_actions = null;
				}
				ImageList = null;
			}
			base.Dispose(disposing);

		}
		#region Component Designer generated code////////////////////////////
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
 
		internal void UpdateActions()
		{
			foreach (Action action in _actions)
				action.UpdateAction();
		}

		public static void UpdateActionLists()
		{
			ActionCore.Manager.UpdateActionLists();
		}
			
		/// <summary>
		/// 	Tests the shortcut against this <see cref="ActionList"/>'s shortcuts 
		/// 	in all its <see cref="JalveVex.Windows.Actions.Action">Actions</see>.
		/// </summary>
		/// <param name="shortcut">
		/// 	The shortcut key combination to test against.
		/// </param>
		/// <param name="handled">
		/// 	[Out] Set to true if one of the shortcut keys is matched and the appropriate
		/// 	action is performed; otherwise, unchanged.
		/// </param>
		/// <remarks>
		/// 	Once any one of the <see cref="ActionList"/>'s <c>Actions</c> matches the shortcut, that
		/// 	action is performed and no other <c>Actions</c> are tested.
		/// </remarks>
		public void TestShortcut(Keys shortcut, ref bool handled)
		{
			// handled is reset here, unlike Action.TestShortcut which leaves it unchanged on no
			// match.
			handled = false;
			foreach(Action action in _actions)
				if(action.Enabled)
				{
					action.TestShortcut(shortcut, ref handled);
					if (handled)
						return;
				}
		}

		/// <summary>
		/// 	Calls <see cref="JalveVex.Windows.Actions.Action.UpdateToolTip"/> for every <see cref="JalveVex.Windows.Actions.Action"/>
		/// 	in this <b>ActionList</b>.
		/// </summary>
		/// <param name="toolTip">
		/// 	The <see cref="System.Windows.Forms.ToolTip"/> control to be updated.
		/// </param>
		/// <param name="setText">
		/// 	Whether the <see cref="JalveVex.Windows.Actions.Action"/>'s tooltip should be set to their
		/// 	respective <see cref="JalveVex.Windows.Actions.Action.ToolTipText"/> properties; otherwise the
		/// 	tooltip is cleared.
		/// </param>
		internal void UpdateToolTip(ToolTip toolTip, bool setText)
		{
			foreach(Action action in _actions)
				action.UpdateToolTip(toolTip, setText);
		}

		#region IExtenderProvider implementation
		bool IExtenderProvider.CanExtend(object extendee) {return ActionCore.LinkFactory.IsLinkableTo(extendee);}

		#endregion

		#region actionChange callbacks and invokers

		private static readonly object updateActionEvent = new object();
		[Description("Occurs when the action updates.")]
		public event ActionUpdateEventHandler UpdateAction
		{
			add { base.Events.AddHandler(updateActionEvent, value); }
			remove { base.Events.RemoveHandler(updateActionEvent, value); }
		}

		private static readonly object actionChangedEvent = new object();
		internal event ActionChangedEventHandler ActionChanged
		{
			add { base.Events.AddHandler(actionChangedEvent, value); }
			remove { base.Events.RemoveHandler(actionChangedEvent, value); }
		}

		internal void FireUpdateAction(Action action)
		{
			ActionUpdateEventHandler handler = (ActionUpdateEventHandler)Events[updateActionEvent];
			if (handler != null) handler(this, new ActionUpdateEventArgs(action));
		}
		
		internal void FireActionChanged(Action action, ActionChangingType changingType)
		{
			ActionChangedEventHandler handler = (ActionChangedEventHandler)Events[actionChangedEvent];
			if (handler != null) handler(this, new ActionChangedEventArgs(action, changingType));
		}

		#endregion

		#region mapping to get/set actions
		[Category("Behavior"), DefaultValue((string)null)]
		[Description("Assigned action to be performed.")]
		public Action GetAction(object target)
		{
			Action result = null;
			if (target != null)
				foreach(Action action in _actions)
					if (action.IsLinkedTo(target))
					{
						result = action;
						break;
					}
			return result;
		}
		public void SetAction(object target, Action value)
		{
			// Linking a target to a new action first unlinks it from the action in this list that
			// currently holds it, so one target belongs to one action here.
			Action curAction = GetAction(target);
			if (curAction != value)
			{
				if (curAction != null)
					curAction.UnlinkFrom(target);
				if (value != null)
					value.LinkTo(target);
			}
		}
		#endregion

		#region properties and events

		[Category("Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("The collection of actions assigned to the ActionList component.")]
		public ActionCollection Actions { get { return _actions; } }

		[Category("Design"), DefaultValue((string)null)]
		[Description("The collection of images available to the Action Editor.")]
		public ImageList ImageList
		{
			get { return _imageList; }
			set
			{
				if (_imageList != value)
				{
					// Moves the Disposed subscription to the new image list so a disposed list is
					// dropped, not kept referenced.
					if (_imageList != null) 
						_imageList.Disposed-=new EventHandler(ImageListDisposed);
					_imageList = value;
					if (_imageList != null) 
						_imageList.Disposed+=new EventHandler(ImageListDisposed);
				}
			}
		}
		private void ImageListDisposed(object sender, EventArgs e)
		{
            // The sender check ignores a late notice from an image list already replaced.
            if (ImageList == sender)
                ImageList = null;
		}
		#endregion
    }
	#endregion

	#region ActionListToolTip class
	public class ActionListToolTip : System.ComponentModel.Component
	{
        #region private
        private System.ComponentModel.Container components = null;

        private ActionList _actionList;
        private ToolTip _toolTip;
        private EventHandler _actionListDisposedHandler;
		private EventHandler _toolTipDisposedHandler;
		private ActionChangedEventHandler _actionChangedHandler;

        private void AfterConstruction()
        {
            // Handlers are created once and kept so the same instances can be unsubscribed later.
            _actionListDisposedHandler = new EventHandler(ActionListDisposed);
            _toolTipDisposedHandler = new EventHandler(ToolTipDisposed);
            _actionChangedHandler = new ActionChangedEventHandler(ActionChanged);
        }

        private void ActionListDisposed(object sender, EventArgs e)
        {
            ActionList = null;
        }
        private void ToolTipDisposed(object sender, EventArgs e)
        {
            ToolTip = null;
        }

        private void ActionChanged(object sender, ActionChangedEventArgs e)
        {
            // A removed action has its tooltip cleared; an added or modified one gets its current
            // text.
            SyncToolTipAction(e.Action, e.ChangingType != ActionChangingType.Removed);
        }

        internal void SyncToolTipAction(Action action, bool setText)
		{
			if (_toolTip != null)
				action.UpdateToolTip(_toolTip, setText);
		}

		internal void SyncToolTipAll(bool setText)
		{
            // Both the tooltip and the list must be set; otherwise this does nothing.
            if (_toolTip != null) 
                if (_actionList != null)
                    _actionList.UpdateToolTip(_toolTip, setText);
		}
        #endregion

        public ActionListToolTip(System.ComponentModel.IContainer container)
        {
            // Required for Windows.Forms Class Composition Designer support
            container.Add(this);

            InitializeComponent();
            AfterConstruction();
        }
        public ActionListToolTip()
        {
            InitializeComponent();
            AfterConstruction();
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #region public properties
		[Description("ActionList to be used with ToolTip property.")]
		public ActionList ActionList
        {
            get { return _actionList; }
            set
            {
                if (_actionList != value)
                {
                    if (_actionList != null)
                    {
                        // Clear the old list's tooltips
                        SyncToolTipAll(false);
                        // Unsubscribes before to prevent double unregistrations due to disposal
						_actionList.Disposed -= _actionListDisposedHandler;
						_actionList.ActionChanged -= _actionChangedHandler;
                    }
                    _actionList = value;
                    if (_actionList != null)
                    {
						_actionList.ActionChanged += _actionChangedHandler;
						_actionList.Disposed += _actionListDisposedHandler;
                        // Set the new list's tooltips
                        SyncToolTipAll(true);
                    }
                }
            }
        }
		[Description("ToolTip to be updated by ActionList property.")]
        public ToolTip ToolTip
        {
            get { return _toolTip; }
            set
            {
                if (_toolTip != value)
                {
                    if (_toolTip != null)
                    {
                        // Clear the old tooltip's texts
                        SyncToolTipAll(false);
                        // Unsubscribes before to prevent double unregistrations due to disposal
						_toolTip.Disposed -= _toolTipDisposedHandler;
                    }
                    _toolTip = value;
                    if (_toolTip != null)
                    {
						_toolTip.Disposed += _toolTipDisposedHandler;
                        // Set the new tooltip's texts
                        SyncToolTipAll(true);
                    }
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Leaves the action list and the tooltip, so neither keeps a disposed component.
            if (disposing)
            {
                ActionList = null;
                ToolTip = null;
            }
            base.Dispose(disposing);
        }
    }
    #endregion
    #endregion ActionList and ActionListToolTip related stuff
}
