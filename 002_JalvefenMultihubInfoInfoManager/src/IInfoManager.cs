/*
 * Disposable contract whose calls report success as a bool and pass their results through out
 * parameters.
 */
using System;

namespace Jalvefen.Multihub.Info.InfoManager
{ 
    public interface IInfoManager : IDisposable
    {
        bool Get(out InfoResponse info);
        bool Reset(out bool forceResetRequired);
        bool ResetForce();        
    }
}
