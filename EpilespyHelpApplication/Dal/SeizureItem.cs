/*
 * A list cell that builds its labels in code and binds them by property name to the item in its
 * BindingContext. It stacks a date label over a dotted line and a thin white bar.
 */
using Xamarin.Forms;

namespace EpilespyHelpApplication.Dal
{
  public  class SeizureItem:ViewCell
    {
      public SeizureItem()
      {
          
          var lblNumber = new Label
          {
              VerticalTextAlignment = TextAlignment.Center,
              HorizontalOptions = LayoutOptions.StartAndExpand
          };
          lblNumber.SetBinding(Label.TextProperty, "Id");


          var lblDate = new Label
          {
              VerticalTextAlignment = TextAlignment.Center,
              HorizontalOptions = LayoutOptions.FillAndExpand
          };
          // The bound item must expose a property named Date, as MyHistoryDetailEntity does; a
          // missing property leaves the label empty.
          lblDate.SetBinding(Label.TextProperty, "Date");


          var seizureDetails = new Label
          {
              VerticalTextAlignment = TextAlignment.Center,
              HorizontalOptions = LayoutOptions.FillAndExpand
          };

          seizureDetails.SetBinding(Label.TextProperty, "Detail");

          // A single-space label two units high with a white background draws a thin bar.
          var lblProgress = new Label
          {
              Text = " ",
              BackgroundColor = Color.White,
              HeightRequest = 2,
              HorizontalOptions = LayoutOptions.FillAndExpand,
          };

          var lblDottedLine = new Label
          {
              Text = "..................",
              HorizontalOptions = LayoutOptions.FillAndExpand,
              TextColor = Color.Black,
          };

         

          // Thickness takes left, top, right and bottom, so the content gets 20 units of side
          // padding and none above or below.
          View = new StackLayout
          {
              Padding = new Thickness(20, 0, 20, 0),
              Orientation = StackOrientation.Vertical,
              HorizontalOptions = LayoutOptions.FillAndExpand,
              Children = {
                lblDate,
                lblDottedLine,
                lblProgress,
            }
          };
     }
    }
}
