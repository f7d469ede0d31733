namespace JalveVex.Windows.Actions.Internals
{
	/// <summary>
	/// This is the link layer between the source and receiver of actions.
	/// You don't have to use this namespace directly to link action and the component it's looking after.
	/// It's here only for those who wants to create his/her custom library of action links.
	/// </summary>
    public sealed class NamespaceDoc
	{
		/// <summary>
		/// Private constructor: the class exists only to carry namespace documentation.
		/// </summary>
		private NamespaceDoc()
		{
		}
	}
}
