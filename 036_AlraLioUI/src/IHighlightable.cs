namespace AlraLio.UI
{
	/// <summary>
	/// Summary description for IHighlightable.
	/// </summary>
	public interface IHighlightable
	{
		/// <summary>
		/// Read-write, so callers can query the highlight as well as toggle it.
		/// </summary>
		bool	Highlight
		{
			get;set;
		}
	}
}
