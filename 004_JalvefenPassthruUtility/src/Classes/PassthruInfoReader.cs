/*
 * Loads the device's J2534 DLL with LoadLibrary, finds its exports by name with GetProcAddress,
 * and calls them through stdcall delegates. A read opens the device, fills three 80-character ANSI
 * buffers with versions, and closes the device. It then hands the result to PassthruInfoReceived
 * on a pool thread. The sync lock guards the module handle so that reads and CloseAndDestroy never
 * overlap. A later read reuses the loaded module, whatever library it names, until
 * CloseAndDestroy.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using Jalvefen.Passthru.Utility.Classes.Passthru;

namespace Jalvefen.Passthru.Utility.Classes
{
    /// <summary>
    /// Reads the firmware, library and API versions through the device's J2534 library
    /// (PassThruOpen, PassThruReadVersion, PassThruClose). The library stays loaded until
    /// CloseAndDestroy.
    /// </summary>
    public class PassthruInfoReader : IDisposable
    {
        #region public classes
        /// <summary>
        /// What one read gave: the J2534 status and the three version strings.
        /// </summary>
        public class PassThruInfo
        {
            /// <summary>
            /// Failed here can also mean that the load failed, an export was missing or a call
            /// threw, not only a code from the device.
            /// </summary>
            public PassThruStatus PassThruStatus { get; private set; }
            public string FirmwareVersion { get; private set; }
            public string DllVersion { get; private set; }
            public string ApiVersion { get; private set; }

            public PassThruInfo(PassThruStatus status, string firmwareVersion, string dllVersion, string apiVersion)
            {
                PassThruStatus = status;
                FirmwareVersion = firmwareVersion;
                DllVersion = dllVersion;
                ApiVersion = apiVersion;
            }

            public override string ToString()
            {
                return string.Format("Status: {0}, Firmware: \"{1}\", DLL: \"{2}\", API: \"{3}\"", PassThruStatus, FirmwareVersion, DllVersion, ApiVersion);
            }
        }
        #endregion

        #region public delegates
        public delegate void EventHandler_PassthruInfoReceived(PassThruInfo passthruInfo);
        public event EventHandler_PassthruInfoReceived PassthruInfoReceived;
        /// <summary>
        /// Handlers run on the calling thread, which for GetPassthruInfoAsync is a thread-pool
        /// thread.
        /// </summary>
        protected virtual void OnPassthruInfoReceived(PassThruInfo passthruInfo)
        {
            if (PassthruInfoReceived != null)
            {
                PassthruInfoReceived(passthruInfo);
            }
        }
        #endregion

        #region native
        /// <summary>
        /// J2534 gives each version string 80 characters.
        /// </summary>
        private const int VERSION_SIZE = 80;

        /// <summary>
        /// With CharSet.Ansi this binds to LoadLibraryA, and SetLastError lets
        /// Marshal.GetLastWin32Error read the failure code.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern IntPtr LoadLibrary(string fileName);

        /// <summary>
        /// GetProcAddress exists only in an ANSI form, so procName is marshalled as ANSI.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern IntPtr GetProcAddress(IntPtr module, string procName);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool FreeLibrary(IntPtr module);

        /// <summary>
        /// The name is an IntPtr so that ReadPassthruInfo can pass a null pointer.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int PassThruOpenFunction(IntPtr name, out uint deviceId);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int PassThruCloseFunction(uint deviceId);

        /// <summary>
        /// Each StringBuilder is marshalled as a char buffer of its capacity, 80 here. The library
        /// fills it and the text is copied back.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private delegate int PassThruReadVersionFunction(uint deviceId, StringBuilder firmwareVersion, StringBuilder dllVersion, StringBuilder apiVersion);
        #endregion

        #region private members
        private readonly object sync = new object();
        /// <summary>
        /// Holds the module handle from LoadLibrary, or IntPtr.Zero when nothing is loaded, and is
        /// read and written only under sync.
        /// </summary>
        private IntPtr library = IntPtr.Zero;
        private bool disposed = false;

        private T GetFunction<T>(string name) where T : class
        {
            // The export is looked up on each call. A missing export throws
            // EntryPointNotFoundException, which ReadPassthruInfo's catch turns into Failed.
            IntPtr address = GetProcAddress(library, name);
            if (address == IntPtr.Zero)
            {
                throw new EntryPointNotFoundException(name);
            }
            return Marshal.GetDelegateForFunctionPointer(address, typeof(T)) as T;
        }

        private PassThruInfo ReadPassthruInfo(string functionLibrary)
        {
            StringBuilder firmwareVersion = new StringBuilder(VERSION_SIZE);
            StringBuilder dllVersion = new StringBuilder(VERSION_SIZE);
            StringBuilder apiVersion = new StringBuilder(VERSION_SIZE);
            // Starts as Failed, so a read that never gets an answer from the device reports
            // Failed.
            PassThruStatus status = PassThruStatus.Failed;
            uint deviceId;

            Log.Write(string.Format("(I) {0}, ReadPassthruInfo(\"{1}\")", TAG, functionLibrary));

            try
            {
                lock (sync)
                {
                    if (library == IntPtr.Zero)
                    {
                        library = LoadLibrary(functionLibrary);
                    }
                    // A failed load leaves library at zero, so the next read tries the load again.
                    if (library == IntPtr.Zero)
                    {
                        Log.Write(string.Format("(E) {0}, LoadLibrary failed: {1}", TAG, Marshal.GetLastWin32Error()));
                        return new PassThruInfo(status, string.Empty, string.Empty, string.Empty);
                    }

                    // Open, read and close all happen inside one lock, so two reads never hold the
                    // device at once.
                    status = (PassThruStatus)GetFunction<PassThruOpenFunction>("PassThruOpen")(IntPtr.Zero, out deviceId);
                    if (status == PassThruStatus.NoError)
                    {
                        // The read's status replaces the open's status. PassThruClose's result is
                        // ignored and does not change the outcome.
                        status = (PassThruStatus)GetFunction<PassThruReadVersionFunction>("PassThruReadVersion")(deviceId, firmwareVersion, dllVersion, apiVersion);
                        GetFunction<PassThruCloseFunction>("PassThruClose")(deviceId);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(string.Format("(E) {0}, {1}", TAG, ex.Message));
                // Whatever the buffers held before the throw is still returned with Failed.
                status = PassThruStatus.Failed;
            }

            return new PassThruInfo(status, firmwareVersion.ToString(), dllVersion.ToString(), apiVersion.ToString());
        }
        #endregion

        #region public members
        /// <summary>
        /// Reads off the calling thread and raises PassthruInfoReceived from a pool thread.
        /// </summary>
        public void GetPassthruInfoAsync(string functionLibrary)
        {
            Log.Write(string.Format("(I) {0}, GetPassthruInfoAsync(\"{1}\")", TAG, functionLibrary));

            // Returns at once and keeps no handle to the task, so callers learn the outcome only
            // through the event. Parallel calls take turns on sync.
            Task.Run(() => OnPassthruInfoReceived(ReadPassthruInfo(functionLibrary)));
        }

        /// <summary>
        /// Releases the library; the next read loads it again.
        /// </summary>
        public void CloseAndDestroy()
        {
            Log.Write(string.Format("(I) {0}, CloseAndDestroy()", TAG));

            lock (sync)
            {
                // Waits for any read in progress, which holds sync, before freeing the module.
                if (library != IntPtr.Zero)
                {
                    FreeLibrary(library);
                    library = IntPtr.Zero;
                }
            }
        }

        public void Dispose()
        {
            if (!disposed)
            {
                // The disposed flag guards only this method. ReadPassthruInfo does not check it,
                // so a read after Dispose loads the library again.
                CloseAndDestroy();
                disposed = true;
            }
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// Tag for trace.
        /// </summary>
        private static string TAG = string.Format("{0, -60}", MethodBase.GetCurrentMethod().DeclaringType);
    }
}
