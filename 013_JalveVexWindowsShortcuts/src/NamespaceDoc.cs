namespace JalveVex.Windows.Shortcuts
{
	/// <summary>
	/// High-level works with shortcuts (key and modifiers combinations)
	/// </summary>
	/// <remarks>
	/// Main class is <see cref="Shortcut"/>
	/// </remarks>
	public sealed class NamespaceDoc
	{//just to hold the documentation
		/// <summary>
		/// The private constructor keeps the class from being instantiated, since it only carries
		/// namespace documentation.
		/// </summary>
		private NamespaceDoc() {}
	}
}
