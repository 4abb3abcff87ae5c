namespace GoogleMobileAds.Common
{
	// This interface is required because the GMA Android SDK defines its own listener interface
	// for each Ad type. Since this plugin's design is platform-independent, we want to expose a
	// single, unified listener to the publisher. This interface provides us with polymorphic
	// semantics to the publisher listener, allowing us to operate on each Ad listener type as if
	// it were the same type.
	internal interface IAdListener
	{
		/// <summary>
		/// Each event is raised by a platform listener and forwarded to the single listener shared
		/// across platforms.
		/// </summary>
		void FireAdLoaded();

		void FireAdFailedToLoad(string message);

		void FireAdOpened();

		/// <summary>
		/// Closing is raised before Closed, so cleanup tied to the ad should wait for Closed.
		/// </summary>
		void FireAdClosing();

		void FireAdClosed();

		void FireAdLeftApplication();
	}
}
