/*
 * Each native J2534 call in PassthruInfoReader returns an int that is cast to this enum; a code
 * with no member here still casts and prints as its number.
 */
namespace Jalvefen.Passthru.Utility.Classes.Passthru
{
    /// <summary>
    /// SAE J2534 return codes of the pass-thru library functions.
    /// </summary>
    public enum PassThruStatus : int
    {
        /// <summary>
        /// PassthruInfoReader calls PassThruReadVersion only when PassThruOpen returns NoError.
        /// </summary>
        NoError = 0x00,
        NotSupported = 0x01,
        InvalidChannelId = 0x02,
        InvalidProtocolId = 0x03,
        NullParameter = 0x04,
        InvalidIoctlValue = 0x05,
        InvalidFlags = 0x06,
        /// <summary>
        /// PassthruInfoReader also reports Failed when loading the library, finding an export or a
        /// call throws.
        /// </summary>
        Failed = 0x07,
        DeviceNotConnected = 0x08,
        Timeout = 0x09,
        InvalidMsg = 0x0A,
        InvalidTimeInterval = 0x0B,
        ExceededLimit = 0x0C,
        InvalidMsgId = 0x0D,
        DeviceInUse = 0x0E,
        InvalidIoctlId = 0x0F,
        BufferEmpty = 0x10,
        BufferFull = 0x11,
        BufferOverflow = 0x12,
        PinInvalid = 0x13,
        ChannelInUse = 0x14,
        MsgProtocolId = 0x15,
        InvalidFilterId = 0x16,
        NoFlowControl = 0x17,
        NotUnique = 0x18,
        InvalidBaudrate = 0x19,
        InvalidDeviceId = 0x1A,
    }
}
