/*
 * Holds a single text, the language-selection prompt, read from AppResources when the view model
 * is created.
 */
using System.Runtime.CompilerServices;
using EpilespyHelpApplication.Properties;

namespace EpilespyHelpApplication.ViewModel
{
  public   class LanguageSelectionPageViewModel : EpilepsyPageViewModelBase
    {
        public LanguageSelectionPageViewModel()
        {
            SelectText = AppResources.SelectLanguage;
        }
        public string SelectText
        {
            get;
            set;
        }
    }
}
