/*
 * Declares a disposable contract to query, enable or disable a warranty; each call returns a bool
 * and reports the status through an out parameter.
 */
using System;

namespace Jalvefen.Multihub.Warranty.WarrantyManager
{
    public interface IWarrantyManager : IDisposable
    {
        bool Status(out WarrantyStatusEnum status, out string code);
        bool Enable(string code, out WarrantyStatusEnum status);
        bool Disable(out WarrantyStatusEnum status);
    }

    public enum WarrantyStatusEnum
    {
        Unknown = -1,
        /// <summary>
        /// On is zero, so a default WarrantyStatusEnum value is On rather than Unknown.
        /// </summary>
        On = 0,
        Off = 1        
    }
}
