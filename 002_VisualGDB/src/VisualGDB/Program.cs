/*
 * Hands the command-line arguments unchanged to EntryPoint.Main, running on a single-threaded
 * apartment thread.
 */
using System;
using VisualGDB.Backend.TeamSettings;

namespace VisualGDB
{
	class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			EntryPoint.Main(args);
		}

		class TestHost : VisualGDBHost.CommandLineHost
		{
			/// <summary>
			/// Each TestHost creates its own engine once, when the host is constructed.
			/// </summary>
			public override TeamSettingsEngine TeamSettingsEngine { get; } = new TeamSettingsEngine();
		}
	}


}
