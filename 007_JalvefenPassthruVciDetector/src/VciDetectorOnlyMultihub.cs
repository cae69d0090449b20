/*
 * Fills the boot and HID slots with VciFilterFake placeholders, so the multihub filter carries the
 * only real VID/PID pair.
 */
using System.Collections.Generic;

namespace Jalvefen.Passthru.VciDetector
{
    public class VciDetectorOnlyMultihub : VciDetector
    {
        public VciDetectorOnlyMultihub() : base(
            new List<VciFilter>() { new VciFilterFake() },       // vci_filter_vcib
            new List<VciFilter>() { new VciFilterFake() },       // vci_filter_vcih
            new List<VciFilter>() { new VciFilterForVciNavigatorTxtMultihub() })   // vci_filter_ft
        { }
    }
}
