/// <summary>
/// Format modes, declared in the global namespace; Null is the default value 0.
/// </summary>
public enum eFormatMode
{
	Null,
	PageHeader,
	ProjectTimeRange,
	PageBody,
	Unhide
}
