/*
 * Gives the support page a fixed quote and a caption from localized resources. Both are
 * auto-properties set once in the constructor, with no change notification.
 */
using EpilespyHelpApplication.Properties;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace EpilespyHelpApplication.ViewModel
{
	public class YouarenotAlonePageViewModel : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		public YouarenotAlonePageViewModel()
		{
			QuoteText = "You are not alone. We are with you. Put a stop to discrimination. Put a stop to hate. Put a stop to racism...Long live love, long live peace.";
			// The lowercase property name is the binding path, so a view must refer to it with
			// this exact casing.
			foundationText = AppResources.Foundation;
		}

		public string foundationText{ get; set; }
		public string QuoteText { get; set; }
	}
}
