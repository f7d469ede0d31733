/*
 * Typed collection of BuildingFolder components over a container, with an Editor attribute that
 * names a type in a separate design assembly to edit it.
 */
using System.ComponentModel;
using JalveVex.ComponentModel;

namespace JalveVex.Windows.Actions.Tree
{
    [
        Editor("JalveVex.Windows.Actions.Design.FoldersEditor, JalveVex.Windows.Actions.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")
    ]
    public class BuildingFolderCollection : CollectionOfContainer
    {
        public BuildingFolderCollection(IContainer c) : base(c)
        {
        }

        public int Add(BuildingFolder value)
        {
            return base.Add(value);
        }

        public void Remove(BuildingFolder value)
        {
            base.Remove(value);
        }

        public BuildingFolder this[int index]  
        {
            get 
            {
                // The getter casts the stored item, so an entry that is not a BuildingFolder
                // throws InvalidCastException here.
                return (BuildingFolder) base[index];
            }
            set 
            {
                base[index] = value;
            }
        }
    }
}
