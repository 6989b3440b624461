/*
 * Records one seizure entry with free-text details, a date and a time, saves it through the
 * seizures database, and then shows the diary list. The date is a string field that starts as
 * today and is overwritten whenever the date picker changes.
 */
using EpilespyHelpApplication.Dal;
using EpilespyHelpApplication.Dal.Entity;
using EpilespyHelpApplication.ViewModel;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EpilespyHelpApplication.View.SeizuresDiary
{
	public partial class SeizuresDiaryAddPage : ContentPage
	{
		private SeizuresDb _seizuresdb;

		private SeizuresDetailEntity _seizure;

		private string _seizureDate;

		public SeizuresDiaryAddPage()
		{
			this.InitializeComponent();
			this.Title = Properties.AppResources.SeizuresDairy;
			BindingContext = new SeizuresDiaryPageViewModel();
			// The format gives a two-digit day, the current culture's abbreviated month name and a
			// four-digit year. A save uses this value unless a date is picked.
			_seizureDate = DateTime.Now.ToString("dd-MMM-yyyy");
		}

		private void SaveClick(object s, EventArgs e)
		{
			try
			{
				if (string.IsNullOrWhiteSpace(editor.Text))
				{
					this.DisplayAlert("Warning", "Require all entries", "Ok");
					return;
				}

				_seizure = new SeizuresDetailEntity();
				_seizuresdb = new SeizuresDb();
				_seizure.SeizureDate = _seizureDate;
				_seizure.SeizureDetail = editor.Text;
				// Hours and minutes are zero-padded, so 9:05 is stored as "09:05".
				_seizure.SeizureTime = SeizureTime.Time.Hours.ToString("D2") + ":" + SeizureTime.Time.Minutes.ToString("D2");
				_seizuresdb.AddSeizure(_seizure);
				EpilepsyHelper.ClearStackPanelAndNavigateSecond(new SeizuresDiaryListPage(), Navigation);
			}
			catch (Exception)
			{
			}
		}

		private void SeizureDateSelected(object sender, DateChangedEventArgs e)
		{
			datepicker.Focus();
			_seizureDate = datepicker.Date.ToString("dd-MMM-yyyy");
		}
	}
}
