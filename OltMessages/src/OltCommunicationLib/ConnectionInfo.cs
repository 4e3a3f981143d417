/*
 * Holds the settings for three ways of reaching an Olt (Ethernet, Comtrol, Serial) all at once,
 * plus a Type that picks which one is in use. GetDescription and Equals look only at the settings
 * that Type picks. ToString and Parse still carry all three sets, so switching Type later keeps
 * the others intact. The text form is the three nested ToString results and the integer Type,
 * joined by '|'; each nested part separates its fields with ':'. Clone gives the copy its own
 * nested objects, while CopyFrom writes values into the nested objects this instance already has.
 */
using System;

using Utilities;

namespace OltCommunicationLib
{
    public class ConnectionInfo : ICloneable
    {
        /// <summary>
        /// Parse and Type's setter do no range check, so this can hold an integer that matches no
        /// named ConnectionType.
        /// </summary>
        private ConnectionType _type;
        private EthernetInfo _etherNet;
        private ComtrolInfo _comtrol;
        private SerialInfo _serial;

        public ConnectionType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public EthernetInfo Ethernet
        {
            get { return _etherNet; }
            set { _etherNet = value; }
        }

        public ComtrolInfo Comtrol
        {
            get { return _comtrol; }
            set { _comtrol = value; }
        }

        public SerialInfo Serial
        {
            get { return _serial; }
            set { _serial = value; }
        }

        public ConnectionInfo()
        {
            Type = ConnectionType.Ethernet;
            Ethernet = new EthernetInfo();
            Comtrol = new ComtrolInfo();
            Serial = new SerialInfo();
        }

        /// <summary>
        /// The chained this() runs first, so Ethernet already exists when its fields are set below;
        /// Comtrol and Serial keep their defaults.
        /// </summary>
        public ConnectionInfo(IpAddress hostIP, int hostPort, IpAddress oltIP, int oltPort)
            : this()
        {
            Type = ConnectionType.Ethernet;
            Ethernet.HostIP = hostIP;
            Ethernet.HostPort = hostPort;
            Ethernet.OltIP = oltIP;
            Ethernet.OltPort = oltPort;
        }

        /// <summary>
        /// Uses 14113 for both the host port and the Olt port, the same default as EthernetInfo.
        /// </summary>
        public ConnectionInfo(IpAddress hostIP, IpAddress oltIP)
            : this(hostIP, 14113, oltIP, 14113)
        {
        }

        /// <summary>
        /// The default branch is reached when Type holds an integer outside the three handled
        /// values, for example one read by Parse.
        /// </summary>
        public string GetDescription()
        {
            switch (Type)
            {
                case ConnectionType.Ethernet:
                    return Ethernet.GetDescription();

                case ConnectionType.Comtrol:
                    return Comtrol.GetDescription();

                case ConnectionType.Serial:
                    return Serial.GetDescription();

                default:
                    return "Unknown connection type";
            }
        }

        public override string ToString()
        {
            // The field order here must match the index order in Parse: Ethernet, Comtrol, Serial,
            // then Type as an integer.
            return Ethernet + "|" + Comtrol + "|" + Serial + "|" + (int)Type;
        }

        /// <summary>
        /// Missing trailing parts fall back to defaults, so "a:1:b:2" alone yields default Comtrol
        /// and Serial settings and Type Ethernet. The first part is always required: a string
        /// without four ':' fields in it makes EthernetInfo.Parse throw FormatException. Parts
        /// after the fourth are ignored.
        /// </summary>
        public static ConnectionInfo Parse(string str)
        {
            string[] parts = str.Split('|');
            ConnectionInfo info = new ConnectionInfo();

            info.Ethernet = EthernetInfo.Parse(parts[0]);
 
            if (parts.Length > 1)
            {
                info.Comtrol = ComtrolInfo.Parse(parts[1]);
            }
            else
            {
                info.Comtrol = new ComtrolInfo();
            }

            if (parts.Length > 2)
            {
                info.Serial = SerialInfo.Parse(parts[2]);
            }
            else
            {
                info.Serial = new SerialInfo();
            }

            if (parts.Length > 3)
            {
                // Any integer is accepted and cast without a check; a non-numeric value throws
                // FormatException.
                info.Type = (ConnectionType)Int32.Parse(parts[3]);
            }
            else
            {
                info.Type = ConnectionType.Ethernet;
            }

            return info;
        }

