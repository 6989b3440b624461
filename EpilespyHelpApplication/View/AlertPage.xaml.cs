/*
 * Emergency alert screen: with a phone number entered, it saves the number through the view model,
 * then texts a help message to that number and dials it. If the location service starts a lookup,
 * sending waits for the location event so the coordinates can be added to the message. Otherwise
 * the message goes out at once without them. Exceptions from saving, sending or dialing are shown
 * to the user in an alert.
 */
using System;
using EpilespyHelpApplication.ViewModel;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using EpilespyHelpApplication.Dal;
using EpilespyHelpApplication.Helpers;
using EpilespyHelpApplication.Model;
using EpilespyHelpApplication.Properties;

namespace EpilespyHelpApplication.View
{
    public partial class AlertPage : ContentPage
    {
        
        public AlertPage() 
        {

            InitializeComponent();
            BindingContext = new AddContactViewModel() ;
            Title = AppResources.Alert;
            DependencyService.Get<ILoggingService>().Debug("AddContactPage started");
        }

        void SendMessage(object sender, EventArgs e)
        {
            try
            {
                // Only a null Text stops the send, so a number must be entered before anything is
                // saved.
                if (number.Text == null)
                {
                    this.DisplayAlert("Alert", "Please mention phone number", "Ok");
                }
                else
                {
                    (BindingContext as AddContactViewModel).SavePhoneNumberCommand.Execute(null);
                    var locationService = DependencyService.Get<IMyLocation>();
                    // A true result means the coordinates arrive later through locationObtained,
                    // so the send happens in that handler.
                    if (locationService.ObtainMyLocation())
                    {
                        locationService.locationObtained += LocationService_locationObtained;
                    }
                    else
                    {
                        // No location is available, so the message is sent without coordinates.
                        var calendarService = DependencyService.Get<ICalendarService>();
                        string message = "I am going to have a seizure. Please help. ";               
                        calendarService.SendMessage(number.Text,message);
                        calendarService.DialANumber(number.Text);
                    }

                }

            }
            catch (Exception ex)
            {
                DisplayAlert("Sorry...", "The alert could not be sent. " + ex.Message, "OK");
            }
        }

        /// <summary>
        /// Only reports whether a number is present; it saves nothing itself.
        /// </summary>
        void Button_OnClicked(object sender, EventArgs e)
        {
            if (number.Text == null)
            {
                DisplayAlert("Alert", "PhoneNumber is required", "Ok");
            }
            else
            {
                DisplayAlert("PhoneNumber","Saved","Ok");    
            }
            
        }

        void LocationService_locationObtained(object sender, ILocationEventArgs e)
        {
            var calendarService = DependencyService.Get<ICalendarService>();
            string message = "I am going to have a seizure. Please help. My current address is "+ e.lat + ", " + e.lng;
            // Unsubscribing here stops later location updates from sending the alert and dialing
            // again.
            DependencyService.Get<IMyLocation>().locationObtained -= LocationService_locationObtained;
            try
            {
                calendarService.SendMessage(number.Text, message);
                calendarService.DialANumber(number.Text);
            }
            catch (Exception ex)
            {
                DisplayAlert("Sorry...", "The alert could not be sent. " + ex.Message, "OK");
            }
        }
    }

}
