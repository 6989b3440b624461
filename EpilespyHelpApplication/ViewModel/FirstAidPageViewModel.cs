/*
 * Provides the First Aid page's heading, the do and don't captions and eight numbered first-aid
 * texts, each read from AppResources once in the constructor.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using EpilespyHelpApplication.Properties;

namespace EpilespyHelpApplication.ViewModel
{
   public class FirstAidPageViewModel:INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The null check skips the raise when nothing listens. None of the auto-properties here
        /// call this method, so values set after binding would not reach the view.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        public FirstAidPageViewModel()
        {
            FirstText = AppResources.FirstAid;
            DosText = AppResources.Dos;
            DontsText = AppResources.Donts;
            Firstaid1Text = AppResources.Firstaid1;
            Firstaid2Text = AppResources.Firstaid2;
            // Firstad3Text takes AppResources.Firstaid3, and Firstad6Text below takes Firstaid6.
            // Bindings must use the property names exactly as spelled here to get these two texts.
            Firstad3Text = AppResources.Firstaid3;
            Firstaid4Text = AppResources.Firstaid4;
            Firstaid5Text = AppResources.Firstaid5;
            Firstad6Text = AppResources.Firstaid6;
            Firstaid7Text = AppResources.Firstaid7;
           Firstaid8Text = AppResources.Firstaid8;
        }

        public string FirstText { get; set; }
        public string DosText { get; set; }
        public string DontsText { get; set; }
        public string Firstaid1Text { get; set; }

        public string Firstaid2Text { get; set; }

        public string Firstad3Text { get; set; }
        public string Firstaid4Text { get; set; }

        public string Firstaid5Text { get; set; }

        public string Firstad6Text { get; set; }
        public string Firstaid7Text { get; set; }
        public string Firstaid8Text { get; set; }
    }
}
