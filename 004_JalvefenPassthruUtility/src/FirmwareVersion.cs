using System;

namespace Jalvefen.Passthru.Utility
{
    /// <summary>
    /// A firmware file and the version read from its name. An empty one is 0.0.0.0 with no file.
    /// </summary>
    public class FirmwareVersion : ICloneable
    {
        #region public members
        public Version CurrentVersion { get; set; }
        public string FileName { get; set; }
        #endregion

        #region constructors
        public FirmwareVersion() : this(new Version(0, 0, 0, 0), string.Empty)
        {
        }

        public FirmwareVersion(Version version, string fileName)
        {
            CurrentVersion = version;
            FileName = fileName;
        }
        #endregion

        #region operators
        /// <summary>
        /// Compares the versions only; the file names play no part.
        /// </summary>
        public static bool operator <(FirmwareVersion lhs, FirmwareVersion rhs)
        {
            return lhs.CurrentVersion < rhs.CurrentVersion;
        }

        public static bool operator >(FirmwareVersion lhs, FirmwareVersion rhs)
        {
            return lhs.CurrentVersion > rhs.CurrentVersion;
        }
        #endregion

        public object Clone()
        {
            return new FirmwareVersion(CurrentVersion, FileName);
        }

        public override string ToString()
        {
            return string.Format("{0} (\"{1}\")", CurrentVersion, FileName);
        }
    }
}
