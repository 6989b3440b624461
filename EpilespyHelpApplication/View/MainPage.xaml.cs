/*
 * Home menu whose buttons each push a newly created page onto the navigation stack, so it must sit
 * inside a NavigationPage, as App sets up. It also lets the language page refresh its text through
 * UpdateLanguage, which asks the view model to reload it.
 */
using System;
using EpilespyHelpApplication.View.AppointmentTrack;
using EpilespyHelpApplication.View.MyHistory;
using EpilespyHelpApplication.View.MyMedication;
using EpilespyHelpApplication.View.SeizuresDiary;
using EpilespyHelpApplication.View.UploadViews;
using EpilespyHelpApplication.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EpilespyHelpApplication.View
{
    public partial class MainPage : ContentPage
    {
        public MainPage()
        {
            InitializeComponent();
            BindingContext = new MainPageViewModel();
            Title = Properties.AppResources.Home;
        }

        private void Epilepsy(object s, EventArgs e)
        {
            // Pushed pages stay on the stack until they are popped or the language page clears the
            // stack.
            Navigation.PushAsync(new AboutEpilepsy());
        }
        private void Medication(object s, EventArgs e)
        {
            Navigation.PushAsync(new MyMedicationListPage());
        }

        private void Language(object s, EventArgs e)
        {
            // Passing this page lets LanguageSelection call UpdateLanguage on it after saving a
            // new language.
            Navigation.PushAsync(new LanguageSelection(this));
        }
        
        private void Aid(object s, EventArgs e)
        {
            Navigation.PushAsync(new FirstAidPage());
        }

        private void Details(object s, EventArgs e)
        {
            Navigation.PushAsync(new MyDetailsPage());
        }

        private void Diary(object s, EventArgs e)
        {
            Navigation.PushAsync(new SeizuresDiaryListPage());
        }

        private void Appointment(object s, EventArgs e)
        {
            Navigation.PushAsync( new AppointmentListPage());
        }

        private void Alone(object s, EventArgs e)
        {
            Navigation.PushAsync(new YouarenotAlonePage());
        }
        private void AboutUs(object s, EventArgs e)
        {
            Navigation.PushAsync(new AboutUsPage());
        }
        /// <summary>
        /// Each tap builds a new page instance, so repeated taps stack duplicate pages.
        /// </summary>
        private void History(object s, EventArgs e) { Navigation.PushAsync(new MyHistoryListPage()); }

        private void Upload(object s, EventArgs e) { Navigation.PushAsync(new UploadedVideosListPage()); }
        private void Poster(object s, EventArgs e) { Navigation.PushAsync(new PosterPage()); }
        private void ContactUs(object s, EventArgs e) { Navigation.PushAsync(new ContactUsPage()); }
        private void LogShow(object sender, EventArgs e) { Navigation.PushAsync(new LogListPage());}

        private void Alert(object sender, EventArgs e)
        {
            Navigation.PushAsync(new AlertPage());
        }

        /// <summary>
        /// Assumes BindingContext is still the MainPageViewModel set in the constructor; with any
        /// other context the as-cast yields null and the call throws.
        /// </summary>
        public void UpdateLanguage()
        {
            (base.BindingContext as MainPageViewModel).RefreshLanguage();
        }

        /// <summary>
        /// Opens HomePage, the screen holding the foundation link.
        /// </summary>
        private void Foundation(object sender, EventArgs e)
        {
            this.Navigation.PushAsync(new HomePage());
        }
    }
}
