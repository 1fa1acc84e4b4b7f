namespace VisualGDB.Backend.TeamSettings
{
	/// <summary>
	/// The engine of team settings, supplied by the command-line host.
	/// </summary>
	public class TeamSettingsEngine
	{
	}
}
