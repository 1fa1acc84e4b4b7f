using VisualGDB.Backend.TeamSettings;

namespace VisualGDB.VisualGDBHost
{
	/// <summary>
	/// A host for the command-line program, which supplies the team settings engine.
	/// </summary>
	public abstract class CommandLineHost
	{
		/// <summary>
		/// The team settings engine of this host.
		/// </summary>
		public abstract TeamSettingsEngine TeamSettingsEngine { get; }
	}
}
