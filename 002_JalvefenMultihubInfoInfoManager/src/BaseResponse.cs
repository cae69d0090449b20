/*
 * Maps the cmd, description and result JSON keys onto properties through Newtonsoft attributes.
 * ToString prints all three on one line, and a null string shows as an empty value after its
 * label.
 */
using Newtonsoft.Json;

namespace Jalvefen.Multihub.Info.InfoManager
{
    public class BaseResponse
    {
        [JsonProperty(PropertyName = "cmd")]
        public string Command { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "result")]
        public int Result { get; set; }

        public override string ToString()
        {
            string str = "Command: " + Command + ", " +
                         "Description: " + Description + ", " +
                         $"Result: {Result}";

            return str;
        }
    }
}
