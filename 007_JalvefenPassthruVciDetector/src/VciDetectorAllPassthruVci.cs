/*
 * Configures the widest detector variant. It hands its base one boot filter, one HID diagnosis
 * filter and a third group of four navigator products plus the multihub.
 */
using System.Collections.Generic;

namespace Jalvefen.Passthru.VciDetector
{
    public class VciDetectorAllPassthruVci : VciDetector
    {
        /// <summary>
        /// Arguments are positional, so swapping the lists would swap which group each filter
        /// belongs to.
        /// </summary>
        public VciDetectorAllPassthruVci() : base(
            new List<VciFilter>() { new VciFilterForVciBoot() },       // vci_filter_vcib
            new List<VciFilter>() { new VciFilterForVciHid() },       // vci_filter_vcih
            new List<VciFilter>() {
                    new VciFilterForVciNavigatorTxcV1(),
                    new VciFilterForVciNavigatorTxtV1(),
                    new VciFilterForVciNavigatorTxtV2V3(),
                    new VciFilterForVciNavigatorTxtV4(),
                    new VciFilterForVciNavigatorTxtMultihub()
              } )   // vci_filter_ft
        { }
    }
}
