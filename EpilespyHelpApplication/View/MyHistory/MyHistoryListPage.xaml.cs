/*
 * Lists stored history entries with the highest id first. Tapping a row opens a detail page that
 * is filled through BindData, and the button opens the add page.
 */
using System.Linq;
using EpilespyHelpApplication.Dal;
using Xamarin.Forms;

namespace EpilespyHelpApplication.View.MyHistory
{
	public partial class MyHistoryListPage : ContentPage
	{
		public MyHistoryListPage ()
		{
			InitializeComponent ();
            Title = EpilespyHelpApplication.Properties.AppResources.HistoryList;
            var historyDb = new MyHistoryDb();

			// ToList takes a snapshot of the ordered entries when the page is built, so later
			// additions show only on a new list page.
			ListView.ItemsSource = historyDb.GetHistories().OrderByDescending(x=>x.Id).ToList();
			
            // define what should happen when a ListView item is selected
            ListView.ItemSelected += async (sender, e) => {
                if (e == null || e.SelectedItem == null)
                    return; // has been set to null, do not 'process' tapped event

                var detailItem = (EpilespyHelpApplication.Dal.Entity.MyHistoryDetailEntity)e.SelectedItem;
                
                var detailsPage = new MyHistoryDetailPage { BindingContext = detailItem };
				detailsPage.BindData(detailItem);
                // After the push the row is deselected; that fires ItemSelected again with a null
                // item, which the guard above skips, and lets the same row be tapped again.
                await Navigation.PushAsync( detailsPage );
                
                ((ListView)sender).SelectedItem = null; // de-select the row
            };
		}

        async void OnButtonClicked(object sender, System.EventArgs e)
        {
            await Navigation.PushAsync( new MyHistoryAddPage() );
        }
	}
}
