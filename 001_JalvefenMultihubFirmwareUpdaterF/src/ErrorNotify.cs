namespace Jalvefen.Multihub.FirmwareUpdater.FirmwareUpdater
{
    /// <summary>
    /// ErrorNotify
    /// </summary>
    public class ErrorNotify
    {
        /// <summary>
        /// ErrorCodes
        /// </summary>
        public enum ErrorCodes
        {
            /// <summary>
            /// First member, so it has value 0 and is the default Code of an ErrorNotify built
            /// without setting one.
            /// </summary>
            Unknown,
            UploadFailed,
            StartRequestFailed,
            StatusRequestFailed,
            RebootRequestFailed,
            PingRequestFailed,
            Busy
        }

        /// <summary>
        /// Codice d'errore
        /// </summary>
        public ErrorCodes Code { get; set; }

        /// <summary>
        /// Descrizione dell'errore
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Class constructor
        /// </summary>
        public ErrorNotify(ErrorCodes code, string description)
        {
            Code = code;
            Description = description;
        }

        /// <summary>
        /// ToString method
        /// </summary>
        public override string ToString()
        {
            // Uses the enum member name, e.g. "Busy device in use"; a null Description leaves a
            // trailing space.
            var result = $"{Code} {Description}";
            return result;
        }
    }
}
