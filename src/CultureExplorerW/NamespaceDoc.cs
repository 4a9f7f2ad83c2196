namespace Shell.NET.CultureExplorerW
{
	/// <summary>
	/// Namespace documentation for Shell.NET.CultureExplorerW.
	/// </summary>
	class NamespaceDoc
	{
		/// <summary>
		/// Empty constructor; the class only carries the namespace documentation.
		/// </summary>
		public NamespaceDoc()
		{
		}
	}
}
