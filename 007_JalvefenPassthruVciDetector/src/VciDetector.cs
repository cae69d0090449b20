/*
 * Polls Windows Management Instrumentation on a timer for USB devices that match three VID/PID
 * filter sets (boot, HID and serial port) and reports one VCI with its mode, or an error, through
 * two events. StartDiscovery resets all state and arms the timer. Each Discovery tick halts the
 * timer, refreshes the three current lists through GetVciHid, GetVciSerialPort and GetInfo, and
 * asks VciListAreStable whether they match the previous scan. ManageVciList maps the list sizes to
 * an event only after COMPARER_COUNTER consecutive matching scans. The timer object is also the
 * lock that keeps discoveryStarted and the timer's re-arming consistent between StartDiscovery,
 * StopDiscovery and the callback.
 */
using System;
using System.Management;
using System.Collections.Generic;
using System.Threading;
using System.Linq;

namespace Jalvefen.Passthru.VciDetector
{
	public class VciDetector : IVciDetector
	{
		/// <summary>
		/// Milliseconds, used as the timer due time and period and also as the extra wait between
		/// matching scans in VciListAreStable.
		/// </summary>
		const int DISCOVERY_INTERVAL = 2500;

		/// <summary>
		/// If VCI do the same list for a number of counter consider stable, and
		/// then return the Event
		/// </summary>
		const int COMPARER_COUNTER = 3;

		/// <summary>
		/// Created by the first StartDiscovery and reused afterwards; it is also the lock object,
		/// so it stays null until discovery has been started.
		/// </summary>
		Timer tmrDiscoveryVci;
		bool discoveryStarted = false;
		/// <summary>
		/// Counts consecutive scans whose three lists matched the previous scan; it returns to zero
		/// on any mismatch, on reaching COMPARER_COUNTER and on StartDiscovery.
		/// </summary>
		int comparerCounter = 0;

		List<VciInfo> bootVci = new List<VciInfo>();
		/// <summary>
		/// Snapshot of the last scan's boot list; VciListAreStable compares against it and then
		/// replaces it, as it does for the other two snapshots.
		/// </summary>
		List<VciInfo> bootVci_previuos = new List<VciInfo>();

		List<VciInfo> hidVci = new List<VciInfo>();
		List<VciInfo> hidVci_previous = new List<VciInfo>();

		List<VciInfo> serialPortVci = new List<VciInfo>();
		List<VciInfo> serialPortVci_previous = new List<VciInfo>();

		/// <summary>
		/// With the parameterless constructor these stay empty, and the queries then add no
		/// DeviceId condition at all.
		/// </summary>
		List<VciFilter> vciBootFilter = new List<VciFilter>();
		List<VciFilter> vciHidFilter = new List<VciFilter>();
		List<VciFilter> vciSerialPortFilter = new List<VciFilter>();

		public VciDetector()
		{
		}

		public VciDetector(List<VciFilter> vciBootFilter, List<VciFilter> vciHidFilter, List<VciFilter> vciSerialPortFilter)
		{
			// The caller's list objects are kept, not copied, so later changes to them affect the
			// next queries.
			this.vciBootFilter = vciBootFilter;
			this.vciHidFilter = vciHidFilter;
			this.vciSerialPortFilter = vciSerialPortFilter;
		}

		/// <summary>
		/// Event for detect Error
		/// </summary>
		/// <param name="detectError"></param>
		public event EventHandler_ErrorReceived ErrorReceived;

		/// <summary>
		/// Raises the <see cref="E:ErrorReceived" /> event.
		/// </summary>
		/// <param name="detectError">The detect error.</param>
		protected virtual void OnErrorReceived(DetectErrors detectError)
		{
			if (ErrorReceived != null)
				ErrorReceived(detectError);
		}

		/// <summary>
		/// Event for VCI detected
		/// </summary>
		public event EventHandler_VciDetected VciDetected;

		/// <summary>
		/// Raises the <see cref="E:VciDetected" /> event.
		/// </summary>
		/// <param name="VciInfo">The VCI information.</param>
		protected virtual void OnVciDetected(VciInfo VciInfo)
		{
			if (VciDetected != null)
				VciDetected(VciInfo);
		}

		void ClearList()
		{
			bootVci.Clear();
			serialPortVci.Clear();
			hidVci.Clear();
		}

		void ClearPreviousList()
		{
			bootVci_previuos.Clear();
			serialPortVci_previous.Clear();
			hidVci_previous.Clear();
		}

		void ClearAllList()
		{
			comparerCounter = 0;
			ClearList();
			ClearPreviousList();
		}


