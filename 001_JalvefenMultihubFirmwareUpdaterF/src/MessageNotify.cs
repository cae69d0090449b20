namespace Jalvefen.Multihub.FirmwareUpdater.FirmwareUpdater
{
    /// <summary>
    /// MessageNotify
    /// </summary>
    public class MessageNotify
    {
        /// <summary>
        /// StatusEnum
        /// </summary>
        public enum StatusEnum
        {
            /// <summary>
            /// All members are negative (Upload is int.MinValue + 1, and so on), so a default value
            /// of 0 matches no named status.
            /// </summary>
            Unknown = int.MinValue,
            Upload = Unknown + 1,
            Install,
            Reboot,
            Completed,
            Failed
        };

        /// <summary>
        /// Stato corrente dell'aggiornamento
        /// </summary>
        public StatusEnum Status { get; set; }

        /// <summary>
        /// Numero totale di azioni
        /// </summary>
        public int TotalSteps { get; set; }

        /// <summary>
        /// Azione corrente
        /// </summary>
        public int Step { get; set; }

        /// <summary>
        /// Percentuale completamento dell'azione corrente
        /// </summary>
        public int Percentage { get; set; }

        /// <summary>
        /// Class constructor
        /// </summary>
        public MessageNotify(StatusEnum status)
        {
            // TotalSteps, Step and Percentage stay at 0, so ToString prints e.g. "Reboot 0/0 0%".
            Status = status;
        }

        /// <summary>
        /// Class constructor
        /// </summary>
        public MessageNotify(StatusEnum status, int totalSteps, int step, int percentage)
        {
            Status = status;
            TotalSteps = totalSteps;
            Step = step;
            Percentage = percentage;
        }

        /// <summary>
        /// ToString method
        /// </summary>
        public override string ToString()
        {
            // Step comes before TotalSteps, e.g. "Install 2/5 40%"; Percentage refers to the
            // current step, not the whole update.
            var result = $"{Status} {Step}/{TotalSteps} {Percentage}%";
            return result;
        }
    }
}
