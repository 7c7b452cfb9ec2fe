/*
 * Contract with one call that starts automatic sign-in and returns nothing.
 */
namespace PrilaRo.Core.Social
{
	public interface ISocialAutoSignInModel
	{
		void BeginAutoSignIn();
	}
}
