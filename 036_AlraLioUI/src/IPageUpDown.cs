/*
 * Paging contract: callers ask whether a page up or down is possible and register callbacks that
 * receive whether the next page move in that direction is allowed.
 */
namespace AlraLio.UI
{
	/// <summary>
	/// Summary description for IPageUpDown.
	/// </summary>
	public delegate void	PageUpDelegate(bool bNextUpAllowed);
	public delegate void	PageDownDelegate(bool bNextDownAllowed);

	public interface IPageUpDown
	{
		bool	CanPageUp();
		bool	CanPageDown();
		void	AddPageUpDelegate(PageUpDelegate del);
		void	RemovePageUpDelegate(PageUpDelegate del);
		void	AddPageDownDelegate(PageDownDelegate del);
		void	RemovePageDownDelegate(PageDownDelegate del);
	}
}
