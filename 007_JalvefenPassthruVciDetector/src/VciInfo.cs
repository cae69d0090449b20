using System;
using System.Collections.Generic;
using System.Linq;

namespace Jalvefen.Passthru.VciDetector
{
	/// <summary>
	/// Device description carried by the events. Equality covers only Name, ComPort and HardwareID,
	/// so the same unit seen in another mode, or with other VID, PID or serial data, compares
	/// equal.
	/// </summary>
	public class VciInfo: IEquatable<VciInfo>, ICloneable
	{
        /// <summary>
        /// Unknown is zero, so it is the mode of a new instance and after Reset.
        /// </summary>
        public enum VciModes : UInt32 { Unknown, Boot, Diagnosis, PassthruSupposed, Passthru };

		// Attribute
		public string Name { get; set; } = string.Empty;
        public string ComPort { get; set; } = string.Empty;
		public List<string> HardwareID { get; set; }
		public string VID { get; set; } = string.Empty;
		public string PID { get; set; } = string.Empty;

        /// <summary>
        /// Null on a new instance and after Reset.
        /// </summary>
        public bool? Locked { get; set; }
        public Version FirmwareVersion { get; set; }
        public string SerialNumber { get; set; } = string.Empty;
        public string HardwareRevision { get; set; } = string.Empty;

        public VciModes VciMode { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="VciInfo"/> class.
        /// </summary>
        public VciInfo()
        {
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="VciInfo"/> class.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="comPort">The COM port.</param>
		/// <param name="hardwareID">The hardware identifier.</param>
		public VciInfo(string name, string comPort, List<string> hardwareID)
		{
			this.Name = name;
			this.ComPort = comPort;
			this.HardwareID = hardwareID;
		}

		/// <summary>
		/// Resets all data.
		/// </summary>
		public void Reset()
		{
            this.Name = string.Empty;
            this.ComPort = string.Empty;
            this.HardwareID = null;
            this.VID = string.Empty;
            this.PID = string.Empty;
            this.Locked = null;
            this.FirmwareVersion = null;
            this.SerialNumber = string.Empty;
            this.HardwareRevision = string.Empty;
            this.VciMode = VciModes.Unknown;
        }

        /// <summary>
        /// Compute Safety protocol available.
        /// </summary>
        /// <returns>true if Can And Single Wire, false if only can, null if SerialNumber is Empty</returns>
        public bool? DualCanAndSingleWireCanAvailable()
        {
            // Tri-state result: null when SerialNumber is null or empty, otherwise true only for a
            // DNF, DNR or DN1 prefix in any letter case.
            if (string.IsNullOrEmpty(SerialNumber))
                return null;
            else
                return SerialNumber.ToUpper().StartsWith("DNF") || SerialNumber.ToUpper().StartsWith("DNR") || SerialNumber.ToUpper().StartsWith("DN1");
        }
        
        /// <summary>
        /// Returns a <see cref="string" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="string" /> that represents this instance.
        /// </returns>
        public override string ToString()
		{
			// A null HardwareID prints as an empty string.
			string list = HardwareID == null ? string.Empty : string.Join(",", HardwareID);
            return $"Name:\"{Name}\", COM:\"{ComPort}\", HardwareID:\"{list}\", VID:\"{VID}\", PID:\"{PID}\", \"Locked:\"{Locked}\", FirmwareVersion:\"{FirmwareVersion}\", SerialNumber:\"{SerialNumber}\", HardwareRevision:\"{HardwareRevision}\", VciMode:\"{VciMode}\" ";
        }

		#region Equatable 

		/// <summary>
		/// Determines whether the specified <see cref="System.Object" />,is equal to this instance.
		/// </summary>
		/// <param name="obj">The <see cref="System.Object" /> to compare with this instance.</param>
		/// <returns>
		///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(System.Object obj)
		{
			// A null, or any object that is not a VciInfo, compares unequal through the 'as' cast.
			return Equals(obj as VciInfo);
		}

		/// <summary>
		/// Returns true if this instance has the same content as the specified <paramref name="other"/>.
		/// </summary>
		/// <param name="other">The VCI information to compare with this instance.</param>
		/// <returns><c>true</c> if the specified <paramref name="other" /> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public bool Equals(VciInfo other)
		{
			// If parameter is null, return false.
			if (Object.ReferenceEquals(other, null))
				return false;

			// Optimization for a common success case.
			if (Object.ReferenceEquals(this, other))
				return true;

			// If run-time types are not exactly the same, return false.
			if (this.GetType() != other.GetType())
				return false;

			// HardwareID is compared element by element and in order; a null list counts as empty.
			return (this.Name == other.Name) && (this.ComPort == other.ComPort) && (this.HardwareID ?? Enumerable.Empty<string>()).SequenceEqual(other.HardwareID ?? Enumerable.Empty<string>());
		}

		/// <summary>
		/// Determines whether the specified <see cref="VciInfo"/> instances are considered equal.
		/// </summary>
		/// <param name="lhs">The first <see cref="VciInfo"/> operand to compare.</param>
		/// <param name="rhs">The second <see cref="VciInfo"/> operand to compare with the first.</param>
		/// <returns>
		///   <c>true</c> if both operands contain the same values for all fields; otherwise, <c>false</c>.
		/// </returns>
		public static bool operator ==(VciInfo lhs, VciInfo rhs)
		{
			// Check for null on left side.
			if (Object.ReferenceEquals(lhs, null))
			{
				// Two null references are equal, while a null and a non-null never are.
				if (Object.ReferenceEquals(rhs, null))
				{
					// null == null = true.
					return true;
				}

				// Only the left side is null.
				return false;
			}
			// Equals handles case of null on right side.
			return lhs.Equals(rhs);
		}

		/// <summary>
		/// Determines whether the specified <see cref="VciInfo"/> instances are not considered equal.
		/// </summary>
		/// <param name="lhs">The first <see cref="VciInfo"/> operand to compare.</param>
		/// <param name="rhs">The second <see cref="VciInfo"/> operand to compare with the first.</param>
		/// <returns>
		///   <c>true</c> if either operands differ in the values for at least one field; otherwise, <c>false</c>.
		/// </returns>
		public static bool operator !=(VciInfo lhs, VciInfo rhs)
		{
			return !(lhs == rhs);
		}

		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		/// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
		public override Int32 GetHashCode()
		{
			// Built from the same content as Equals, so equal instances hash alike.
			return (Name?.GetHashCode() ?? 0) ^ (ComPort?.GetHashCode() ?? 0) ^ string.Join(",", HardwareID ?? Enumerable.Empty<string>()).GetHashCode();
		}
		#endregion Equatable

		public object Clone()
		{
			// Shallow copy. The HardwareID list is shared with the source, so editing the clone's
			// list changes the original's too.
			var res =  (VciInfo) this.MemberwiseClone();
			return res;
		}
    }
}
