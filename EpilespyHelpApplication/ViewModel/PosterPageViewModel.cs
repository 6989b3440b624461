/*
 * Gives the poster page one caption from localized resources. It is set once in the constructor,
 * and its auto-property raises no change notification.
 */
using EpilespyHelpApplication.Properties;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace EpilespyHelpApplication.ViewModel
{
	public class PosterPageViewModel : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		public PosterPageViewModel()
		{
			BreifText = AppResources.Seizures;
			
		}

		public string BreifText { get; set; }
	}
}
