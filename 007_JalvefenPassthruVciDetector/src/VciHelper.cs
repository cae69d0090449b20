namespace Jalvefen.Passthru.VciDetector
{
    public class VciHelper
    {
        /// <summary>
        /// Requires both VID and PID to equal the multihub constants, ignoring case, so "d1a6"
        /// matches. A null VciInfo, or a multihub PID under another vendor, returns false.
        /// </summary>
        public static bool IsMultihub(VciInfo vciInfo)
        {
            bool ret = false;

            if (vciInfo != null)
            {
                bool pid = string.Compare(vciInfo.PID, VciConstants.PID_MULTIHUB, ignoreCase: true) == 0;       // PRODUCT_ID_BRIDGE
                bool vid = string.Compare(vciInfo.VID, VciConstants.VID_MULTIHUB, ignoreCase: true) == 0;       // VENDOR_ID_BRIDGE

                ret = (pid && vid);
            }

            return ret;
        }
    }
}
