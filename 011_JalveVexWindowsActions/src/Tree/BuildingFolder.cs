/*
 * Designer component for one folder in a tree of actions: it holds a display text, a collection of
 * subfolders and a collection of action entries, each collection backed by its own Container. The
 * folder container comes from InitializeComponent, so AfterConstruction must run after it; the
 * action container is created in AfterConstruction itself.
 */
using System;
using System.ComponentModel;
using JalveVex.ComponentModel;

namespace JalveVex.Windows.Actions.Tree
{
	[DefaultProperty("Text")]
	public sealed class BuildingFolder : Component
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private Container components = null;
		private Container actionsComponents = null;

		private const string DefaultText = "";
		private string _text = DefaultText;
		private BuildingFolderCollection _subFolders;
		private BuildingActionCollection _actions;

		private void AfterConstruction()
		{
			// components is set by InitializeComponent; calling this earlier would hand the
			// collection a null container.
			_subFolders = new BuildingFolderCollection(components);
			actionsComponents = new Container();
			_actions = new BuildingActionCollection(actionsComponents);
		}

		public BuildingFolder(IContainer container)
		{						
			// Adding to the given container is what makes Container non-null for Remove; a folder
			// built with the parameterless constructor has none until it is added somewhere.
			container.Add(this);
			
			InitializeComponent();

			AfterConstruction();
		}

		public BuildingFolder()
		{
			InitializeComponent();

			AfterConstruction();
		}

		public void Remove()
		{
			Container.Remove(this);
		}

        [Browsable(false)]
		public IContainer FoldersContainer
		{
			get
			{
				return components;
			}
		}

        [Browsable(false)]
		public IContainer ActionsContainer
		{
			get
			{
				return actionsComponents;
			}
		}

		[DefaultValue(DefaultText)]
		public string Text
		{
			get
			{
				return _text;
			}
			set
			{
                if(_text != value)
                    _text = value;
			}
		}

		
        [DesignerSerializationVisibility (DesignerSerializationVisibility.Content)] 
        public BuildingFolderCollection SubFolders
		{
			get
			{
				return _subFolders;
			}
		}
		
        [DesignerSerializationVisibility (DesignerSerializationVisibility.Content)] 
        public BuildingActionCollection Actions
		{
			get
			{
				return _actions;
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// Entry that holds one Action reference inside a folder's action container.
		/// </summary>
		public sealed class BuildingAction : Component
		{
			private Action _action;

			public BuildingAction(IContainer container)
			{						
				container.Add(this);
			}

			public Action Action
			{
				get
				{
					return _action;
				}
				set
				{
					// Setting Action to null takes the entry out of its container when it has one.
					_action = value;
					if (_action == null && Container != null)
						Container.Remove(this);
				}
			}
		}
		
		/// <summary>
		/// Typed front for CollectionOfContainer over BuildingAction items.
		/// </summary>
		public class BuildingActionCollection : CollectionOfContainer
		{
			public BuildingActionCollection(IContainer c) : base(c)
			{
			}

			public int Add(BuildingAction value)
			{
				return base.Add(value);
			}

			public void Remove(BuildingAction value)
			{
				base.Remove(value);
			}

			public BuildingAction this[int index]  
			{
				get 
				{
					return (BuildingAction) base[index];
				}
				set 
				{
					base[index] = value;
				}
			}
		}
	}
}
