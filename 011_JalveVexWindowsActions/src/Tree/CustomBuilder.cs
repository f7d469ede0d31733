using System.ComponentModel;

namespace JalveVex.Windows.Actions.Tree
{
	public class CustomBuilder : Component
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private Container components = null;
		private BuildingFolderCollection _folders;

		/// <summary>
		/// Must run after InitializeComponent, which creates the container that the folder
		/// collection uses.
		/// </summary>
		private void AfterConstruction()
		{
			_folders = new BuildingFolderCollection(components);
		}

		public CustomBuilder(IContainer container)
		{						
			container.Add(this);
			
			InitializeComponent();

			AfterConstruction();
		}

		public CustomBuilder()
		{
			InitializeComponent();

			AfterConstruction();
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
        /// Content serialization writes the folder items themselves into the designer code, not a
        /// reference to the collection.
        /// </summary>
        [DesignerSerializationVisibility (DesignerSerializationVisibility.Content)] 
        public BuildingFolderCollection Folders
		{
			get
			{
				return _folders;
			}
		}
	}
}
