/*
 * Records a dated free-text history entry. The date is kept as "dd-MMM-yyyy" text, defaulting to
 * now and replaced when the date picker changes. On save a MyHistoryDetailEntity is built from
 * that date and the detail field, stored through MyHistoryDb, and a new MyHistoryListPage is shown
 * so the list reflects the addition.
 */
using System;
using Xamarin.Forms;
using EpilespyHelpApplication.ViewModel;
using EpilespyHelpApplication.Dal.Entity;
using EpilespyHelpApplication.Dal;
using EpilespyHelpApplication.Properties;


namespace EpilespyHelpApplication.View.MyHistory
{
    public partial class MyHistoryAddPage: ContentPage
    {
		MyHistoryDb _myhistorydb;
        MyHistoryDetailEntity _history;
        string _historyDate;
        
		public MyHistoryAddPage()
		{
			InitializeComponent();
            _historyDate = DateTime.Now.ToString("dd-MMM-yyyy");
            Title = AppResources.MyHistory;
            this.BindingContext = new MyHistoryPageViewModel();
            
		}

        void SaveClick(object s, EventArgs e)
        {                   
            // Only the detail text is checked, because the date string always holds a value from
            // the constructor or the picker.
            if (string.IsNullOrWhiteSpace(detail.Text))
            {
                DisplayAlert("Warning", "Require all entries", "Ok");
                return;
            }
			
            _history = new MyHistoryDetailEntity();
            _myhistorydb = new MyHistoryDb();         
            _history.Date = _historyDate;
            _history.Detail = detail.Text; 
            _myhistorydb.AddHistory(_history);

            EpilepsyHelper.ClearStackPanelAndNavigateSecond(new MyHistoryListPage(), Navigation);
        }

        void DateSelecte(object sender, DateChangedEventArgs e)
        {
            datepicker.Focus();
            // Overwrites the default so the next save uses the chosen day.
            _historyDate = datepicker.Date.ToString("dd-MMM-yyyy");
        }		
    }
}
