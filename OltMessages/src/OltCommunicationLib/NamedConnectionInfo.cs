using System;

namespace OltCommunicationLib
{
    /// <summary>
    /// Connection settings together with the name of the system they reach. SystemName is null
    /// when no name was given. The text form is the ConnectionInfo text followed by "|" and the
    /// name, so ConnectionInfo.Parse still reads the settings part of it.
    /// </summary>
    public class NamedConnectionInfo : ConnectionInfo
    {
        public string SystemName { get; set; }

        public NamedConnectionInfo()
        {
        }

        public NamedConnectionInfo(ConnectionInfo info, string systemName)
        {
            base.CopyFrom(info);
            SystemName = systemName;
        }

        /// <summary>
        /// The system name, or the description of the active connection when there is none.
        /// </summary>
        public string GetNameOrDescription()
        {
            return string.IsNullOrEmpty(SystemName) ? GetDescription() : SystemName;
        }

        public override string ToString()
        {
            return base.ToString() + "|" + (SystemName ?? string.Empty);
        }

        /// <summary>
        /// Reads the text of ToString. A text without a name part (a plain ConnectionInfo text)
        /// gives a null SystemName.
        /// </summary>
        public static new NamedConnectionInfo Parse(string str)
        {
            NamedConnectionInfo info = new NamedConnectionInfo();
            ((ConnectionInfo)info).CopyFrom(ConnectionInfo.Parse(str));

            string[] parts = str.Split('|');
            if (parts.Length > 4)
            {
                string name = string.Join("|", parts, 4, parts.Length - 4);
                info.SystemName = name.Length == 0 ? null : name;
            }
            return info;
        }

        public override bool Equals(object obj)
        {
            NamedConnectionInfo other = obj as NamedConnectionInfo;
            return other != null && base.Equals(other) && string.Equals(SystemName, other.SystemName);
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        public new NamedConnectionInfo Clone()
        {
            NamedConnectionInfo clone = new NamedConnectionInfo();
            clone.CopyFrom(this);
            return clone;
        }

        public void CopyFrom(NamedConnectionInfo other)
        {
            base.CopyFrom(other);
            SystemName = other.SystemName;
        }
    }
}
