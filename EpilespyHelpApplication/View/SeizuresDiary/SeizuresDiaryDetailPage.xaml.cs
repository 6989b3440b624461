/*
 * Shows one seizure diary record and lets the user delete it. BindData must be called after
 * construction to fill the fields, including a hidden entry that holds the record's id.
 * DeleteClick reads that id back, deletes the record through SeizuresDb and then resets navigation
 * to the diary list. Any exception is reported in an alert instead.
 */
using System;
using EpilespyHelpApplication.Dal;
using EpilespyHelpApplication.Dal.Entity;
using EpilespyHelpApplication.Properties;
using Xamarin.Forms;

namespace EpilespyHelpApplication.View.SeizuresDiary
{
    public partial class SeizuresDiaryDetailPage : ContentPage
    {
        readonly SeizuresDb _seizuresdb;
        public SeizuresDiaryDetailPage()
        {
            InitializeComponent();
            Title = AppResources.DairyView;
            _seizuresdb = new SeizuresDb();
        }

        void DeleteClick(object s, EventArgs e)
        {
            try
            {
                // Convert.ToInt32 throws on non-numeric text, and the catch below reports that
                // like a failed delete.
                _seizuresdb.DeleteSeizure(Convert.ToInt32(idEntry.Text));
                DisplayAlert("Alert", "Seizure deleted succesfully.", "OK");
                EpilepsyHelper.ClearStackPanelAndNavigateSecond(new SeizuresDiaryListPage(), Navigation);
            }
            catch (Exception)
            {
                DisplayAlert("Sorry...", "Something went wrong. Try after sometime.", "OK");
            }
        }

        public void BindData(SeizuresDetailEntity seizuresDetailEntity)
        {
            idEntry.Text = seizuresDetailEntity.Id.ToString();
            idEntry.IsVisible = false;
            txtSeizureDate.Text = seizuresDetailEntity.SeizureDate;
            txtSeizureTime.Text = seizuresDetailEntity.SeizureTime;
            txtSeizureDetail.Text = seizuresDetailEntity.SeizureDetail;
        }
    }
}
