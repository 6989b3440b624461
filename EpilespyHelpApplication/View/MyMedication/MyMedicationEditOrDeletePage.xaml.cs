/*
 * Edits or deletes one medication whose entity the caller sets as BindingContext. The text entries
 * are bound to that entity, but the reminder time picker is not, so the caller fills it through
 * SetTime. On update the entry values and picker time are copied into _medicine, written with
 * MedicineDb, and a reminder is scheduled when the time changed. Delete removes the record by the
 * hidden id. Both actions go to a new medication list page on success, and on any exception they
 * log it and show an alert.
 */
using System;
using System.Linq;
using EpilespyHelpApplication.Dal;
using EpilespyHelpApplication.Dal.Entity;
using EpilespyHelpApplication.Helpers;
using EpilespyHelpApplication.Properties;
using Xamarin.Forms;

namespace EpilespyHelpApplication.View.MyMedication
{
    public partial class MyMedicationEditOrDeletePage : ContentPage
    {
        readonly MedicineDb _medicinedb;
        /// <summary>
        /// Separate working entity that UpdateData overwrites field by field; edits reach storage
        /// only through UpdateMedicine, not through the bound item.
        /// </summary>
        readonly MedicineDetailsEntity _medicine; 
        public MyMedicationEditOrDeletePage()
        {
            InitializeComponent();
            Title = AppResources.Medicine;
            _medicine = new MedicineDetailsEntity();
            _medicinedb= new MedicineDb();

            #region Set Bindings
            // The id is bound to a hidden entry so Update and Delete can read the key back as
            // text.
            idEntry.SetBinding(Entry.TextProperty, new Binding("Id"));
            idEntry.IsVisible = false;
            NameEntry.SetBinding(Entry.TextProperty, new Binding("Name"));
            SizeEntry.SetBinding(Entry.TextProperty, new Binding("Size"));
            FrequencyEntry.SetBinding(Entry.TextProperty, new Binding("Frequency"));
            NoteEntry.SetBinding(Entry.TextProperty, new Binding("Notes"));
            #endregion
        }
      
        void UpdateClick(object s, EventArgs e)
        {
            try
    		{
        		UpdateData(idEntry.Text,NameEntry.Text,SizeEntry.Text,
                           FrequencyEntry.Text,NoteEntry.Text);
                DisplayAlert("Success", "Medication updated succesfully.", "OK");
        		EpilepsyHelper.ClearStackPanelAndNavigateSecond(new MyMedicationListPage(), Navigation);
            }
    		catch (Exception ex)
    		{
    				DependencyService.Get<ILoggingService>().Error(ex);
                	DisplayAlert("Sorry...", "Something went wrong. Try after sometime.", "OK");
    		}
        }

        void DeleteClick(object s, EventArgs e)
        {
			try
			{
				_medicinedb.DeleteMedicine(Convert.ToInt32(idEntry.Text));
                DisplayAlert("Success", "Medication deleted succesfully.", "OK");
                EpilepsyHelper.ClearStackPanelAndNavigateSecond(new MyMedicationListPage(), Navigation); 
			}
			catch (Exception ex)
			{
				DependencyService.Get<ILoggingService>().Error(ex);
				DisplayAlert("Sorry...", "Something went wrong. Try after sometime.", "OK");
			}
        }

        void UpdateData(string medicineId ,string name, string size, string frequency, string note)
        {
        	_medicine.Id = Convert.ToInt32(medicineId);
            _medicine.Name = name;
            _medicine.Size = size;
            _medicine.Frequency = frequency;
            _medicine.Notes = note;
			// For example, a picker time of 08:30 gives "08:30" and 8*60+30 = 510.
			_medicine.ReminderTime = StartTime.Time.Hours.ToString("D2") + ":" + StartTime.Time.Minutes.ToString("D2");
			_medicine.ReminderMinutes = StartTime.Time.Hours * 60 + StartTime.Time.Minutes;
            
			//Always reset firing time; create a new reminder only if the reminder time has been changed
			var existingMedicine = _medicinedb.GetMedicines().ToList().FirstOrDefault(x => x.Id == _medicine.Id);
        	_medicine.LastReminderFiredTicks = 0;
        	_medicinedb.UpdateMedicine(_medicine);
			// For example, stored 510 and new 510 create no reminder, while a new 540 creates one;
			// a time of 00:00 never creates one.
			if(_medicine.ReminderMinutes != 0 && existingMedicine.ReminderMinutes != _medicine.ReminderMinutes)
				new ReminderService().CreateReminder(_medicine);
        }

        public void SetTime(MedicineDetailsEntity detailItem)
        {
			// ReminderMinutes counts minutes since midnight, so adding it to today's date and
			// taking TimeOfDay turns 510 into 08:30; values of 1440 or more roll into the next day
			// and keep only the time part.
			var minutesElapsedTodayAtReminder = detailItem.ReminderMinutes;
			
			StartTime.Time = DateTime.Today.AddMinutes(minutesElapsedTodayAtReminder).TimeOfDay;
        }
    }
}
