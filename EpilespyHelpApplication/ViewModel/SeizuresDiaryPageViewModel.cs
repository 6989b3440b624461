/*
 * Gives the seizure-diary page two captions from localized resources. They are plain
 * auto-properties, set only in the constructor.
 */
using EpilespyHelpApplication.Properties;

namespace EpilespyHelpApplication.ViewModel
{
	public class SeizuresDiaryPageViewModel: EpilepsyPageViewModelBase
	{
		public SeizuresDiaryPageViewModel()
		{
			SelectText = AppResources.SelectDate;
			DetailsText = AppResources.Enteryourseizuresdetailstheday;
		}

		public string SelectText { get; set; }
		public string DetailsText { get; set; }

    }
}
