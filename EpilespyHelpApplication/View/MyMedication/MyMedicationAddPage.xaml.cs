/*
 * Collects a medicine's name, size, frequency, notes and reminder time from the page's controls
 * and saves them as a new medicine record. It schedules a reminder unless the time is midnight,
 * then returns to the medication list. Both private fields are filled fresh inside SaveClick on
 * every save.
 */
using EpilespyHelpApplication.Dal;
using EpilespyHelpApplication.Dal.Entity;
using EpilespyHelpApplication.ViewModel.MyMedication;
using System;
using EpilespyHelpApplication.Properties;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EpilespyHelpApplication.View.MyMedication
{
	public partial class MyMedicationAddPage : ContentPage
	{
		private MedicineDb _medicinedb;

		private MedicineDetailsEntity _medicine;

		public MyMedicationAddPage()
		{
            InitializeComponent();
			Title = AppResources.MyMedicine;
			BindingContext = new MyMedicationPageViewModel();
		}


		private void SaveClick(object s, EventArgs e)
		{
			try
			{
				// All four text fields must hold non-whitespace text; the time picker is not
				// checked.
				if (string.IsNullOrWhiteSpace(name.Text) || string.IsNullOrWhiteSpace(size.Text) || string.IsNullOrWhiteSpace(frequency.Text) || string.IsNullOrWhiteSpace(notes.Text))
				{
					this.DisplayAlert("Alert", "Require all fields", "Ok");
					return;
				}

				_medicine = new MedicineDetailsEntity();
				_medicinedb = new MedicineDb();
				_medicine.Name = name.Text;
				_medicine.Frequency = frequency.Text;
				_medicine.Size = size.Text;
				_medicine.Notes = notes.Text;
				// The picked time is kept twice, as zero-padded text and as minutes since
				// midnight: 08:05 gives "08:05" and 485.
				_medicine.ReminderTime = StartTime.Time.Hours.ToString("D2") + ":" + StartTime.Time.Minutes.ToString("D2");
				_medicine.ReminderMinutes = StartTime.Time.Hours * 60 + StartTime.Time.Minutes;
				_medicinedb.AddMedicine(_medicine);
			    // A time of 00:00 yields 0 minutes, so no reminder is created for it, though the
			    // record is already stored.
			    if (_medicine.ReminderMinutes != 0)
			    {
			        var reminderService = new ReminderService();
			        reminderService.CreateReminder(_medicine);
			    }
				EpilepsyHelper.ClearStackPanelAndNavigateSecond(new MyMedicationListPage(), Navigation);
			}
			catch (Exception)
			{
				this.DisplayAlert("Error", "Unexpected error.", "Ok");
			}
		}
	}
}
