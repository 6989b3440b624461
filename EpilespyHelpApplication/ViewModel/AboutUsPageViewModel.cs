/*
 * Supplies the About Us page's texts, read once from AppResources in the constructor into six
 * string properties. It implements INotifyPropertyChanged itself, with the same null-checked raise
 * helper as EpilepsyPageViewModelBase, instead of deriving from that class.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using EpilespyHelpApplication.Properties;

namespace EpilespyHelpApplication.ViewModel
{
    public class AboutUsPageViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills propertyName with the name of the calling member. The null check
        /// matters because the event is null while nothing is subscribed.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        public AboutUsPageViewModel()
        {
            // The properties are auto-properties that raise no notifications, so they have to be
            // assigned here, before the view binds and reads them.
            AboutText = AppResources.DrEvrotra;
            AwarenessText=AppResources.Awareness;
            VillageText=AppResources.Villages;
            RuralText = AppResources.Rural;
            NoteText = AppResources.Disclaimer;
            InformationText = AppResources.Information;
        }
        //about the doctor & the organization
        public string AboutText
        {
            get;
            set;
        }
   
        //EpilepsyAwaareness
        public string AwarenessText
        {
            get;
            set;
        }
        public string InformationText
        {
            get;
            set;
        }
        //Rural Health care link
        public string RuralText
        {
            get;
            set;
        }
        //village cottages location link
        public string VillageText
        {
            get;
            set;
        }
        public string NoteText
        {
            get;
            set;
        }

    }
}