		/// <summary>
		/// Returns true once per run of stable scans. Trace with devices present from the start:
		/// scan 1 compares against the empty snapshots and fails (counter 0), scans 2 and 3 match
		/// (counter 1, then 2, each followed by a sleep), and scan 4 matches and returns true. With
		/// no devices, empty equals empty, so scan 3 already returns true. Every call updates the
		/// snapshots, whatever the result.
		/// </summary>
		bool VciListAreStable()
		{
			Console.WriteLine("VciListAreStable()");

			bool bootVci_areStable      = CompareLists<VciInfo>(this.bootVci, bootVci_previuos);
			bool serialPortVci_areStable= CompareLists<VciInfo>(this.serialPortVci, serialPortVci_previous);
			bool hidVci_areStable       = CompareLists<VciInfo>(this.hidVci, hidVci_previous);

			ClearPreviousList();

			// Make backup List for compare next time
			bootVci_previuos = new List<VciInfo>(bootVci);
			// The snapshots are new lists, so emptying the current lists in place with ClearList
			// leaves them intact.
			serialPortVci_previous = new List<VciInfo>(serialPortVci);
			hidVci_previous = new List<VciInfo>(hidVci);

			bool result = bootVci_areStable && serialPortVci_areStable && hidVci_areStable;

			Console.WriteLine($"Compare VCI List return {result}");

			if (result)
			{
				if (++comparerCounter == COMPARER_COUNTER)
				{
					Console.WriteLine($"counter {comparerCounter}, return True");

					comparerCounter = 0;
					return true;
				}
				else
				{
					Console.WriteLine($"counter {comparerCounter}, wait some time, then return False");

					// Runs on the timer thread while Discovery has halted the timer, so it only
					// lengthens the gap before the next scan.
					System.Threading.Thread.Sleep(DISCOVERY_INTERVAL);
					return false;
				}
			}

			Console.WriteLine("VCI List are different, then False");

			comparerCounter = 0;
			return false;
		}

		/// <summary>
		/// Set comparison that ignores order and repeats, so [a, a] matches [a] and two empty lists
		/// match. The type parameter named VciInfo hides the class, so Equals here is the virtual
		/// object.Equals, which VciInfo overrides to compare Name, ComPort and HardwareID.
		/// </summary>
		static bool CompareLists<VciInfo>(List<VciInfo> aListA, List<VciInfo> aListB)
		{
			// Must conform cardinality --- there must be at least one element in B that matches each element in A
			foreach (VciInfo v in aListA)
			{
				bool elemMatch = false;
				foreach (VciInfo y in aListB)
				{
					if (v.Equals(y))
					{
						elemMatch = true;
						break;
					}
				}

				if (!elemMatch)
					return false;
			}
			// The reverse -- there must be at least one element in A that matches each element in B
			foreach (VciInfo y in aListB)
			{
				bool elemMatch = false;
				foreach (VciInfo v in aListA)
				{
					if (y.Equals(v))
					{
						elemMatch = true;
						break;
					}
				}

				if (!elemMatch)
					return false;
			}

			return true;	// all tests passed
		}

		private void Discovery(object state)
		{
			// Halting the timer first keeps the periodic tick from starting another scan while
			// this one, which may sleep, is still running.
			tmrDiscoveryVci.Change(Timeout.Infinite, Timeout.Infinite);

			ClearList();

			// The boot list comes from the HID query, run with the boot filter set.
			bootVci = GetVciHid(vciBootFilter);
			serialPortVci = GetVciSerialPort(vciSerialPortFilter);
			hidVci = GetVciHid(vciHidFilter);

			// Events are raised only once the lists have stayed the same for COMPARER_COUNTER
			// scans.
			if (VciListAreStable())
				ManageVciList();

			// A stop that came during the scan keeps the timer halted.
			lock (tmrDiscoveryVci)
			{
				if (discoveryStarted)
					tmrDiscoveryVci.Change(DISCOVERY_INTERVAL, DISCOVERY_INTERVAL);
			}
		}

