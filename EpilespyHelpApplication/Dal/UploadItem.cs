/*
 * A list cell showing an upload: a fixed "File name" caption, then the bound file name and
 * creation time, stacked vertically with side padding.
 */
using Xamarin.Forms;

namespace EpilespyHelpApplication.Dal
{
    public class UploadItem:ViewCell
    {
        public UploadItem()
        {
            
            var lblNumber = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            // Bindings are resolved by name against the cell's BindingContext, so the item needs
            // Id, FileUrl, FileName and CreatedDateTime properties, which UploadEntity provides.
            lblNumber.SetBinding(Label.TextProperty, "Id");


            var lblUrl = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            lblUrl.SetBinding(Label.TextProperty, "FileUrl");


            var lblFileName = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            lblFileName.SetBinding(Label.TextProperty, "FileName");

            var lblDate = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            lblDate.SetBinding(Label.TextProperty, "CreatedDateTime");

            // A static caption with no binding, so it reads the same on every row.
            var lblFileNameCaption = new Label
            {
                Text = "File name"
            };

            // Children appear top to bottom in the listed order, with 20 units of padding on the
            // left and right only.
            View = new StackLayout
            {
                Padding = new Thickness(20, 0, 20, 0),
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children = {
                lblFileNameCaption,
                lblFileName,
                lblDate,
            }
            };
        }
    }
}