        public override bool Equals(object obj)
        {
            ConnectionInfo other = obj as ConnectionInfo;

            if (other == null)
            {
                return false;
            }

            // Only this instance's Type is checked, never other.Type. For example, if this is
            // Serial with port 1 at 9600 and other is Ethernet with the same Serial values, the
            // result is true, but swapping the two operands gives false when their Ethernet
            // settings differ.
            return (((Type == ConnectionType.Ethernet) && (Ethernet.Equals(other.Ethernet)))
                    || ((Type == ConnectionType.Comtrol) && (Comtrol.Equals(other.Comtrol)))
                    || ((Type == ConnectionType.Serial) && (Serial.Equals(other.Serial))));
        }

        /// <summary>
        /// Compares Type and all three settings objects, including the ones Type does not select.
        /// Use it when unused settings matter, such as when deciding whether a stored string
        /// changed.
        /// </summary>
        public bool FullEquals(object obj)
        {
            ConnectionInfo other = obj as ConnectionInfo;

            if (other == null)
            {
                return false;
            }

            return Type == other.Type
                    && Ethernet.Equals(other.Ethernet)
                    && Comtrol.Equals(other.Comtrol)
                    && Serial.Equals(other.Serial);
        }

        /// <summary>
        /// Equals reads only the settings selected by this side's Type, so no field is safe to hash.
        /// A constant keeps every pair that Equals accepts in the same bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        public ConnectionInfo Clone()
        {
            // MemberwiseClone copies Type and the three references. The lines after it replace
            // those references, so the clone and this instance don't share nested settings
            // objects.
            ConnectionInfo clone = MemberwiseClone() as ConnectionInfo;
            clone.Ethernet = Ethernet.Clone();
            clone.Comtrol = Comtrol.Clone();
            clone.Serial = Serial.Clone();

            return clone;
        }

        #endregion

        /// <summary>
        /// Copies values into this instance's existing nested objects, so code that holds a
        /// reference to this.Ethernet sees the new values. A null other throws
        /// NullReferenceException.
        /// </summary>
        public void CopyFrom(ConnectionInfo other)
        {
            Type = other.Type;
            Ethernet.CopyFrom(other.Ethernet);
            Comtrol.CopyFrom(other.Comtrol);
            Serial.CopyFrom(other.Serial);
        }

        #region Ethernet Info

        /// <summary>
        /// Settings for a socket link: the local host's address and port, and the Olt's address and
        /// port.
        /// </summary>
        public class EthernetInfo : ICloneable
        {
            private IpAddress _hostIP;
            private int _hostPort;
            private IpAddress _oltIP;
            private int _oltPort;

            public IpAddress HostIP
            {
                get { return _hostIP; }
                set { _hostIP = value; }
            }

            public int HostPort
            {
                get { return _hostPort; }
                set { _hostPort = value; }
            }

            public IpAddress OltIP
            {
                get { return _oltIP; }
                set { _oltIP = value; }
            }

            public int OltPort
            {
                get { return _oltPort; }
                set { _oltPort = value; }
            }

            public EthernetInfo()
            {
                HostIP = new IpAddress("192.168.1.100");
                HostPort = 14113;
                OltIP = new IpAddress("192.168.1.101");
                OltPort = 14113;
            }

            /// <summary>
            /// Shows only the Olt address; the host address and both ports are left out.
            /// </summary>
            public string GetDescription()
            {
                return "Host: " + OltIP;
            }

            public override string ToString()
            {
                return String.Format("{0}:{1}:{2}:{3}", HostIP, HostPort, OltIP, OltPort);
            }

            public static EthernetInfo Parse(string str)
            {
                string[] parts = str.Split(':');

                if (parts.Length == 4)
                {
                    return new EthernetInfo() { HostIP = IpAddress.Parse(parts[0]),
                                                HostPort = Int32.Parse(parts[1]),
                                                OltIP = IpAddress.Parse(parts[2]),
                                                OltPort = Int32.Parse(parts[3]) };
                }
                else
                {
                    throw new FormatException();
                }
            }

            public override bool Equals(object obj)
            {
                EthernetInfo other = obj as EthernetInfo;

                if (other == null)
                {
                    return false;
                }

                // All four fields must match; the IP addresses are compared through
                // IpAddress.Equals.
                return this.HostIP.Equals(other.HostIP) && (this.HostPort == other.HostPort) && this.OltIP.Equals(other.OltIP) && (this.OltPort == other.OltPort);
            }

            public override int GetHashCode()
            {
                // Hashes the same four fields that Equals compares, using their
                // "host:port:olt:port" text.
                return this.ToString().GetHashCode();
            }

            #region ICloneable Members

            object ICloneable.Clone()
            {
                return Clone();
            }

            public EthernetInfo Clone()
            {
                // A shallow copy: the IpAddress values in the two fields are carried over as they
                // are.
                return MemberwiseClone() as EthernetInfo;
            }

