/*
 * Holds the seven label texts of the Contact Us page, copied from AppResources when the view model
 * is constructed, for the view to bind to.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using EpilespyHelpApplication.Properties;

namespace EpilespyHelpApplication.ViewModel
{
    public class ContactUsPageViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName lets a property setter call this with no argument, and the null check
        /// skips the raise when no view is subscribed.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public ContactUsPageViewModel()
        {
            // These are assigned before any binding exists, so the plain auto-properties need no
            // change notification for the view to show them.
            SendText = AppResources.SendMessage;
            SendEmailText = AppResources.SendEmail;
            OrText = AppResources.Or;
            MessageText = AppResources.MessageTo;
            EnterText = AppResources.EnterMessage;
            EmailText = AppResources.EmailTo;
            SubjectText = AppResources.Subject;
        }
        public string SendText
        {
            get; set;
        }

        public string SendEmailText
        {
            get; set;
        }

        public string OrText
        {
            get; set;
        }

        public string MessageText
        {
            get; set;
        }

        public string EnterText
        {
            get; set;
        }

        public string EmailText
        {
            get; set;
        }

        public string SubjectText
        {
            get; set;
        }


    }
}
