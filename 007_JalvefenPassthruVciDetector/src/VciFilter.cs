/*
 * Defines VID/PID match rules. VciFilter holds one pair of hexadecimal strings, and each subclass
 * fixes a pair from VciConstants through a parameterless constructor, so detectors build filter
 * lists with plain new expressions.
 */
namespace Jalvefen.Passthru.VciDetector
{
    public class VciFilter
    {
        /// <summary>
        /// The empty default is always overwritten by the constructor, so a null argument leaves
        /// null here.
        /// </summary>
        public string VID { get; set; } = string.Empty;
        public string PID { get; set; } = string.Empty;

        public VciFilter(string VID, string PID)
        {
            this.VID = VID;
            this.PID = PID;
        }
    }

    public class VciFilterForVciBoot : VciFilter
    {
        public VciFilterForVciBoot() : base(VciConstants.VID_HID, VciConstants.PID_HID_BOOT)
        { }
    }

    public class VciFilterForVciHid : VciFilter
    {
        public VciFilterForVciHid() : base(VciConstants.VID_HID, VciConstants.PID_HID_DIAGNOSIS)
        { }
    }

    public class VciFilterForVciNavigatorTxcV1 : VciFilter
    {
        public VciFilterForVciNavigatorTxcV1() : base(VciConstants.VID_FTDI, VciConstants.PID_TXC_V1)
        { }
    }

    public class VciFilterForVciNavigatorTxtV1 : VciFilter
    {
        public VciFilterForVciNavigatorTxtV1() : base(VciConstants.VID_FTDI, VciConstants.PID_TXT_V1)
        { }
    }

    public class VciFilterForVciNavigatorTxtV2V3 : VciFilter
    {
        public VciFilterForVciNavigatorTxtV2V3() : base(VciConstants.VID_FTDI, VciConstants.PID_TXTS_V2_V3)
        { }
    }

    public class VciFilterForVciNavigatorTxtV4 : VciFilter
    {
        public VciFilterForVciNavigatorTxtV4() : base(VciConstants.VID_FTDI, VciConstants.PID_TXTS_V4)
        { }
    }

    /// <summary>
    /// Unlike the other navigator filters, this one uses its own vendor ID instead of VID_FTDI.
    /// </summary>
    public class VciFilterForVciNavigatorTxtMultihub : VciFilter
    {
        public VciFilterForVciNavigatorTxtMultihub() : base(VciConstants.VID_MULTIHUB, VciConstants.PID_MULTIHUB)
        { }
    }

    public class VciFilterFake : VciFilter
    {
        /// <summary>
        /// These placeholders are not four-digit hexadecimal strings like the real constants, so
        /// they fill a slot without naming a real VID/PID.
        /// </summary>
        public VciFilterFake() : base("FAKE_VID", "FAKE_PID")
        { }
    }
}
