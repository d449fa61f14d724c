namespace TmProjector.ExportFormat
{
	/// <summary>
	/// What is done with the exported file once the export has finished.
	/// </summary>
	public enum AfterConversion
	{
		Prompt_To_Open,
		Automatically_Open,
		Do_Nothing
	}
}
