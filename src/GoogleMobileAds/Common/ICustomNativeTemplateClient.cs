using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Assets are looked up by string key, and GetAvailableAssetNames lists the keys that GetText
    /// and GetImageByteArray accept.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        //Gets the template id of the CustomNativeTemplateAd.
        string GetTemplateId();

        //Gets an Image asset as a byte array (assumes PNG format).
        byte[] GetImageByteArray(string key);

        //Gets the set of available asset names.
        List<string> GetAvailableAssetNames();

        //Gets a string asset.
        String GetText(string key);

        //Programmatically clicks the specified asset.
        void PerformClick(string assetName);

        //Records an impression.
        void RecordImpression();
        
    }
}
