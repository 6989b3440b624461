/*
 * Keeps the chosen language index in step with local storage. The constructor builds
 * SaveLanguageCommand, loads the stored LanguageEntity through LocalDatabaseService so that
 * LanguagePicker starts at the saved index, and then sets the prompt text. Running the command
 * writes the current LanguagePicker value back.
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
    public class MenuPageViewModel : EpilepsyPageViewModelBase
    {
        public MenuPageViewModel()
        {
            SaveLanguageCommand = new AsyncRelayCommand(SaveLanguageCommandHandler);
            Initialize();
            LanguageText = AppResources.SelectLanguage;
        }

        public AsyncRelayCommand SaveLanguageCommand { get; private set; }
        public int LanguagePicker
        {
            get { return _index; }
            set
            {
                _index = value;
                // The setter notifies on every assignment, including the one Initialize makes
                // during construction.
                OnPropertyChanged("LanguagePicker");


            }
        }
        public string LanguageText
        {
            get;
            set;
        }
        public int _index;

        private async Task SaveLanguageCommandHandler()
        {
            // Saves with Id 1 every time, so the language choice is always stored under the same
            // key. The index saved is whatever LanguagePicker holds when the command runs.
            await LocalDatabaseService.SaveLanguage(new LanguageEntity
            {
                Id = 1,
                Index = LanguagePicker
            });

        }

        private void Initialize()
        {
            LanguageEntity langObj = LocalDatabaseService.GetLanguage();
            LanguagePicker = langObj.Index;
        }
    }
}
