/*
 * Scrolling contract like IPageUpDown, but the can-scroll checks also come in forms that take an
 * amount, and callbacks receive whether the next scroll in that direction is allowed.
 */
namespace AlraLio.UI
{
	/// <summary>
	/// Summary description for IScrollUpDown.
	/// </summary>
	public delegate void	ScrollUpDelegate(bool bNextUpAllowed);
	public delegate void	ScrollDownDelegate(bool bNextDownAllowed);

	public interface IScrollUpDown
	{
		bool	CanScrollUp();
		bool	CanScrollDown();
		bool	CanScrollUp(int iAmount);
		bool	CanScrollDown(int iAmount);
		void	AddScrollUpDelegate(ScrollUpDelegate del);
		void	RemoveScrollUpDelegate(ScrollUpDelegate del);
		void	AddScrollDownDelegate(ScrollDownDelegate del);
		void	RemoveScrollDownDelegate(ScrollDownDelegate del);
	}
}
