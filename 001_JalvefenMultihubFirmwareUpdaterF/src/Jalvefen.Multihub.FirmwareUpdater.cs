/*
 * Declares a firmware updater contract: Update takes a file path, IsBusy reports ongoing work, and
 * two events carry messages and errors to subscribers.
 */
namespace Jalvefen.Multihub.FirmwareUpdater.FirmwareUpdater
{
   public delegate void EventHandler_Error( ErrorNotify notify ) ;
   public delegate void EventHandler_Message( MessageNotify notify ) ;

   public enum FwUpdateStatus
   {
      /// <summary>
      /// Written as -2147483647-1, equal to int.MinValue; after GenericError at -1, Off becomes 0.
      /// </summary>
      Unknown = -2147483647-1,
      GenericError = -1,
      Off,
      Idle,
      Success,
      Failure,
      Running,
      Finalize,
   }

   public interface IFirmwareUpdater : System.IDisposable
   {
      event EventHandler_Message Message ;
      event EventHandler_Error   Error ;
      
      void Update( string filePath ) ; 

      bool IsBusy { get; }
   }
}
