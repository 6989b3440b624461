/*
 * Supplies the main menu's fifteen label texts and can reload them. Each setter stores its value
 * in a backing field and raises PropertyChanged with the property's name. RefreshLanguage assigns
 * all fifteen from AppResources, so calling it again updates every bound label in place with
 * whatever AppResources returns at that moment. The constructor calls RefreshLanguage once, so the
 * labels are filled before any view binds.
 */
using EpilespyHelpApplication.Dal.Entity;
using EpilespyHelpApplication.Properties;

namespace EpilespyHelpApplication.ViewModel
{
    public class MainPageViewModel : EpilepsyPageViewModelBase
    {      
        public MainPageViewModel()
        {
            // Without this call, every text would stay null until some caller ran RefreshLanguage.
            RefreshLanguage();
        }
       
        private string _aboutEpilepsyText;

        /// <summary>
        /// Every property below follows this pattern: the setter writes the field and then
        /// notifies, so a bound view reads the new value. The name is passed as a string literal,
        /// so a renamed property needs its literal updated too.
        /// </summary>
        public string AboutEpilepsyText
        {
            get
            {
                return _aboutEpilepsyText;
            }
            set
            {
                _aboutEpilepsyText = value;
                OnPropertyChanged("AboutEpilepsyText");
            }
        }
 
        private string _myMedicationText;

        public string MyMedicationText
        {
            get
            {
                return _myMedicationText;
            }
            set
            {
                _myMedicationText = value;
                OnPropertyChanged("MyMedicationText");
            }
        }
     
        private string _languageText;
        public string LanguageText
        {
            get
            {
                return _languageText;
            }
            set
            {
                _languageText = value;
                OnPropertyChanged("LanguageText");
            }
        }
      
        private string _firstAidText;
        public string FirstAidText
        {
            get
            {
                return _firstAidText;
            }
            set
            {
                _firstAidText = value;
                OnPropertyChanged("FirstAidText");
            }
        }

        private string _myDetailsText;
        public string MyDetailsText
        {
            get
            {
                return _myDetailsText;
            }
            set
            {
                _myDetailsText = value;
                OnPropertyChanged("MyDetailsText");
            }
        }
    
        private string _seizuresDiary;

        /// <summary>
        /// This property is named SeizuresDiary with no Text suffix, and RefreshLanguage fills it
        /// from AppResources.SeizuresDairy. Bindings must use these names as spelled.
        /// </summary>
        public string SeizuresDiary
        {
            get
            {
                return _seizuresDiary;
            }
            set
            {
                _seizuresDiary = value;
                OnPropertyChanged("SeizuresDiary");
            }
        }
        
        private string _appointmentText;
        public string AppointmentText
        {
            get
            {
                return _appointmentText;
            }
            set
            {
                _appointmentText = value;
                OnPropertyChanged("AppointmentText");
            }
        }
       
        private string _notAloneText;
        public string NotAloneText
        {
            get
            {
                return _notAloneText;
            }
            set
            {
                _notAloneText = value;
                OnPropertyChanged("NotAloneText");
            }
        }
       
        private string _aboutUsText;

        public string AboutUsText
        {
            get
            {
                return _aboutUsText;
            }
            set
            {
                _aboutUsText = value;
                OnPropertyChanged("AboutUsText");
            }
        }
        
        private string _myHistoryText;

        public string MyHistoryText
        { 
            get
            {
                return _myHistoryText;
            }
            set
            {
                _myHistoryText = value;
                OnPropertyChanged("MyHistoryText");
            }
        }

       
        private string _uploadText;
        public string UploadText
        {
            get
            {
                return _uploadText;
            }
            set
            {
                _uploadText = value;
                OnPropertyChanged("UploadText");
            }
        }
        //Poster

        private string _postersText;
        public string PostersText
        {
            get
            {
                return _postersText;
            }
            set
            {
                _postersText = value;
                OnPropertyChanged("PostersText");
            }
        }
       
        // Contact Lable

        private string _contactUsText;

        public string ContactUsText
        {
            get
            {
                return _contactUsText;
            }
            set
            {
                _contactUsText = value;
                OnPropertyChanged("ContactUsText");
            }
        }
     
        private string _alertText;
        public string AlertText
        {
            get
            {
                return _alertText;
            }
            set
            {
                _alertText = value;
                OnPropertyChanged("AlertText");
            }
        }

        private string _foundation;
        /// <summary>
        /// FoundationText keeps its value in _foundation, the only backing field here without the
        /// Text suffix its property has.
        /// </summary>
        public string FoundationText
        {
            get
            {
                return _foundation;
            }
            set
            {
                _foundation = value;
                OnPropertyChanged("FoundationText");
            }
        }


        /// <summary>
        /// Public, so a caller can re-read the texts at any time. The setters do not compare old
        /// and new values, so each call raises fifteen PropertyChanged events, one per property,
        /// even when nothing changed.
        /// </summary>
        public void RefreshLanguage()
        {
            AboutEpilepsyText = AppResources.AboutEpilepsy;
            MyMedicationText = AppResources.MyMedication;
            // FirstAidText on the next line takes AppResources.FirstAid, the same member that
            // FirstAidPageViewModel uses for its FirstText heading.
            LanguageText = AppResources.Languages;
            FirstAidText = AppResources.FirstAid;
            MyDetailsText = AppResources.MyDetails;
            SeizuresDiary = AppResources.SeizuresDairy;
            AppointmentText = AppResources.Appointment;
            NotAloneText = AppResources.Youarenotalone;
            AboutUsText = AppResources.AboutUs;
            MyHistoryText = AppResources.MyHistory;
            UploadText = AppResources.UploadSeizures;
            PostersText = AppResources.Posters;
            ContactUsText = AppResources.ContactUs;
            AlertText = AppResources.Alert;
            FoundationText = AppResources.Foundation;         
        }
      }
}
