/*
 * Gives the delete-appointment page one fixed caption. MainText is set once in the constructor,
 * and its auto-property setter raises no change notification.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace EpilespyHelpApplication.ViewModel.AppointmentTrack
{
	public class  AppointmentDeletePageViewModel : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		public AppointmentDeletePageViewModel()
		{
			MainText = "Delete";
		}
		public string MainText { get; set; }
	}
}
