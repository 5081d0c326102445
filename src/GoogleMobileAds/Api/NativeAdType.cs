namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enumeration of native ad types.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// A custom native ad defined by a Google-provided template.
        /// </summary>
	CustomTemplate,
    }
}
