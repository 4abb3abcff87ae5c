namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Represents positions on the device screen where the <c>BannerView</c> could be positioned.
	/// </summary>
	public enum AdPosition
	{
		/// <summary>
		/// Signifies a Top of the Screen position.
		/// </summary>
		Top,

		/// <summary>
		/// Signifies a Bottom of the Screen position.
		/// </summary>
		Bottom,
	}
}
