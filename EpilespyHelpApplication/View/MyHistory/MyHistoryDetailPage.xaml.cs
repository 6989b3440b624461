/*
 * Shows one history entry and deletes it by id; BindData must run after construction to fill the
 * hidden id field that DeleteClick reads.
 */
using System;
using EpilespyHelpApplication.Dal.Entity;
using Xamarin.Forms;
using EpilespyHelpApplication.Dal;
using EpilespyHelpApplication.Properties;

namespace EpilespyHelpApplication.View.MyHistory
{
    public partial class MyHistoryDetailPage:ContentPage
    {
        readonly MyHistoryDb _historydb;
		public MyHistoryDetailPage()
		{
			InitializeComponent();
            Title = AppResources.HistoryView;
			_historydb = new MyHistoryDb();
		}

        void DeleteClick(object s, EventArgs e)
        {
            try
            {
                // The id travels as entry text; non-numeric text makes Convert.ToInt32 throw,
                // which, like a failing delete, lands in the catch and leaves the user on this
                // page with a generic message.
                _historydb.DeleteHistory(Convert.ToInt32(idEntry.Text));
                DisplayAlert("Alert", "History deleted succesfully.", "OK");
                EpilepsyHelper.ClearStackPanelAndNavigateSecond(new MyHistoryListPage(), Navigation);
            }
            catch (Exception)
            {
                DisplayAlert("Sorry...", "Something went wrong. Try after sometime.", "OK");
            }
        }

        public void BindData(MyHistoryDetailEntity myHistoryDetailEntity)
        {
            idEntry.Text = myHistoryDetailEntity.Id.ToString(); 
            // Kept hidden because the field only carries the key for deletion.
            idEntry.IsVisible = false;
            txtHistoryDate.Text = myHistoryDetailEntity.Date;
            txtHistoryDetail.Text = myHistoryDetailEntity.Detail;
        }
    }
}
