/*
 * Static entry point returning detectors typed as IVciDetector. Each call builds a new instance,
 * so the caller owns it and must dispose it.
 */
namespace Jalvefen.Passthru.VciDetector
{
    public class VciDetectorFactory
    {
        public static IVciDetector CreateMock()
        {
            return new VciDetectorMock();
        }

        public static IVciDetector CreateVciDetectorOnlyMultihub()
        {
            return new VciDetectorOnlyMultihub();
        }

        public static IVciDetector CreateVciDetectorOnlyTxxCortex()
        {
            return new VciDetectorOnlyTxxCortex();
        }

        public static IVciDetector CreateVciDetectorAllPassthruVci()
        {
            return new VciDetectorAllPassthruVci();
        }

    }
}
