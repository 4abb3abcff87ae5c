namespace GoogleMobileAds.Api
{
	/// <summary>
	/// A request for an ad, made with <c>AdRequest.Builder</c>.
	/// </summary>
	public class AdRequest
	{
		private AdRequest()
		{
		}

		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}
}
