/*
 * Holds the JSON reply that WarrantyManager deserializes after each warranty command; only Result
 * 1 counts as success, and then Status 1 reads as warranty On and 0 as Off.
 */
namespace Jalvefen.Multihub.Warranty.WarrantyManager
{
    using Newtonsoft.Json;

    /// <summary>
    /// Json response from wic carver
    /// </summary>
    public class ResponseData
    {
        [JsonProperty(PropertyName = "cmd")]
        public string Command { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Handed back by WarrantyManager.Status only when the warranty is Off, for passing to
        /// Enable.
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "result")]
        public int Result { get; set; }

        [JsonProperty(PropertyName = "status")]
        public int Status { get; set; }
    }
}
