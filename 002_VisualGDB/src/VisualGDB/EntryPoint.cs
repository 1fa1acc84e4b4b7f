using System;
using VisualGDBVersion;

namespace VisualGDB
{
	/// <summary>
	/// The program's body, started by Program.Main.
	/// </summary>
	public static class EntryPoint
	{
		/// <summary>
		/// Writes what the program is: product, version and copyright.
		/// </summary>
		public static void Main(string[] args)
		{
			Console.WriteLine($"{Constants.ProductName} {Constants.UserFriendlyVersion} ({Constants.FileVersion})");
			Console.WriteLine(Constants.Copyright);
		}
	}
}
