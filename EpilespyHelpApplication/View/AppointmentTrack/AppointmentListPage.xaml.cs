/*
 * Lists the stored appointments with the newest Id first and opens AppointmentDeletePage for a
 * tapped row, while the button opens AppointmentAddPage. The rows are read once in the
 * constructor, so they match the database as of page creation.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using EpilespyHelpApplication.Dal;
using EpilespyHelpApplication.Dal.Entity;
using EpilespyHelpApplication.Properties;

namespace EpilespyHelpApplication.View.AppointmentTrack
{
    public partial class AppointmentListPage : ContentPage
    {
        public AppointmentListPage()
        {
             InitializeComponent();
             Title = AppResources.AppointmentList;
            var appointmentDb = new AppointmentDB();
            // OrderByDescending on Id puts the highest Id at the top, so Ids 1, 2, 3 display as 3,
            // 2, 1.
            ListView.ItemsSource = appointmentDb.GetAppointments().OrderByDescending(x => x.Id).ToList();
                
            ListView.ItemSelected += async (sender, e) =>
            {
                // Clearing SelectedItem after navigation raises ItemSelected again with null, and
                // returning here ignores that second event; the clearing also lets the same row be
                // tapped again later.
                if (e.SelectedItem == null) { return; }
                var appointment = (AppointmentEntity)e.SelectedItem;
                // The object initializer runs after the page constructor, so the appointment
                // replaces the view model that constructor set as BindingContext.
                var page = new AppointmentDeletePage { BindingContext = appointment };
                page.BindData(appointment);
                await Navigation.PushAsync(page);
                ((ListView)sender).SelectedItem = null;
            };
        }

       async void OnButtonClicked (object sender,EventArgs e)
        {
            await Navigation.PushAsync(new AppointmentAddPage());
        }
    }
}
