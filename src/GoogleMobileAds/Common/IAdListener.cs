namespace GoogleMobileAds.Common {
    /// <summary>
    /// The listener interface for receiving ad events.
    /// </summary>
    internal interface IAdListener {
        /// <summary>
        /// Called when an ad is received.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// Called when an ad request failed.
        /// </summary>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Called when an ad opens an overlay that covers the screen.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// Called when the user is about to return to the application after tapping on an ad.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// Called when the user returned to the application.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// Called when an ad leaves the application (e.g., to go to the browser).
        /// </summary>
        void FireAdLeftApplication();
    }
}
