/*
 * Shows every stored seizure in a list with the highest Id first, and opens a detail page for the
 * tapped entry; the button opens the add page.
 */
using EpilespyHelpApplication.Dal;
using EpilespyHelpApplication.Dal.Entity;
using EpilespyHelpApplication.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EpilespyHelpApplication.View.SeizuresDiary
{
	public partial class SeizuresDiaryListPage : ContentPage
	{
		public SeizuresDiaryListPage()
		{
			this.InitializeComponent();
			var seizuresdb = new SeizuresDb();
			Title = AppResources.SeizureList;
            // ToList runs the query once, so the list shows the records as they were when the page
            // was built.
            IEnumerable<SeizuresDetailEntity> seizures = seizuresdb.GetSeizures().OrderByDescending(x => x.Id);
            ListView.ItemsSource = seizures.ToList();
            

			ListView.ItemSelected += async (sender, e) =>
				{
					// Clearing the selection after navigation raises this event again with null,
					// which returns here, and lets the same row be tapped again.
					if (e.SelectedItem == null)
						return;
					var seizure = (SeizuresDetailEntity)e.SelectedItem;
					var page = new SeizuresDiaryDetailPage()
						{
							BindingContext = seizure
						};

					page.BindData(seizure);
					await Navigation.PushAsync(page);
					((ListView)sender).SelectedItem = null;
				};
		}
    private async void OnButtonClicked(object sender, EventArgs e)
     {
           await Navigation.PushAsync(new SeizuresDiaryAddPage());
     }
   }
}
