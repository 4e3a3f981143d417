using System;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Get IPv4 route
    /// </summary>
    public class L3StaticIPUtil : MessageFramework.PackableNotifyBase, ICloneable, IEquatable<L3StaticIPUtil>
    {
        /// <summary>
        /// The connection may be null when built with the parameterless constructor; Set and Delete
        /// then pass null to the request send, so call ReInitializeOltConnection first.
        /// </summary>
        private OltCommunication olt;
        private Utilities.MacAddress target;
        private Utilities.IpAddress ip;
        private ushort vid;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="olt">The olt communications object</param>
        public L3StaticIPUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);

            // Fields start as fresh empty values rather than null, so Pack, Equals and Clone can
            // dereference them without checks.
            this.target = new Utilities.MacAddress();
            this.ip = new Utilities.IpAddress();
            this.vid = 0;
        }

        /// <summary>
        /// Simple constructor, does not set OLT connection
        /// </summary>
        public L3StaticIPUtil() : this(null)
        {
        }

        /// <summary>
        /// Destination MAC address field
        /// </summary>
        public Utilities.MacAddress Target
        {
            get
            {
                return this.target;
            }
            set
            {
                // Assigning an equal value raises no change notification, so listeners only see
                // real changes.
                if (value == this.Target)
                {
                    return;
                }

                // The equality check runs first, so assigning null when the field is already null
                // would return quietly instead of throwing; in practice the field is never null
                // because the constructor fills it.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.target = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Target"));
            }
        }

        /// <summary>
        /// Next hop IPv4 address field
        /// </summary>
        public Utilities.IpAddress Ip
        {
            get
            {
                return this.ip;
            }
            set
            {
                if (value == this.Ip)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.ip = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Ip"));
            }
        }

        /// <summary>
        /// VLAN ID field
        /// </summary>
        public ushort Vid
        {
            get
            {
                return this.vid;
            }
            set
            {
                if (value == this.Vid)
                {
                    return;
                }

                this.vid = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Vid"));
            }
        }

        /// <summary>
        /// Updates the OLT connection for this util object
        /// </summary>
        /// <param name="olt">Olt communications object</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Sets this l3 static route on the OLT
        /// </summary>
        public void Set()
        {
            // Same as TrySet, but turns any failure captured in the result into a thrown
            // exception.
            this.TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sets this l3 static route on the OLT and reports back any error that occurred in sending the request
        /// </summary>
        /// <returns>result of sending the message</returns>
        public SetL3StaticIPRequest.SendResult TrySet()
        {
            var request = new SetL3StaticIPRequest();
            request.Target = this.Target;
            request.Ip = this.Ip;
            request.Vid = this.Vid;
            var result = request.TrySend(this.olt);
            // Only the target is copied back from the reply; Ip and Vid keep the values that were
            // sent.
            if (result.IsSuccess)
            {
                // Assigning through the property raises a change notification only if the reply's
                // target differs from the one sent.
                this.Target = result.Response.Target;
            }

            return result;
        }

        /// <summary>
        /// Deletes this l3 static route on the OLT
        /// </summary>
        public void Delete()
        {
            this.TryDelete().ThrowErrorExceptions();
        }

        /// <summary>
        /// Deletes this l3 static route on the OLT and reports back any error that occurred in sending the request
        /// </summary>
        /// <returns>result of sending the message</returns>
        public DeleteL3StaticIPRequest.SendResult TryDelete()
        {
            var request = new DeleteL3StaticIPRequest();
            request.Target = this.Target;
            request.Ip = this.Ip;
            request.Vid = this.Vid;
            var result = request.TrySend(this.olt);
            if (result.IsSuccess)
            {
                this.Target = result.Response.Target;
            }

            return result;
        }

        /// <summary>
        /// Creates a duplicate structure
        /// </summary>
        /// <returns>A duplicate of this structure</returns>
        public L3StaticIPUtil Clone()
        {
            // The clone shares the same OLT connection object, while the address fields are copied
            // so later edits to one do not alter the other.
            var clone = new L3StaticIPUtil(this.olt);
            clone.Target = this.Target.Clone();
            clone.Ip = this.Ip.Clone();
            clone.Vid = this.Vid;
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Determines if the object passed is equal to this one
        /// </summary>
        /// <param name="other">another object</param>
        /// <returns>true if equal, false if not</returns>
        public bool Equals(L3StaticIPUtil other)
        {
            // The cast to object makes this a reference null test, so any == overload on the type
            // is not used.
            if ((object)other == null)
            {
                return false;
            }

            return ((this.Target.Equals(other.Target)) && (this.Ip.Equals(other.Ip)) && (this.Vid.Equals(other.Vid)));
        }

        /// <summary>
        /// Packs this data structure into a stream of bytes
        /// </summary>
        /// <param name="writer"> Writer to serialize the data into</param> 
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Wire order is target, next hop, then VLAN ID; Unpack reads the fields in exactly
            // this order, so both methods must change together.
            this.Target.Pack(writer);
            this.Ip.Pack(writer);
            // BinaryWriter writes the ushort as two bytes, least significant byte first.
            writer.Write(this.Vid);
        }

        /// <summary>
        /// Unpacks this data structure from a stream of bytes
        /// </summary>
        /// <param name="reader">Reader containing serialized data</param> 
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Each field is read in its own try block so the thrown MessageUnpackException names
            // the field where reading stopped, for example "Ip" when the stream ends after the
            // MAC.
            try
            {
                this.Target.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("Target");
            }

            try
            {
                this.Ip.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("Ip");
            }

            try
            {
                // Assigned through the property, so a changed value raises a change notification
                // while unpacking.
                this.Vid = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("Vid");
            }
        }
    }
}
