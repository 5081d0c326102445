using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Keys for GetText, GetImageByteArray and PerformClick should come from
    /// GetAvailableAssetNames. Images come back as raw bytes, so the caller turns them into a
    /// texture or sprite. Impressions are recorded only when RecordImpression is called.
    /// </summary>
    internal interface ICustomNativeTemplateClient
    {
        // _____________________________________________________________________________________________________________________
        // METHODS

        /// <summary>
        /// Gets the custom template ID associated with the native ad template.
        /// </summary>
        /// <returns>The ad template ID.</returns>
        string GetTemplateId();

        /// <summary>
        /// Gets bytes for the image associated with the given key.
        /// </summary>
        /// <returns>The image represented as a byte[].</returns>
        /// <param name="key">Key.</param>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Gets a list of available assets.
        /// </summary>
        /// <returns>List of asset name.</returns>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// Gets the text associated with the given key.
        /// </summary>
        /// <returns>The text.</returns>
        /// <param name="key">Key.</param>
        string GetText(string key);

        /// <summary>
        /// Performs the click action associated with the given asset name.
        /// </summary>
        /// <param name="assetName">Asset name.</param>
        void PerformClick(string assetName);

        /// <summary>
        /// Records an impression based on the native ad template.
        /// </summary>
        void RecordImpression();
    }
}
