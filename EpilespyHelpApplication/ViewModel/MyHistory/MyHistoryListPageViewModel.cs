/*
 * Gives a history list page one caption, MainText. The caption is set only in the constructor, and
 * its setter raises no change notification.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace EpilespyHelpApplication.ViewModel.MyHistory
{
	public class MyHistoryListPageViewModel : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		public MyHistoryListPageViewModel()
		{
			MainText = "Some Date";
		}



		public string MainText { get; set; }

	}


}
