/*
 * Talks to a device over a serial port using frames of 0x02, a two-byte big-endian length, and a
 * payload whose first byte names the response. SendData writes a request and arms a one-shot
 * 5-second timer. SerialPort_DataReceived assembles the reply byte by byte, stops the timer, and
 * dispatches through ParseResponse to the matching event. NextCommand then sends the next queued
 * request, or raises CommandSequenceCompleted when the queue is empty. Open must succeed before
 * requests reach the device. Events fire on the serial port's or the timer's worker thread.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Jalvefen.Passthru.Utility.Classes
{
    public class VCIInfoReader : IDisposable
    {
        public delegate void EventHandler_SerialNumberReceived(string serialNumber);
        public delegate void EventHandler_FirmwareVersionReceived(Version firmwareVersion);
        public delegate void EventHandler_LockStatusReceived(bool locked);
        public delegate void EventHandler_ErrorReceived(VCIErrors vciError);
        public delegate void EventHandler_UnlockResultReceived(bool unlockResult);
        public delegate void EventHandler_SetUpdateModeResultReceived(bool setUpdateModeResult);
        public delegate void EventHandler_CommandSequenceCompleted();

        /// <summary>
        /// ReadTimeout comes from ReadTimeoutCallback. CatchException comes from exceptions in
        /// receiving or parsing.
        /// </summary>
        public enum VCIErrors : uint
        {
            ReadTimeout = 0,
            CatchException = 1,
        }
        
        /// <summary>
        /// Milliseconds before an unanswered request is reported; Reset also waits this long after
        /// toggling DTR.
        /// </summary>
        private const int READ_TIMEOUT = 5000;
        private string TAG = string.Empty;

        private bool disposed = false;
        private SerialPort serialPort = null;
        private Timer tmrTimeoutForVCIResponse = null;
        
        /// <summary>
        /// Parser state: 0 waits for the 0x02 header, 1 takes the length high byte, 2 takes the low
        /// byte, and 3 fills payload. ReadTimeoutCallback also resets it.
        /// </summary>
        private int payloadState = 0;
        private int payloadLength = 0;
        private byte[] payload;
        private int payloadIndex = 0;

        /// <summary>
        /// Requests still to send in a sequence; each completed response dequeues the next one.
        /// </summary>
        private Queue<byte[]> commands = new Queue<byte[]>();

        /// <summary>
        /// Each request uses the same framing as the replies: the length byte counts the bytes
        /// after it. Here 0x03 covers 0x02, 0x55, 0xA4. Lock status has length 1 and payload 0x52,
        /// the code ParseResponse matches for its reply.
        /// </summary>
        private byte[] SERIAL_NUMBER_REQUEST = new byte[]            { 0x02, 0x00, 0x03, 0x02, 0x55, 0xa4};
        private byte[] FIRMWARE_VERSION_REQUEST = new byte[]         { 0x02, 0x00, 0x03, 0x02, 0x55, 0xa5};
        private byte[] LOCK_STATUS_REQUEST = new byte[]              { 0x02, 0x00, 0x01, 0x52};
        private byte[] SET_UPDATE_MODE = new byte[]                  { 0x02, 0x00, 0x02, 0x03, 0x7F};

        public event EventHandler_SerialNumberReceived SerialNumberReceived = null;
        protected virtual void OnSerialNumberReceived(string serialNumber)
        {
            if (SerialNumberReceived != null)
            {
                SerialNumberReceived(serialNumber);
            }
        }
        
        public event EventHandler_FirmwareVersionReceived FirmwareVersionReceived = null;
        protected virtual void OnFirmwareVersionReceived(Version firmwareVersion)
        {
            if (FirmwareVersionReceived != null)
            {
                FirmwareVersionReceived(firmwareVersion);
            }
        }

        public event EventHandler_LockStatusReceived LockStatusReceived = null;
        protected virtual void OnLockStatusReceived(bool locked)
        {
            if (LockStatusReceived != null)
            {
                LockStatusReceived(locked);
            }
        }

        public event EventHandler_ErrorReceived ErrorReceived = null;
        protected virtual void OnErrorReceived(VCIErrors vciError)
        {
            if (ErrorReceived != null)
            {
                ErrorReceived(vciError);
            }
        }

        public event EventHandler_UnlockResultReceived UnlockResultReceived = null;
        protected virtual void OnUnlockResultReceived(bool unlockResult)
        {
            if (UnlockResultReceived != null)
            {
                UnlockResultReceived(unlockResult);
            }
        }

        public event EventHandler_SetUpdateModeResultReceived SetUpdateModeResultReceived = null;
        protected virtual void OnSetUpdateModeResultReceived(bool setUpdateModeResult)
        {
            if (SetUpdateModeResultReceived != null)
            {
                SetUpdateModeResultReceived(setUpdateModeResult);
            }
        }

        public event EventHandler_CommandSequenceCompleted CommandSequenceCompleted = null;
        protected virtual void OnCommandSequenceCompleted()
        {
            if (CommandSequenceCompleted != null)
            {
                CommandSequenceCompleted();
            }
        }

        public VCIInfoReader()
        {
            this.TAG = string.Format("{0, -60}", this.GetType().ToString());
        }

        private void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            SerialPort sp = (SerialPort)sender;
            Log.Write(string.Format("(I) {0}, SerialPort_DataReceived(...)", this.TAG));
            try
            {
                // Drains all currently buffered bytes. A frame may be split across several
                // DataReceived calls, because the parser state lives in fields.
                while (sp.BytesToRead > 0)
                {
                    byte b = (byte)sp.BaseStream.ReadByte();
                    switch (payloadState)
                    {
                        case 0:
                            // Header
                            if (b == 0x02)
                            {
                                payloadState = payloadState + 1;
                            }
                            else
                            {
                                // Resets to header search, so stray bytes are discarded one at a
                                // time until a 0x02 appears.
                                ProtocolViolation("Bad header, expected 0x02");
                            }
                            break;
                        case 1:
                            // Length, high byte (0x00 in every request)
                            payloadLength = b << 8;
                            payloadState = payloadState + 1;
                            break;
                        case 2:
                            // Length, low byte
                            payload = new byte[payloadLength | b];
                            payloadIndex = 0;
                            payloadState = payloadState + 1;
                            break;
                        case 3:
                            // Payload
                            payload[payloadIndex++] = b;
                            if (payloadIndex == payload.Length)
                            {
                                // Stopping the timer before parsing keeps a timeout from being
                                // reported for a reply that has already arrived.
                                tmrTimeoutForVCIResponse?.Change(Timeout.Infinite, Timeout.Infinite);
                                ParseResponse(payload);
                                payloadState = 0;
                                // Runs even when ParseResponse ignored an unknown code or caught
                                // an error, so every complete frame advances the queue.
                                NextCommand();
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(string.Format("(I) {0}, {1}", this.TAG, ex.Message));
                OnErrorReceived(VCIErrors.CatchException);
            }
        }

        private void ProtocolViolation(string why)
        {
            payloadState = 0;
        }

        private void ParseResponse(byte[] dataBuffer)
        {
            Log.Write(string.Format("(I) {0}, ParseResponse(...)", this.TAG));
            try
            {
                // The first payload byte selects the response type, and the rest is its data; an
                // unmatched code is ignored. Single-byte results go through
                // BitConverter.ToBoolean, so any nonzero byte means true.
                switch (dataBuffer[0])
                {
                    case 0xA4:
                        byte[] serialNumberBuffer = new byte[dataBuffer.Length - 1];
                        Array.Copy(dataBuffer, 1, serialNumberBuffer, 0, serialNumberBuffer.Length);
                        OnSerialNumberReceived(Encoding.ASCII.GetString(serialNumberBuffer).Replace("\0", "").Trim());
                        break;

                    case 0xA5:
                        byte[] versionBuffer = new byte[dataBuffer.Length - 1];
                        Array.Copy(dataBuffer, 1, versionBuffer, 0, versionBuffer.Length);
                        // Needs four data bytes: payload A5 01 02 00 07 gives 1.2.0.7. A shorter
                        // payload throws and is handled below.
                        Version firmwareVersion = new Version(versionBuffer[0], versionBuffer[1], versionBuffer[2], versionBuffer[3]);
                        OnFirmwareVersionReceived(firmwareVersion);
                        break;

                    case 0x52:
                        byte[] lockStatusBuffer = new byte[dataBuffer.Length - 1];
                        Array.Copy(dataBuffer, 1, lockStatusBuffer, 0, lockStatusBuffer.Length);
                        bool locked = BitConverter.ToBoolean(lockStatusBuffer, 0);
                        OnLockStatusReceived(locked);
                        break;

                    case 0x51:
                        byte[] unlockBuffer = new byte[dataBuffer.Length - 1];
                        Array.Copy(dataBuffer, 1, unlockBuffer, 0, unlockBuffer.Length);
                        bool unlock = BitConverter.ToBoolean(unlockBuffer, 0);
                        OnUnlockResultReceived(unlock);
                        break;

                    case 0x03:
                        byte[] updateModeBuffer = new byte[dataBuffer.Length - 1];
                        Array.Copy(dataBuffer, 1, updateModeBuffer, 0, updateModeBuffer.Length);
                        bool updateMode = BitConverter.ToBoolean(updateModeBuffer, 0);
                        OnSetUpdateModeResultReceived(updateMode);
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.Write(string.Format("(E) {0}, {1}", this.TAG, ex.Message));
                // Drops the rest of the sequence. The caller's NextCommand then finds the queue
                // empty and raises CommandSequenceCompleted after this error.
                commands.Clear();
                OnErrorReceived(VCIErrors.CatchException);
            }
        }

        /// <summary>
        /// Creates the timer stopped on first use, then arms it once for READ_TIMEOUT. Every send
        /// restarts the countdown.
        /// </summary>
        private void CheckForDataReceived()
        {
            Log.Write(string.Format("(I) {0}, CheckForDataReceived()", this.TAG));
            if (tmrTimeoutForVCIResponse == null)
            {
                tmrTimeoutForVCIResponse = new Timer(ReadTimeoutCallback, null, Timeout.Infinite, Timeout.Infinite);
            }
            tmrTimeoutForVCIResponse.Change(READ_TIMEOUT, Timeout.Infinite);
        }
        
        /// <summary>
        /// Runs on a thread-pool thread. It discards any partial frame but leaves the queue
        /// untouched, so the remaining commands wait until a later completed reply calls
        /// NextCommand.
        /// </summary>
        private void ReadTimeoutCallback(object state)
        {
            Log.Write(string.Format("(I) {0}, ReadTimeoutCallback(...)", this.TAG));
            // Stop the object which invokes the timer thread
            tmrTimeoutForVCIResponse.Change(Timeout.Infinite, Timeout.Infinite);

            OnErrorReceived(VCIErrors.ReadTimeout);
            payloadState = 0;
        }
        
        /// <summary>
        /// Two uppercase hex digits plus a space per byte: {0x02, 0xA4} becomes "02 A4 ", with a
        /// trailing space.
        /// </summary>
        public static string ConvertByteArrayToHexString(byte[] input)
        {
            StringBuilder sb = new StringBuilder(input.Length * 3);
            foreach (byte b in input)
            {
                sb.Append(Convert.ToString(b, 16).PadLeft(2, '0').PadRight(3, ' '));
            }
            return sb.ToString().ToUpper();
        }

        private void NextCommand()
        {
            Log.Write(string.Format("(I) {0}, NextCommand()", this.TAG));
            if (commands.Count == 0)
            {
                OnCommandSequenceCompleted();
                return;
            }
            SendData(commands.Dequeue());
        }

        /// <summary>
        /// When the port is closed or null, nothing is written, but the timer is still armed, so
        /// ReadTimeout is reported 5 seconds later.
        /// </summary>
        private void SendData(byte[] data)
        {
            Log.Write(string.Format("(I) {0}, SendData({1})", this.TAG, ConvertByteArrayToHexString(data)));
            if (serialPort != null && serialPort.IsOpen)
            {
                serialPort.Write(data, 0, data.Length);
            }
            CheckForDataReceived();
        }

        /// <summary>
        /// Same as Open, except the default baud rate is 115200 instead of 460800.
        /// </summary>
        public bool OpenBluetooth(string comPort, 
            int baudRate = 115200, 
            Parity parity = Parity.None, 
            StopBits stopBits = StopBits.One,
            int dataBits = 8, 
            Handshake handshake = Handshake.None, 
            bool rtsEnabled = true)
        {
            return Open(comPort, baudRate, parity, stopBits, dataBits, handshake, rtsEnabled);
        }

        public bool Open(string comPort, 
            int baudRate = 460800, 
            Parity parity = Parity.None, 
            StopBits stopBits = StopBits.One,
            int dataBits = 8, 
            Handshake handshake = Handshake.None, 
            bool rtsEnabled = true)
        {
            Log.Write(string.Format("(I) {0}, Open()", this.TAG));
            try
            {
                // Closes any earlier port first, so a repeated Open replaces it. After a failure,
                // serialPort may hold an unopened port, which SendData skips.
                Close();
                
                serialPort = new SerialPort(comPort);
                serialPort.BaudRate = baudRate;
                serialPort.Parity = parity;
                serialPort.StopBits = stopBits;
                serialPort.DataBits = dataBits;
                serialPort.Handshake = handshake;
                serialPort.RtsEnable = rtsEnabled;
                serialPort.DataReceived += new SerialDataReceivedEventHandler(SerialPort_DataReceived);
                
                serialPort.Open();
            }
            catch (Exception ex)
            {
                Log.Write(string.Format("(E) {0}, {1}", this.TAG, ex.Message));
                return false;
            }
            return true;
        }

        public void Close()
        {
            Log.Write(string.Format("(I) {0}, Close()", this.TAG));
            if (serialPort != null)
            {
                if (serialPort.IsOpen)
                {
                    serialPort.Close();
                }
                serialPort.Dispose();
                serialPort = null;
            }
        }

        /// <summary>
        /// The single-request methods bypass the queue. Their reply still triggers NextCommand, so
        /// CommandSequenceCompleted fires afterwards, or leftover queued commands continue.
        /// </summary>
        public void GetSerialNumber()
        {
            Log.Write(string.Format("(I) {0}, GetSerialNumber()", this.TAG));
            SendData(SERIAL_NUMBER_REQUEST);
        }

        public void GetLockedStatus()
        {
            Log.Write(string.Format("(I) {0}, GetLockedStatus()", this.TAG));
            SendData(LOCK_STATUS_REQUEST);
        }

        public void GetFirmwareVersion()
        {
            Log.Write(string.Format("(I) {0}, GetFirmwareVersion()", this.TAG));
            SendData(FIRMWARE_VERSION_REQUEST);
        }
        
        public void SetUpdateMode()
        {
            Log.Write(string.Format("(I) {0}, SetUpdateMode()", this.TAG));
            SendData(SET_UPDATE_MODE);
        }
        
        /// <summary>
        /// Builds a frame around the ASCII code with response code 0x51. For "AB12" this gives 02
        /// 00 05 51 41 42 31 32. The length byte keeps only the low 8 bits of code length plus one,
        /// and the high byte is always 0.
        /// </summary>
        public void Unlock(string unlockCode)
        {
            Log.Write(string.Format("(I) {0}, Unlock(***)", this.TAG));
            byte[] unlockCodeBytes = UTF8Encoding.ASCII.GetBytes(unlockCode);
            byte[] sendBuffer = new byte[4 + unlockCodeBytes.Length];
            sendBuffer[0] = 0x02;
            sendBuffer[1] = 0x00;
            sendBuffer[2] = (byte)(unlockCodeBytes.Length + 1);
            sendBuffer[3] = 0x51;
            Array.Copy(unlockCodeBytes, 0, sendBuffer, 4, unlockCodeBytes.Length);
            SendData(sendBuffer);
        }

        /// <summary>
        /// Optionally resets the device on a pool thread, so the roughly 5.5-second wait does not
        /// block the caller. It then queues serial number, firmware version and lock status, and
        /// sends the first. Replies are raised in that order, then CommandSequenceCompleted.
        /// </summary>
        public async void GetAllVCIInfo(bool reset = false)
        {
            if (reset)
            {
                var resetTask = Task.Factory.StartNew(() => { Reset(); });
                await resetTask;
            }
            
            commands.Clear();
            commands.Enqueue(SERIAL_NUMBER_REQUEST);
            commands.Enqueue(FIRMWARE_VERSION_REQUEST);
            commands.Enqueue(LOCK_STATUS_REQUEST);            
            NextCommand();
        }
        
        /// <summary>
        /// Pulses DTR with a 500 ms gap, then waits READ_TIMEOUT, blocking the calling thread. It
        /// does nothing unless the port is open.
        /// </summary>
        public void Reset()
        {
            if (serialPort != null && serialPort.IsOpen)
            {
                serialPort.DtrEnable = !serialPort.DtrEnable;
                Thread.Sleep(500);
                serialPort.DtrEnable = !serialPort.DtrEnable;
                Thread.Sleep(READ_TIMEOUT);
            }
        }

        #region IDisposable Support
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only an explicit Dispose releases the port and timer; the finalizer path just logs and
        /// sets the flag.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            Log.Write(string.Format("(I) {0}, Dispose({1})", this.TAG, disposing));
            if (!disposed)
            {
                if (disposing)
                {
                    Close();
                    tmrTimeoutForVCIResponse?.Dispose();
                }

                disposed = true;
            }
        }

        ~VCIInfoReader()
        {
            Log.Write(string.Format("(I) {0}, ~VCIInfoReader()", this.TAG));
            Dispose(false);
        }
        #endregion IDisposable Support
    }
}
