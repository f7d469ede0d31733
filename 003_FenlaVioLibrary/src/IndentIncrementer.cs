using System;
using System.CodeDom.Compiler;

namespace FenlaVio.Library
{
	/// <summary>
	/// Увеличивает отступ writer-а на время своей жизни (using)
	/// </summary>
	public class IndentIncrementer : IDisposable
	{
		private IndentedTextWriter writer;

		public IndentIncrementer(IndentedTextWriter writer)
		{
			this.writer = writer;
			writer.Indent++;
		}

		public void Dispose()
		{
			writer.Indent--;
		}
	}
}
