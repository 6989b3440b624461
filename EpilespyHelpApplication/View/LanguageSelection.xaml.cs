/*
 * Lets the user switch between English and Telugu. The order of the picker items must match the
 * culture mapping: index 0 is English and 1 is Telugu. A change saves the choice, refreshes the
 * text on the existing main page, and replaces the navigation stack with a new MainPage built
 * under the new culture.
 */
using System;
using System.Globalization;
using EpilespyHelpApplication.Dal;
using EpilespyHelpApplication.Dal.Entity;
using EpilespyHelpApplication.Properties;
using EpilespyHelpApplication.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace EpilespyHelpApplication.View
{
    public partial class LanguageSelection : ContentPage
    {
        private readonly MainPage _mainPage;
        /// <summary>
        /// Holds the index stored when the page opened. The change handler acts only when the
        /// picker differs from it, so setting the initial selection does not save again.
        /// </summary>
        private int _previousIndex;
        public LanguageSelection(MainPage mainPage)
        {
            _mainPage = mainPage;
            InitializeComponent();
            BindingContext = new LanguageSelectionPageViewModel();
            Title = AppResources.Languages;
            LanguagePicker.Items.Add(AppResources.English);
            LanguagePicker.Items.Add(AppResources.Telugu);
            var language = LocalDatabaseService.GetLanguage();
            if (language == null)
            {
                _previousIndex = 0;
                LanguagePicker.SelectedIndex = 0;
            }
            else
            {
                _previousIndex = language.Index;
                LanguagePicker.SelectedIndex = (language.Index == 0) ? 0 : 1;
            }
        }

        private void LanguagePicker_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (_previousIndex != LanguagePicker.SelectedIndex)
            {
                var culture = LanguagePicker.SelectedIndex == 0 ? new CultureInfo("en") : new CultureInfo("te");
                AppResources.Culture = culture;
                // Id 1 keeps a single language row, and Wait blocks until the row is stored before
                // navigation.
                LocalDatabaseService.SaveLanguage(new LanguageEntity() { Id = 1, Index = LanguagePicker.SelectedIndex }).Wait();
                _mainPage.UpdateLanguage();
                EpilepsyHelper.ClearStackPanelAndNavigateSecond(new MainPage(), Navigation);

            }
        }
    }
}
