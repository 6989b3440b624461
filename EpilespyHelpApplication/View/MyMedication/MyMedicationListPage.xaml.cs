/*
 * Lists stored medications with the highest id first. Tapping a row opens the edit or delete page
 * with the entity as its BindingContext and its reminder time pushed into the picker, and the
 * button opens the add page.
 */
using System;
using System.Linq;
using EpilespyHelpApplication.Dal;
using Xamarin.Forms;

namespace EpilespyHelpApplication.View.MyMedication
{
    public partial class MyMedicationListPage : ContentPage
    {
        public MyMedicationListPage()
        {
            InitializeComponent();
            Title = EpilespyHelpApplication.Properties.AppResources.MedicinesList;

            var medicineDb = new MedicineDb();
            // The ordered query is assigned without ToList, so the ListView enumerates it itself.
            ListView.ItemsSource = medicineDb.GetMedicines().OrderByDescending(x=>x.Id);
						
            // define what should happen when a ListView item is selected
            ListView.ItemSelected += async (sender, e) => {
                if (e == null || e.SelectedItem == null)
                    return; // has been set to null, do not 'process' tapped event

                var detailItem = (EpilespyHelpApplication.Dal.Entity.MedicineDetailsEntity)e.SelectedItem;

                var detailsPage = new MyMedicationEditOrDeletePage{ BindingContext = detailItem };
                // This call is needed because the edit page binds only its text entries; without
                // it the time picker keeps its default value.
                detailsPage.SetTime(detailItem);
                // Once the push completes the row is deselected, and the resulting null selection
                // is skipped by the guard above.
                await Navigation.PushAsync(detailsPage);
                
                ((ListView)sender).SelectedItem = null; // de-select the row
            };
        }

        async void OnButtonClicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new MyMedicationAddPage());
        }
    }
}
