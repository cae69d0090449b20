using Newtonsoft.Json;

namespace Jalvefen.Multihub.FirmwareUpdater.FirmwareUpdater
{
    /// <summary>
    /// CommonResponse
    /// from Software MultiHub
    /// </summary>
    public class CommonResponse
    {
        /// <summary>
        /// Comando richiesto
        /// </summary>
        [JsonProperty(PropertyName = "cmd")]
        public string Command { get; set; }

        /// <summary>
        /// Descrizione del messaggio
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Risultato del comando richiesto
        /// </summary>
        [JsonProperty(PropertyName = "result")]
        public int Result { get; set; }
    }

    /// <summary>
    /// UploadResponse
    /// from Software MultiHub
    /// </summary>
    public class UploadResponse : CommonResponse
    {
    }

    /// <summary>
    /// RebootResponse
    /// from Software MultiHub
    /// </summary>
    public class RebootResponse : CommonResponse
    {
    }

    /// <summary>
    /// StatusResponse
    /// from Software MultiHub
    /// </summary>
    public class StatusResponse : CommonResponse
    {
        /// <summary>
        /// Percentuale dello step corrente
        /// </summary>
        [JsonProperty(PropertyName = "current_step_percentage")]
        public int CurrentStepPercentage { get; set; }

        /// <summary>
        /// Stato corrente del sistema
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public int Status { get; set; }

        /// <summary>
        /// Step corrente del sistema
        /// </summary>
        [JsonProperty(PropertyName = "step")]
        public int Step { get; set; }

        /// <summary>
        /// Numero totale di step dell'operazione corrente
        /// </summary>
        [JsonProperty(PropertyName = "total_steps")]
        public int TotalSteps { get; set; }
    }
}
