/*
 * Implements IMyLocation as a one-shot position fix. ObtainMyLocation stores the location manager,
 * picks the best enabled provider and registers this object as the listener. The first
 * OnLocationChanged then unregisters the listener and raises locationObtained with latitude and
 * longitude. OnLocationChanged relies on the manager that ObtainMyLocation stored.
 */
using System;
using Android.Content;
using Android.Locations;
using EpilespyHelpApplication.Model;
using Xamarin.Forms;

[assembly: Dependency(typeof(EpilespyHelpApplication.Droid.Dependencies.MyLocationAndroid))]
namespace EpilespyHelpApplication.Droid.Dependencies
{
    public class MyLocationAndroid : IMyLocation, ILocationListener
    {
        private LocationManager _locationManager;

        public event EventHandler<ILocationEventArgs> locationObtained;

        /// <summary>
        /// Asks for one update from the best provider that is on; the position arrives later through
        /// OnLocationChanged.
        /// </summary>
        public bool ObtainMyLocation()
        {
            _locationManager = (LocationManager)Forms.Context.GetSystemService(Context.LocationService);
            var provider = _locationManager.GetBestProvider(new Criteria(), true);
            if (provider == null)
            {
                return false;
            }
            // Zero minimum time and zero distance ask for updates as often as the provider gives
            // them; only the first one is used.
            _locationManager.RequestLocationUpdates(provider, 0, 0, this);
            return true;
        }

        public void OnLocationChanged(Location location)
        {
            // Stops further updates, so one request raises locationObtained once.
            _locationManager.RemoveUpdates(this);
            locationObtained?.Invoke(this, new LocationEventArgs { lat = location.Latitude, lng = location.Longitude });
        }

        private class LocationEventArgs : ILocationEventArgs
        {
            public double lat { get; set; }

            public double lng { get; set; }
        }
    }
}
