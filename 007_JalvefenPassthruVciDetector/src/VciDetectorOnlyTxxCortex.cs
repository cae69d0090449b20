/*
 * Detector for boot, HID diagnosis and the four navigator products. Unlike
 * VciDetectorAllPassthruVci, its third slot omits the multihub filter.
 */
using System.Collections.Generic;

namespace Jalvefen.Passthru.VciDetector
{
    public class VciDetectorOnlyTxxCortex : VciDetector
    {
        public VciDetectorOnlyTxxCortex() : base(
            new List<VciFilter>() { new VciFilterForVciBoot() },       // vci_filter_vcib
            new List<VciFilter>() { new VciFilterForVciHid() },       // vci_filter_vcih
            new List<VciFilter>()
            {
                new VciFilterForVciNavigatorTxcV1(),
                new VciFilterForVciNavigatorTxtV1(),
                new VciFilterForVciNavigatorTxtV2V3(),
                new VciFilterForVciNavigatorTxtV4()
            } )   // vci_filter_ft
        { }
    }
}
