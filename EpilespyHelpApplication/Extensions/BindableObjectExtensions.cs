/*
 * Reads a bindable property already cast to T.
 */
namespace EpilespyHelpApplication.Extensions
{
    using Xamarin.Forms;

    public static class BindableObjectExtensions
    {
        public static T GetValue<T>(
            this BindableObject bindableObject, BindableProperty property)
        {
            // Throws InvalidCastException when the stored value is not a T.
            return (T)bindableObject.GetValue(property);
        }
    }
}
