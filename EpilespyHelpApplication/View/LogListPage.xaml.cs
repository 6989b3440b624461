/*
 * Lists the entries LogDb returns, read once when the page is constructed and bound without a view
 * model.
 */
using EpilespyHelpApplication.Dal;
using Xamarin.Forms;

namespace EpilespyHelpApplication.View
{
    public partial class LogListPage : ContentPage
    {
        public LogListPage()
        {
            InitializeComponent();
            Title = "Log";
            ListView.ItemsSource = new LogDb().GetAllLogEntries();
        }
    }
}
