using System;

namespace FenlaVio.Library
{
	public class AssertionHlp
	{
		/// <summary>
		/// Throws ArgumentException unless all the arrays have the same length.
		/// </summary>
		public static void AssertArraysLengths(params Array[] arrays)
		{
			foreach (Array array in arrays)
				if (array.Length != arrays[0].Length)
					throw new ArgumentException(string.Format("Размеры массивов должны быть равны: {0} и {1}", arrays[0].Length, array.Length));
		}
	}
}
