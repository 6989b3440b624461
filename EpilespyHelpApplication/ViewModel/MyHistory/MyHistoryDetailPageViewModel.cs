/*
 * Page model that adds nothing to its base class; its constructor is empty.
 */
namespace EpilespyHelpApplication.ViewModel.MyHistory
{
	public class MyHistoryDetailPageViewModel: EpilepsyPageViewModelBase
	{
		public MyHistoryDetailPageViewModel()
		{
			
		}

	}
}
