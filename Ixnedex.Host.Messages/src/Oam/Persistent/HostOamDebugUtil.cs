/*
 * Holds one link's OAM debug setting, a link MAC plus an on/off flag, as a bindable, packable
 * object and syncs it with an OLT connection. TryGet sends a GetHostOamDebugRequest keyed by
 * LinkMac and, on success, copies both returned values back. TrySet sends both values and, on
 * success, copies back only the returned LinkMac. Get and Set call the Try variants and pass the
 * result to ThrowErrorExceptions. Pack and Unpack write and read the same two fields in the same
 * order, MAC first.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Persistent
{
    public class HostOamDebugUtil
        :
            PackableNotifyBase,
            ICloneable,
            IEquatable<HostOamDebugUtil>
    {
        /// <summary>
        /// Connection used by every TryGet and TrySet. It may be null, since the parameterless
        /// constructor passes null, and ReInitializeOltConnection can swap it later.
        /// </summary>
        private OltCommunication olt;

        public HostOamDebugUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            linkMac = new MacAddress();
            debugActive = false;
        }

        public HostOamDebugUtil()
            : this(null)
        {
        }

        private MacAddress linkMac;

        public MacAddress LinkMac
        {
            get
            {
                return linkMac;
            }
            set
            {
                // An equal value returns before the null check, so PropertyChanged is raised only
                // on a real change.
                if (value == LinkMac)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                linkMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
            }
        }

        private bool debugActive;

        public bool DebugActive
        {
            get
            {
                return debugActive;
            }
            set
            {
                if (value == DebugActive)
                {
                    return;
                }
                debugActive = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DebugActive"));
            }
        }

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        public GetHostOamDebugRequest.SendResult TryGet()
        {
            GetHostOamDebugRequest request = new GetHostOamDebugRequest();
            request.LinkMac = LinkMac;

            // TrySend uses the stored connection. The fields are written back only when IsSuccess
            // is true, so they are left untouched on failure.
            GetHostOamDebugRequest.SendResult ret = request.TrySend(olt);
            if (ret.IsSuccess)
            {
                LinkMac = ret.Response.LinkMac;
                DebugActive = ret.Response.DebugActive;
            }
            return ret;
        }

        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        public SetHostOamDebugRequest.SendResult TrySet()
        {
            SetHostOamDebugRequest request = new SetHostOamDebugRequest();
            request.LinkMac = LinkMac;
            request.DebugActive = DebugActive;

            SetHostOamDebugRequest.SendResult ret = request.TrySend(olt);
            if (ret.IsSuccess)
            {
                // DebugActive is not read back from the response here; the value that was sent
                // stays as the local state.
                LinkMac = ret.Response.LinkMac;
            }
            return ret;
        }

        public HostOamDebugUtil Clone()
        {
            // The clone shares the same connection object but gets its own copy of the MAC.
            HostOamDebugUtil ret = new HostOamDebugUtil(olt);
            ret.LinkMac = LinkMac.Clone();
            ret.DebugActive = DebugActive;
            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Compares only LinkMac and DebugActive; the connection plays no part in equality.
        /// </summary>
        public bool Equals(HostOamDebugUtil other)
        {
            if (other == null)
            {
                return false;
            }
            if (!LinkMac.Equals(other.LinkMac))
            {
                return false;
            }
            if (!DebugActive.Equals(other.DebugActive))
            {
                return false;
            }
            return true;
        }

        public override void Pack(BinaryWriter writer)
        {
            LinkMac.Pack(writer);
            // BinaryWriter writes the bool as a single byte, which Unpack reads back with
            // ReadBoolean.
            writer.Write(DebugActive);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The MAC is filled in place on the existing object, so no LinkMac PropertyChanged
                // event is raised here. Any exception becomes a MessageUnpackException naming the
                // field.
                LinkMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LinkMac");
            }
            try
            {
                DebugActive = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DebugActive");
            }
        }
    }
}
