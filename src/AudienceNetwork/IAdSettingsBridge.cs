using UnityEngine;

namespace AudienceNetwork
{
    /// <summary>
    /// Internal bridge for ad test settings, covering test devices and the request URL prefix.
    /// </summary>
    internal interface IAdSettingsBridge
    {
        /// <summary>
        /// Add the id of device to be tested in Test Mode.
        /// </summary>
        /// <param name="deviceID">Device ID</param>
        void addTestDevice(string deviceID);

        /// <summary>
        /// Set URL prefix for ad request to specific hostname. Mainly used for test scenario.
        /// </summary>
        /// <param name="urlPrefix">URL prefix</param>
        void setUrlPrefix(string urlPrefix);
    }
}
