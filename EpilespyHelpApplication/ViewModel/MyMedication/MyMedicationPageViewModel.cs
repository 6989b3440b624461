/*
 * Holds the localized captions for the medication form: tablet name, size, daily dose, frequency,
 * notes and reminder. Each caption has a backing field and a setter that raises a change
 * notification by name through the base class. As a result, a caption changed after construction
 * updates bound labels. The constructor sets all six captions from resources.
 */
using EpilespyHelpApplication.Properties;
using System.Runtime.CompilerServices;

namespace EpilespyHelpApplication.ViewModel.MyMedication
{
	public class MyMedicationPageViewModel : EpilepsyPageViewModelBase
	{
		public MyMedicationPageViewModel()
		{
			NameText = AppResources.TabletName;
			SizeText = AppResources.Size;
			DoseText = AppResources.DailyDose;
			FrequencyText = AppResources.Frequency;
			NotesText = AppResources.Notes;
			ReminderText = AppResources.Reminder;
		}

		#region Properties Section

		private string _nameText;

		/// <summary>
		/// The string passed to OnPropertyChanged must match the property name, or bindings to it
		/// will not refresh.
		/// </summary>
		public string NameText
		{
			get { return _nameText; }
			set
			{
				_nameText = value;
				OnPropertyChanged("NameText");
			}
		}

  

		private string _sizeText;

		public string SizeText
		{
			get { return _sizeText; }
			set
			{
				_sizeText = value;
				OnPropertyChanged("SizeText");
			}
		}
		

		private string _doseText;

		public string DoseText
		{
			get { return _doseText; }
			set
			{
				_doseText = value;
				OnPropertyChanged("DoseText");
			}
		}
		

		private string _frequencyText;

		public string FrequencyText
		{
			get { return _frequencyText; }
			set
			{
				_frequencyText = value;
				OnPropertyChanged("FrequencyText");
			}
		}
		

		private string _notesText;

		public string NotesText
		{
			get { return _notesText; }
			set
			{
				_notesText = value;
				OnPropertyChanged("NotesText");
			}
		}
		

		private string _reminderText;

		public string ReminderText
		{
			get { return _reminderText; }
			set
			{
				_reminderText = value;
				OnPropertyChanged("ReminderText");
			}
		}
		#endregion


	}
}
