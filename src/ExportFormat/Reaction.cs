namespace TmProjector.ExportFormat
{
	/// <summary>
	/// What a progress handler asks a running export to do next.
	/// </summary>
	public enum Reaction
	{
		Continue,
		Pause,
		Break
	}
}
