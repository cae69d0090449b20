/*
 * Holds USB vendor and product IDs as four-digit uppercase hexadecimal strings without a 0x
 * prefix. The VciFilter subclasses pair them into match rules, and VciHelper compares against the
 * multihub pair ignoring case.
 */
namespace Jalvefen.Passthru.VciDetector
{
    public class VciConstants
    {
        // usb 
        public const string VID_FTDI = "0403";
        /// <summary>
        /// The boot and diagnosis products share this vendor ID and differ only by PID.
        /// </summary>
        public const string VID_HID = "0483";
        public const string PID_HID_BOOT = "A01C";
        public const string PID_HID_DIAGNOSIS = "A019";

        public const string PID_TXC_V1 = "B2E4";                // PRODUCT_ID_TXC_V1
        public const string PID_TXT_V1 = "B2E2";                // PRODUCT_ID_TXT_V1
        public const string PID_TXTS_V2_V3 = "B2F3";            // PRODUCT_ID_TXT_V2_V3
        public const string PID_TXTS_V4 = "8AF3";               // PRODUCT_ID_TXT_V4
        public const string PID_TXBE = "8AF6";                  // PRODUCT_ID_TXZ_V1

        // multihub
        public const string VID_MULTIHUB = "32B3";       // 0x32B3
        public const string PID_MULTIHUB = "D1A6";       // 0xD1A6
    }
}
