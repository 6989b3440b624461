using System;

namespace EpilespyHelpApplication.Model
{
    public interface ILocationEventArgs
    {
        double lat { get; }

        double lng { get; }
    }

    public interface IMyLocation
    {
        /// <summary>
        /// Returns false when no location provider is on; otherwise locationObtained follows.
        /// </summary>
        bool ObtainMyLocation();

        event EventHandler<ILocationEventArgs> locationObtained;
    }
}
