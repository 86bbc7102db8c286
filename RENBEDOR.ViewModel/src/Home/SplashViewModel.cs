/*
 * Exposes a loading text string that only this class can set.
 */
using IntegrityGuard;

namespace RENBEDOR.ViewModel.Home
{
	public class SplashViewModel : HomeContentBaseViewModel
	{
		private string _loadingText;

		public string LoadingText
		{
			get
			{
				return _loadingText;
			}
			private set
			{
				// The member name passed to Set comes from IntegrityChecker.DecodeString, not a
				// literal.
				Set(ref _loadingText, value, IntegrityChecker.DecodeString(60014));
			}
		}
	}
}
