/*
 * Gives the history page two captions from localized resources, set once in the constructor. The
 * class implements change notification, but neither auto-property raises it.
 */
using EpilespyHelpApplication.Properties;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace EpilespyHelpApplication.ViewModel
{
	public class MyHistoryPageViewModel : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		public MyHistoryPageViewModel()
		{
			DetailsText = AppResources.AboutYou;
			SelectText = AppResources.SelectDate;
		}

		public string SelectText { get; set; }
		public string DetailsText { get; set; }
	}
}