		/// <summary>
		/// Maps the three list sizes to one outcome and checks errors first: nothing found, then
		/// more than one entry in any list. The reported VCI is always a copy of the serial port
		/// entry. Clone uses MemberwiseClone, so the copy shares its HardwareID list with the
		/// scanned entry. Size combinations not covered, such as a boot or HID device without a
		/// serial port, raise no event.
		/// </summary>
		private void ManageVciList ()
		{
			if (bootVci.Count == 0 && serialPortVci.Count == 0 && hidVci.Count == 0)
			{
				OnErrorReceived(DetectErrors.NoVci);
				return;
			}

            if (bootVci.Count > 1)
            {
                OnErrorReceived(DetectErrors.TooMuchBootVci);
                return;
            }

            if (serialPortVci.Count > 1)
            {
                OnErrorReceived(DetectErrors.TooMuchSerialPortVci);
                return;
            }

            if (hidVci.Count > 1)
            {
                OnErrorReceived(DetectErrors.TooMuchHidVci);
                return;
            }

            // Look for VCI in Boot mode;
            if (bootVci.Count == 1 && serialPortVci.Count == 1 && hidVci.Count == 0)
            {
                VciInfo vciFound = serialPortVci[0].Clone() as VciInfo;
                vciFound.VciMode = VciInfo.VciModes.Boot;
                OnVciDetected(vciFound);
                return;
            }

            // Look for VCI in Diagnosis Mode;
            if (bootVci.Count == 0 && serialPortVci.Count == 1 && hidVci.Count == 1)
            {
                VciInfo vciFound = serialPortVci[0].Clone() as VciInfo;
                vciFound.VciMode = VciInfo.VciModes.Diagnosis;
                OnVciDetected(vciFound);
                return;
            }

            // Look for VCI in Passthru Mode;
            if (bootVci.Count == 0 && serialPortVci.Count == 1 && hidVci.Count == 0)
            {
                VciInfo vciFound = serialPortVci[0].Clone() as VciInfo;
                vciFound.VciMode = VciInfo.VciModes.PassthruSupposed;
                OnVciDetected(vciFound);
                return;
            }
        }

