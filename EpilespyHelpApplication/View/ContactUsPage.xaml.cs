/*
 * Contact page that binds its view model and handles two buttons. One sends a text message through
 * the platform's ICalendarService; the other opens a mailto URI with the device's mail handler.
 * Each handler shows an alert and stops if a field it needs is blank or whitespace.
 */
using System;
using EpilespyHelpApplication.Model;
using EpilespyHelpApplication.Properties;
using EpilespyHelpApplication.ViewModel;
using Xamarin.Forms;

namespace EpilespyHelpApplication.View
{
    public partial class ContactUsPage : ContentPage
    {
        public ContactUsPage()
        {
            InitializeComponent();
            BindingContext = new ContactUsPageViewModel();
            Title = AppResources.ContactUs;
        }

        void SendMessageClicked(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(messageTo.Text) || string.IsNullOrWhiteSpace(message.Text))
            {
                DisplayAlert("Alert", "Please enter the number and the message", "Ok");
                return;
            }
            // DependencyService resolves the platform's registered implementation. The message
            // entry is shared by the text and the email forms.
            DependencyService.Get<ICalendarService>().SendMessage(messageTo.Text, message.Text);
        }

        void SendEmailClicked(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(emailTo.Text) || string.IsNullOrWhiteSpace(subject.Text) || string.IsNullOrWhiteSpace(message.Text))
            {
                DisplayAlert("Alert", "Please enter the email address, the subject and the message", "Ok");
                return;
            }
            // Subject and body are escaped with EscapeDataString, so spaces, & and ? cannot break
            // the query string; the address is inserted as typed.
            Device.OpenUri(new Uri("mailto:" + emailTo.Text + "?subject=" + Uri.EscapeDataString(subject.Text) + "&body=" + Uri.EscapeDataString(message.Text)));
        }
    }
}
