/*
 * Models the information reply as a BaseResponse subclass whose properties Newtonsoft.Json fills
 * from snake_case keys. Almost all of them are kept as raw strings, plus an array of Fw records
 * for firmware entries. ToString flattens the whole object into one comma-separated line,
 * including the inherited cmd, description and result, and hands each firmware entry to
 * Fw.ToString. Keys absent from the JSON leave their properties null, or Result at 0, and the text
 * output shows them as empty values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Jalvefen.Multihub.Info.InfoManager
{
    public class InfoResponse : BaseResponse
    {
        [JsonProperty(PropertyName = "bcnt")]
        public string BCNT { get; set; }

        [JsonProperty(PropertyName = "cable")]
        public string CableType { get; set; }

        [JsonProperty(PropertyName = "dcnt")]
        public string DCNT { get; set; }

        [JsonProperty(PropertyName = "device_serial")]
        public string DeviceSerial { get; set; }

        [JsonProperty(PropertyName = "doip_ether")]
        public string DoipEthernet { get; set; }

        [JsonProperty(PropertyName = "doip_run")]
        public string DoipRun { get; set; }

        [JsonProperty(PropertyName = "eth_mac")]
        public string EthernetAddress { get; set; }
        [JsonProperty(PropertyName = "events")]
        public string Events { get; set; }
        /// <summary>
        /// Filled from a JSON array of objects, each element built through the Fw constructor; a
        /// missing or null fw key leaves this property null.
        /// </summary>
        [JsonProperty(PropertyName = "fw")]
        public Fw[] Firmwares { get; set; }

        [JsonProperty(PropertyName = "fw_version")]
        public string FirmwareVersion { get; set; }

        [JsonProperty(PropertyName = "hw_rev")]
        public string HardwareRevision { get; set; }

        [JsonProperty(PropertyName = "hw_version")]
        public string HardwareVersion { get; set; }

        [JsonProperty(PropertyName = "m4_ready")]
        public string M4Ready { get; set; }

        [JsonProperty(PropertyName = "m4_run")]
        public string M4Run { get; set; }

        [JsonProperty(PropertyName = "radio_mac")]
        public string RadioAddress { get; set; }

        [JsonProperty(PropertyName = "serial")]
        public string Serial { get; set; }

        [JsonProperty(PropertyName = "ssid")]
        public string SSID { get; set; }

        [JsonProperty(PropertyName = "sw_version")]
        public string SoftwareVersion { get; set; }

        [JsonProperty(PropertyName = "tipo_strumento")]
        public string InstrumentType { get; set; }

        [JsonProperty(PropertyName = "tipologia_strumento")]
        public string InstrumentTypology { get; set; }

        [JsonProperty(PropertyName = "usb_mac")]
        public string UsbAddress { get; set; }

        [JsonProperty(PropertyName = "warranty")]
        public string Warranty { get; set; }

        public override string ToString()
        {
            // Substitutes an empty array when Firmwares is null, so the output reads "Firmwares:
            // []" instead of throwing on ToList.
            List<Fw> list = (Firmwares ?? new Fw[0]).ToList();
            // String.Join calls Fw.ToString on each entry. With two entries the text reads
            // "Type:a, Version:1, Address:x, CRC:y; Type:b, ...", where the semicolon separates
            // entries from the commas inside each one.
            string firmwares = String.Join("; ", list);

            // Inherited Command, Description and Result are interleaved with this class's own
            // fields rather than listed first. Concatenating a null string adds nothing, so an
            // absent value appears as just its label.
            string str = "BCNT: " + BCNT + ", " +
                         "CableType: " + CableType + ", " +
                         "Command: " + Command + ", " +
                         "DCNT: " + DCNT + ", " +
                         "Description: " + Description + ", " +
                         "DeviceSerial: " + DeviceSerial + ", " +
                         "DoipEthernet: " + DoipEthernet + ", " +
                         "DoipRun: " + DoipRun + ", " +
                         "EthernetAddress: " + EthernetAddress + ", " +
                         "Events: " + Events + ", " +
                         "Firmwares: [" + firmwares + "], " +
                         "FirmwareVersion: " + FirmwareVersion + ", " +
                         "HardwareRevision: " + HardwareRevision + ", " +
                         "HardwareVersion: " + HardwareVersion + ", " +
                         "M4Ready: " + M4Ready + ", " +
                         "M4Run: " + M4Run + ", " +
                         "RadioAddress: " + RadioAddress + ", " +
                         $"Result: {Result}, " +
                         "Serial: " + Serial + ", " +
                         "SSID: " + SSID + ", " +
                         "SoftwareVersion: " + SoftwareVersion + ", " +
                         "InstrumentType: " + InstrumentType + ", " +
                         "InstrumentTypology: " + InstrumentTypology + ", " +
                         "UsbAddress: " + UsbAddress + ", " +
                         "Warranty: " + Warranty;
            return str;
        }
    }

    /// <summary>
    /// Describes one element of the fw array. Because it has no parameterless constructor,
    /// Newtonsoft.Json builds it through the constructor below, matching parameter names to the
    /// JSON keys.
    /// </summary>
    public class Fw
    {
        [JsonProperty(PropertyName = "CRC")]
        public string CRC { get; set; }

        [JsonProperty(PropertyName = "address")]
        public string Address { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "version")]
        public string Version { get; set; }

        /// <summary>
        /// Stores the four values as given with no checks, so any of them may be null.
        /// </summary>
        public Fw(string CRC, string Address, string Type, string Version)
        {
            this.CRC = CRC;
            this.Address = Address;
            this.Type = Type;
            this.Version = Version;
        }

        public override string ToString()
        {
            // Puts Type and Version ahead of Address and CRC, unlike the declaration order; a null
            // value prints as nothing after its label.
            String str =    "Type:" + Type + ", " +
                            "Version:" + Version + ", " +
                            "Address:" + Address + ", " +
                            "CRC:" + CRC;
            return str;
        }
    }
}
