using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace Jalvefen.Passthru.Utility.WSUpdateInstruments
{
    /// <summary>
    /// SOAP client of the unlock web service. Its address is the application setting
    /// Jalvefen_Passthru_Utility_WSUpdateInstruments_WSUpdateInstruments.
    /// </summary>
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "WSUpdateInstrumentsSoap", Namespace = "http://tempuri.org/")]
    public class WSUpdateInstruments : SoapHttpClientProtocol
    {
        public WSUpdateInstruments()
        {
            this.Url = Properties.Settings.Default.Jalvefen_Passthru_Utility_WSUpdateInstruments_WSUpdateInstruments;
        }

        /// <summary>
        /// Asks the unlock code of a VCI; the answer is "AT+OK§code" or an "AT+KO-..." reason.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/GetCodiceSblocco", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetCodiceSblocco(string serialNumber, string token, string timeStamp)
        {
            object[] results = this.Invoke("GetCodiceSblocco", new object[] { serialNumber, token, timeStamp });
            return (string)results[0];
        }
    }
}