        /// <summary>
        /// Doubles backslashes before escaping quotes, because in the other order the backslash
        /// added for a quote would itself be doubled. Example: a'b becomes a\'b.
        /// </summary>
        private static string EscapeWql(string value)
        {
            return value.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        /// <summary>
        /// Selects PnP entities whose Name contains "(COM" followed by a digit. Each filter adds a
        /// DeviceId pattern, and the patterns are ORed inside one parenthesised group that is ANDed
        /// to the base condition. Two filters give "... AND ( DeviceId LIKE '%v1%PID_p1%' OR
        /// DeviceId LIKE '%v2%PID_p2%' )". An empty filter list returns every COM port entity.
        /// </summary>
        private List<VciInfo> GetVciSerialPort(List<VciFilter> filterList)
        {
            bool firstOccurency = true;

            string query = $" SELECT *" +
                           $"    FROM Win32_PnPEntity" +
                           $"   WHERE Name LIKE '%(COM[0-9]%'";

            foreach (VciFilter obj in filterList)
            {
                if (firstOccurency)
                    query += $" AND ( DeviceId LIKE '%{EscapeWql(obj.VID.ToUpper())}%PID_{EscapeWql(obj.PID.ToUpper())}%'";
                else
                    query += $" OR DeviceId LIKE '%{EscapeWql(obj.VID.ToUpper())}%PID_{EscapeWql(obj.PID.ToUpper())}%'";

                firstOccurency = false;
            }

            // If firstOccurency is still true, no filter was added, so there is no open
            // parenthesis to close.
            if (!firstOccurency)
                query += $" )";

            return GetInfo(query);
        }

        /// <summary>
        /// Builds the filter group the same way as GetVciSerialPort, but the base condition selects
        /// entities served by the HidUsb service.
        /// </summary>
        private List<VciInfo> GetVciHid(List<VciFilter> filterList)
        {
            bool firstOccurency = true;

            string query = $" SELECT *" +
                           $"    FROM Win32_PnPEntity" +
                           $"   WHERE Service LIKE 'HidUsb'";

            foreach (VciFilter obj in filterList)
            {
                if (firstOccurency)
                    query += $" AND ( DeviceId LIKE '%{EscapeWql(obj.VID.ToUpper())}%PID_{EscapeWql(obj.PID.ToUpper())}%'";
                else
                    query += $" OR DeviceId LIKE '%{EscapeWql(obj.VID.ToUpper())}%PID_{EscapeWql(obj.PID.ToUpper())}%'";

                firstOccurency = false;
            }

            if (!firstOccurency)
                query += $" )";

            return GetInfo(query);
        }

        /// <summary>
        /// Runs one WQL query and builds a VciInfo for each result from Name, HardwareID, Caption
        /// and DeviceID. Any exception is logged and the entries collected so far are returned, so
        /// a failed query looks like fewer devices, or none, to the stability check.
        /// </summary>
        private List<VciInfo> GetInfo(string query)
        {
            string hold = string.Empty;
            string stringToClear = string.Empty;
            int comIndex = 0;

            List<VciInfo> vciInfoCollection = new List<VciInfo>();

            ManagementObjectCollection objCol = null;
            ManagementObjectSearcher searcher = null;

            try
            {
                searcher = new ManagementObjectSearcher(query);                       
                objCol = searcher.Get();

                foreach (ManagementObject obj in objCol)
                {
                    VciInfo vciInfo = new VciInfo();

                    vciInfo.Name = obj["Name"]?.ToString();

                    var hrdwareId = obj["HardwareID"];
                    if (hrdwareId != null)
                    {
                        // The property value is cast to string[]; a value of another type throws
                        // and ends the loop through the catch below.
                        vciInfo.HardwareID = new List<string>((string[])hrdwareId);
                    }
                    
                    hold = obj["Caption"]?.ToString().ToUpper();

                    if (!string.IsNullOrEmpty(hold))
                    {
                        if (hold.Contains("(COM"))
                        {
                            // expected string is ".... (COM3)"
                            // CapRes is between '(' and ')', that is "COMX"
                            comIndex = hold.IndexOf("(COM");
                            // Example: the caption "USB SERIAL (COM3)" is found at "(COM", the
                            // substring after '(' is "COM3)", and TrimEnd leaves "COM3". The
                            // caption is upper-cased first, so ComPort is upper case.
                            stringToClear = hold.Substring(comIndex + 1);
                            stringToClear = stringToClear.TrimEnd(')');
                            vciInfo.ComPort = stringToClear;
                        }
                    }

                    hold = obj["DeviceID"]?.ToString().ToUpper();
                    if (!string.IsNullOrEmpty(hold))
                    {
                        comIndex = hold.IndexOf("VID_");

                        if (comIndex > -1)
                        {
                            // Takes exactly four characters after "VID_". For example,
                            // "USB\VID_1A2B&PID_3C4D\..." gives VID "1A2B" and PID "3C4D". If
                            // fewer than four characters remain, Substring throws.
                            stringToClear = hold.Substring(comIndex + 4, 4);
                            vciInfo.VID = stringToClear;
                        }

                        comIndex = hold.IndexOf("PID_");

                        if (comIndex > -1)
                        {
                            stringToClear = hold.Substring(comIndex + 4, 4);
                            vciInfo.PID = stringToClear;
                        }
                    }

                    vciInfoCollection.Add(vciInfo);
                    obj.Dispose();
                }


            }
            catch (ManagementException e)
            {
                Console.WriteLine("{0}", e.Message);
            }
            catch (Exception ex)
            {
                Console.WriteLine("{0}", ex.Message);
            }
            finally
            {
                objCol?.Dispose();
                searcher?.Dispose();
            }

            return vciInfoCollection;
        }

        /// <summary>
        /// Starts manage the discovery VCI in USB port.
        /// </summary>
        public void StartDiscovery(int delay = 0)
		{
			Console.WriteLine($"StartDiscocery({delay})");

			// Clear the lists and reset the counter;
			ClearAllList();

			// The timer is created disarmed and is armed only under the lock below.
			if (tmrDiscoveryVci == null)
			{
				tmrDiscoveryVci = new Timer(Discovery, null, Timeout.Infinite, Timeout.Infinite);
			}

			// Setting the flag and arming the timer under one lock means Discovery's re-arm check
			// sees either a full start or a full stop.
			lock (tmrDiscoveryVci)
			{
				discoveryStarted = true;
				tmrDiscoveryVci.Change(DISCOVERY_INTERVAL, DISCOVERY_INTERVAL);
			}
		}

		/// <summary>
		/// Stops manage the discovery VCI in USB port.
		/// </summary>
		public void StopDiscovery()
		{
			Console.WriteLine("StopDiscovery()");
			// A call before any StartDiscovery has neither a timer nor a lock object, so it
			// returns at once.
			if (tmrDiscoveryVci == null)
				return;

			lock (tmrDiscoveryVci)
			{
				discoveryStarted = false;
				// A scan already running finishes, but its re-arm check finds discoveryStarted
				// false and leaves the timer halted.
				tmrDiscoveryVci.Change(Timeout.Infinite, Timeout.Infinite);
			}
		}


        private bool disposed = false;
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the explicit Dispose path stops discovery; the finalizer path only marks the object
        /// as disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    StopDiscovery();
                }

                disposed = true;
            }
        }

        ~VciDetector()
        {
            Dispose(false);
        }
    }
}
