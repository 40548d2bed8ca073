using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The event arguments passed when an ad fails to load.
    /// <see cref="AdFailedToLoadEventArgs"/> contains the error message with details of
    /// the failure.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the error message with details of the ad failed to load event.
        /// </summary>
        public string Message { get; set; }
    }
}