            #endregion

            public void CopyFrom(EthernetInfo other)
            {
                // Assigns the other instance's IpAddress values directly, just as Clone does.
                HostIP = other.HostIP;
                HostPort = other.HostPort;
                OltIP = other.OltIP;
                OltPort = other.OltPort;
            }
        }

        #endregion

        #region Comtrol Info

        /// <summary>
        /// Settings for a serial link reached over the network: one IP address and a TCP port, 8000
        /// by default.
        /// </summary>
        public class ComtrolInfo : ICloneable
        {
            private IpAddress _IP;
            private int _port;

            public IpAddress IP
            {
                get { return _IP; }
                set { _IP = value; }
            }

            public int Port
            {
                get { return _port; }
                set { _port = value; }
            }

            public ComtrolInfo()
            {
                IP = new IpAddress("192.168.1.0");
                Port = 8000;
            }

            public string GetDescription()
            {
                // The text is labelled "Serial:" even though it shows the IP address and the port.
                return "Serial: " + IP + ":" + Port;
            }

            public override string ToString()
            {
                return String.Format("{0}:{1}", IP, Port);
            }

            public static ComtrolInfo Parse(string str)
            {
                string[] parts = str.Split(':');

                if (parts.Length == 2)
                {
                    return new ComtrolInfo()
                    {
                        IP = IpAddress.Parse(parts[0]),
                        Port = Int32.Parse(parts[1])
                    };
                }
                else
                {
                    throw new FormatException();
                }
            }

            public override bool Equals(object obj)
            {
                ComtrolInfo other = obj as ComtrolInfo;

                if (other == null)
                {
                    return false;
                }

                return this.IP.Equals(other.IP) && (this.Port == other.Port);
            }

            /// <summary>
            /// Hashes the "IP:Port" text, which is built from the two fields that Equals compares.
            /// </summary>
            public override int GetHashCode()
            {
                return this.ToString().GetHashCode();
            }

            #region ICloneable Members

            object ICloneable.Clone()
            {
                return Clone();
            }

            public ComtrolInfo Clone()
            {
                // A shallow copy: the IpAddress value in IP is carried over as it is.
                return MemberwiseClone() as ComtrolInfo;
            }

            #endregion

            public void CopyFrom(ComtrolInfo other)
            {
                IP = other.IP;
                Port = other.Port;
            }
        }

        #endregion

        #region Serial Info

        /// <summary>
        /// Settings for a local serial port: a port number and a baud rate.
        /// </summary>
        public class SerialInfo : ICloneable
        {
            private int _port;
            private int _baudRate;

            public int Port
            {
                get { return _port; }
                set { _port = value; }
            }

            public int BaudRate
            {
                get { return _baudRate; }
                set { _baudRate = value; }
            }

            /// <summary>
            /// The defaults are port 1 and 9600 baud; GetDescription turns these into "COM: 1".
            /// </summary>
            public SerialInfo()
            {
                Port = 1;
                BaudRate = 9600;
            }

            public string GetDescription()
            {
                return "COM: " + Port;
            }

            public override string ToString()
            {
                return String.Format("{0}:{1}", Port, BaudRate);
            }

            public static SerialInfo Parse(string str)
            {
                string[] parts = str.Split(':');

                // Needs exactly two integer fields, port then baud rate, e.g. "3:115200"; a wrong
                // field count throws FormatException, and so does a non-numeric field.
                if (parts.Length == 2)
                {
                    return new SerialInfo()
                    {
                        Port = Int32.Parse(parts[0]),
                        BaudRate = Int32.Parse(parts[1])
                    };
                }
                else
                {
                    throw new FormatException();
                }
            }

            public override bool Equals(object obj)
            {
                SerialInfo other = obj as SerialInfo;

                if (other == null)
                {
                    return false;
                }

                return (Port == other.Port) && (BaudRate == other.BaudRate);
            }

            /// <summary>
            /// Hashes the "Port:BaudRate" text, so instances that Equals accepts get the same hash.
            /// </summary>
            public override int GetHashCode()
            {
                return this.ToString().GetHashCode();
            }

            #region ICloneable Members

            object ICloneable.Clone()
            {
                return Clone();
            }

            public SerialInfo Clone()
            {
                return MemberwiseClone() as SerialInfo;
            }

            #endregion

            /// <summary>
            /// Both fields are ints, so after this call the two instances share no state.
            /// </summary>
            public void CopyFrom(SerialInfo other)
            {
                Port = other.Port;
                BaudRate = other.BaudRate;
            }
        }

        #endregion

    }
}
