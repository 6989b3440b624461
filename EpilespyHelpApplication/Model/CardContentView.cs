/*
 * Content view with bindable corner-radius and background-colour properties, defaulting to 3 and
 * white and bound one-way. Its size comes from its content, with a fixed fallback when there is
 * none.
 */
namespace EpilespyHelpApplication.Model
{
    using Xamarin.Forms;

    public class CardContentView : ContentView
    {
        public static readonly BindableProperty CornerRadiusProperty =
            BindableProperty.Create<CardContentView, float>(
                p => p.CornerRadius, 3f, BindingMode.OneWay);

        /// <summary>
        /// This field and the property below hide the inherited background colour. Setting it
        /// through a VisualElement reference reaches the base property, not this one.
        /// </summary>
        public static readonly BindableProperty BackgroundColorProperty =
            BindableProperty.Create<CardContentView, Color>(
                p => p.BackgroundColor, Color.White, BindingMode.OneWay);

        public float CornerRadius
        {
            get { return (float)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }

        public new Color BackgroundColor
        {
            get { return (Color)GetValue(BackgroundColorProperty); }
            set { SetValue(BackgroundColorProperty, value); }
        }

        /// <summary>
        /// An empty card asks for 100 by 100; otherwise it asks for exactly what its content
        /// requests under the same constraints.
        /// </summary>
        protected override SizeRequest OnSizeRequest(
            double widthConstraint,
            double heightConstraint)
        {
            if (Content == null)
            {
                return new SizeRequest(new Size(100, 100));
            }

            return Content.GetSizeRequest(
                widthConstraint,
                heightConstraint);
        }
    }
}
