namespace GoogleMobileAds.Api
{
	/// <summary>
	/// The size of a <c>BannerView</c>.
	/// </summary>
	public class AdSize
	{
		/// <summary>
		/// A banner as wide as the screen.
		/// </summary>
		public static readonly AdSize SmartBanner = new AdSize();
	}
}
