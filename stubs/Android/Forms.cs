// Stand-in for the Xamarin.Forms Android platform (Xamarin.Forms.Platform.Android, not served): Forms.Init with the
// platform services, the activity that loads the app, and the renderers registered with ExportRenderer.
using System;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }

    public static class Forms
    {
        static Forms()
        {
            // Alerts are only printed here, as one line of the form "Dialog Title: Message"; the
            // Android platform of Xamarin.Forms shows an AlertDialog instead.
            MessagingCenter.Subscribe<Page, AlertArguments>(typeof(Forms), Page.AlertSignalName,
                (page, alert) => Phone.Show("Dialog " + alert.Title + ": " + alert.Message));
        }

        public static Android.Content.Context Context { get; private set; }

        public static void Init(Android.Content.Context activity, Bundle bundle)
        {
            Context = activity;
            Device.PlatformServices = new PlatformServices();
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            SynchronizationContext.SetSynchronizationContext(new MainThreadContext());
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
        }

        private class MainThreadContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state)
            {
                Phone.Post(() => d(state));
            }
        }

        private class SystemResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources()
            {
                return new ResourceDictionary();
            }
        }

        private class PlatformServices : IPlatformServices
        {
            public bool IsInvokeRequired
            {
                // Always false in this stub, so every thread counts as the main one; the Android
                // platform returns true when called off the main looper.
                get { return false; }
            }

            public OSAppTheme RequestedTheme
            {
                // Fixed to Light here; the Android platform reads the device's night mode.
                get { return OSAppTheme.Light; }
            }

            public string RuntimePlatform
            {
                get { return Device.Android; }
            }

            public void BeginInvokeOnMainThread(Action action)
            {
                Phone.Post(action);
            }

            public Ticker CreateTicker()
            {
                // Throws here, so Forms animations cannot run; the Android platform returns a
                // ticker driven by the device.
                throw new NotSupportedException("The stand-in draws no animations.");
            }

            public Assembly[] GetAssemblies()
            {
                return AppDomain.CurrentDomain.GetAssemblies();
            }

            public string GetHash(string input)
            {
                return GetMD5Hash(input);
            }

            public string GetMD5Hash(string input)
            {
                using (var md5 = MD5.Create())
                {
                    return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
                }
            }

            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            {
                // Every named size is 14 here; the Android platform gives each NamedSize its own
                // size.
                return 14;
            }

            public Color GetNamedColor(string name)
            {
                return Color.Default;
            }

            public Task<System.IO.Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
            {
                throw new NotSupportedException("The stand-in has no network.");
            }

            public IIsolatedStorageFile GetUserStoreForApplication()
            {
                throw new NotSupportedException("The stand-in has no isolated storage.");
            }

            public void OpenUriAction(Uri uri)
            {
                Phone.Show("Opening " + uri.AbsoluteUri);
            }

            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Timer timer = null;
                timer = new Timer(_ => Phone.Post(() =>
                {
                    if (!callback())
                    {
                        timer.Dispose();
                    }
                }), null, interval, interval);
            }

            public void QuitApplication()
            {
            }

            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
            {
                // Returns an empty request here; the Android platform measures the view through
                // its renderer.
                return new SizeRequest();
            }
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; private set; }

        public TElement NewElement { get; private set; }
    }

    /// <summary>
    /// Draws a Forms view with a native Android view.
    /// </summary>
    public class ViewRenderer : global::Android.Views.View, IRegisterable
    {
        public ViewRenderer() : base(Forms.Context)
        {
        }

        public View Element { get; private set; }

        public global::Android.Views.View Control { get; private set; }

        protected virtual void OnElementChanged(ElementChangedEventArgs<View> e)
        {
        }

        protected void SetNativeControl(global::Android.Views.View control)
        {
            Control = control;
        }

        internal void SetElement(View element)
        {
            var old = Element;
            Element = element;
            OnElementChanged(new ElementChangedEventArgs<View>(old, element));
        }
    }

    public class FormsAppCompatActivity : Activity
    {
        public static int ToolbarResource { get; set; }

        public static int TabLayoutResource { get; set; }

        /// <summary>
        /// Shows the app's MainPage, and each page that comes on screen after it, with the renderers of its views. A
        /// page on screen is platform-enabled, so that its dialogs are shown.
        /// </summary>
        protected void LoadApplication(Application application)
        {
            Application.SetCurrentApplication(application);
            var navigationPage = application.MainPage as NavigationPage;
            if (navigationPage != null)
            {
                navigationPage.PropertyChanged += (sender, e) =>
                {
                    if (e.PropertyName == nameof(NavigationPage.CurrentPage))
                    {
                        ShowPage(navigationPage.CurrentPage);
                    }
                };
            }
            ShowPage(navigationPage?.CurrentPage ?? application.MainPage);
        }

        private static void ShowPage(Page page)
        {
            Phone.Show("Screen: " + page.Title);
            ((IVisualElementController)page).IsPlatformEnabled = true;
            foreach (var view in page.Descendants().OfType<View>())
            {
                var rendererType = Registrar.Registered.GetHandlerTypeForObject(view);
                if (rendererType != null && typeof(ViewRenderer).IsAssignableFrom(rendererType))
                {
                    ((ViewRenderer)Activator.CreateInstance(rendererType)).SetElement(view);
                }
            }
        }
    }
}
