/*
 * Backs a page that stores one contact phone number. The constructor creates
 * SavePhoneNumberCommand, loads the stored number through LocalDatabaseService into PhoneNumber
 * and then fills the label texts; the command's handler writes PhoneNumber back.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using EpilespyHelpApplication.Dal;
using EpilespyHelpApplication.Dal.Entity;
using EpilespyHelpApplication.Helpers;
using EpilespyHelpApplication.Properties;

namespace EpilespyHelpApplication.ViewModel
{  
    public class AddContactViewModel : EpilepsyPageViewModelBase
    {
        public AddContactViewModel()
        {
            SavePhoneNumberCommand = new AsyncRelayCommand(SavePhoneNumberCommandHandler);
            Initialize();
            PhoneNumberText = AppResources.AddNumber;
            RelativeText = AppResources.Relativephonenumber;
            AlertText = AppResources.AlertText;
            
        }

        public AsyncRelayCommand SavePhoneNumberCommand { get; private set; }

        public string PhoneNumber
        {
            get { return _num; }
            set
            {
                _num = value;
                // The property name is passed as a literal, so renaming PhoneNumber also means
                // updating this string, or bound views stop refreshing.
                OnPropertyChanged("PhoneNumber");
            }
        }
        public string PhoneNumberText
        {
            get;
            set;
        }
        public string RelativeText
        {
            get;
            set;
        }
        public string AlertText
        {
            get;
            set;
        }
       private string _num;

        private  void Initialize()
        {
            // Runs from the constructor, so the stored number is loaded once, when the view model
            // is created.
            PhoneNumberEntity obj = LocalDatabaseService.GetPhoneNumber();
            PhoneNumber = obj.PhoneNumber;
        }
        private async Task SavePhoneNumberCommandHandler()
        {
            // Every save uses the same key, 1. The number saved is whatever PhoneNumber holds when
            // the command runs, including null or an empty string.
            await LocalDatabaseService.SaveNumber(new PhoneNumberEntity
            {
                Id = 1,
                PhoneNumber = PhoneNumber
            });
        }
    }
}
