/*
 * Holds a port, a VLAN and a list of IGMP group states, and fills them from an OLT by sending a
 * GetIgmpGroupStatusPerVlanExtension2Request. TryGet copies Port and Vlan into a new request and
 * sends it over the stored connection; on success it replaces all three properties with the
 * response's values. Get does the same and then raises the result's errors. Pack and Unpack use a
 * one-byte port, then the VLAN tag, then group entries until the stream ends. The setters raise
 * PropertyChanged only when the value changes.
 */
namespace Ixnedex.Host.Messages.Version1.Persistent
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using OltCommunicationLib;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Version1.Structures;
    using Utilities;

    ///<summary>Request IGMP group status information for a particular port and VLAN</summary>
    public class GetIgmpGroupStatusPerVlanExtension2Util : PackableNotifyBase, ICloneable, IEquatable<GetIgmpGroupStatusPerVlanExtension2Util>
    {
        /// <summary>
        /// Connection used by TryGet. It is null when the parameterless constructor is used, until
        /// ReInitializeOltConnection sets it.
        /// </summary>
        OltCommunication olt;

        #region Private fields

        TaggedLabel port;
        VlanTag vlan;
        BoundedList<OltIgmpGroupFifoState> groups;
        #endregion Private fields

        #region Constructors and Destructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public GetIgmpGroupStatusPerVlanExtension2Util(OltCommunication olt)
        {
            #region Default Constructor
            ReInitializeOltConnection(olt);

            // Vlan and Groups start as new objects, so Pack, Unpack and Equals can call into them
            // right away.
            this.port = TaggedLabel.Empty;
            this.vlan = new VlanTag();
            // The bounds of this initial list become the bounds that every later Groups value must
            // match, because the setter compares against the current list.
            this.groups = new BoundedList<OltIgmpGroupFifoState>();
            #endregion // Default Constructor
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public GetIgmpGroupStatusPerVlanExtension2Util()
            : this(null)
        {
        }
        

        #endregion // Constructors and Destructor

        #region Public Properties

        /// <summary>
        /// The port for which to list IGMP groups.
        /// </summary>
        public TaggedLabel Port
        {
            get
            {
                #region Get
                return this.port;
                #endregion // Get
            }
            set
            {
                #region Set
                // Port has no null check, unlike Vlan and Groups.
                if (value == this.Port)
                {
                    return;
                }

                this.port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
                #endregion // Set
            }
        }

        /// <summary>
        /// The VLAN for which to list IGMP groups.
        /// </summary>
        public VlanTag Vlan
        {
            get
            {
                #region Get
                return this.vlan;
                #endregion // Get
            }
            set
            {
                #region Set
                if (value == this.Vlan)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.vlan = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Vlan"));
                #endregion // Set
            }
        }

        /// <summary>
        /// List of IGMP groups for the specified port and VLAN.
        /// </summary>
        public BoundedList<OltIgmpGroupFifoState> Groups
        {
            get
            {
                #region Get
                return this.groups;
                #endregion // Get
            }
            set
            {
                #region Set
                if (value == this.Groups)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // A replacement list must have the same MinimumEntries and MaximumEntries as the
                // current one. For example, if the current bounds are 0 and 16, a list with a
                // maximum of 32 throws ArgumentException and Groups is left unchanged.
                if (value.MinimumEntries != groups.MinimumEntries ||
                    value.MaximumEntries != groups.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.groups = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Groups"));
                #endregion // Set
            }
        }

        #endregion Public Properties

        /// <summary>Re-initialize the OLT connection</summary>
       
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            // Only later TryGet calls use the new connection; clones made earlier keep the one
            // they copied.
            this.olt = olt;
        }
        
        /// <summary>Performs an olt action on the OLT, throwing an exception if the response does not return a success</summary>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>Performs an olt action on the OLT, returning a result containing request, response, and Success</summary>
        public GetIgmpGroupStatusPerVlanExtension2Request.SendResult TryGet()
        {
            // A new request is built on each call, and only Port and Vlan are copied into it from
            // this object.
            GetIgmpGroupStatusPerVlanExtension2Request request = new GetIgmpGroupStatusPerVlanExtension2Request();
            request.Port = this.Port;
            request.Vlan = this.Vlan;

            GetIgmpGroupStatusPerVlanExtension2Request.SendResult sendMessageResponse = request.TrySend(this.olt);

            // On failure, Port, Vlan and Groups keep their values. On success, the response's
            // Groups list is assigned as is, so its bounds must equal the current list's bounds or
            // the setter throws.
            if (sendMessageResponse.IsSuccess)
            {
                
                this.Port = sendMessageResponse.Response.Port;
                this.Vlan = sendMessageResponse.Response.Vlan;
                this.Groups = sendMessageResponse.Response.Groups;
                
            }

            // The result is returned whether or not the send succeeded; Get calls
            // ThrowErrorExceptions on it.
            return sendMessageResponse;
        }
        
        #region ICloneable Members

        /// <summary>
        /// Returns a copy of the query objecct
        /// </summary>
        public GetIgmpGroupStatusPerVlanExtension2Util Clone()
        {
            #region Copy Constructor
            // The clone shares this object's connection. Port is assigned directly, while Vlan and
            // Groups are cloned. The cloned list goes through the Groups setter, so its bounds
            // must equal those of the clone's new default list.
            GetIgmpGroupStatusPerVlanExtension2Util clone = new GetIgmpGroupStatusPerVlanExtension2Util(this.olt);
            clone.Port = this.Port;
            clone.Vlan = this.Vlan.Clone();
            clone.Groups = this.Groups.Clone();

            return clone;
            #endregion // Copy Constructor
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion // ICloneable Members

        #region IEquatable<GetIgmpGroupStatusPerVlanExtension2>

        /// <summary>
        /// Determines whether this query is equal to another one.
        /// </summary>
        /// <param name="other">The query to compare to this.</param>
        public bool Equals(GetIgmpGroupStatusPerVlanExtension2Util other)
        {
            #region Equals Implementation
            if (other == null) { return false; }

            // Groups are compared entry by entry with EntriesEqual, not by reference. The
            // connection plays no part in equality.
            return Port.Equals(other.Port) &&
                   Vlan.Equals(other.Vlan) &&
                   Groups.EntriesEqual(other.Groups);

            #endregion // Equals Implementation

        }

        #endregion // IEquatable<GetIgmpGroupStatusPerVlanExtension2>

        #region Pack/Unpack

        /// <summary>
        /// Packs this object into the provided BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter into which to pack this object.</param>
        public override void Pack(BinaryWriter writer)
        {
            #region Pack Implementation

            // Port is written as a single byte. Groups is written with no count in front of it, so
            // a reader can find the end of the list only at the end of the stream.
            writer.Write((Byte)Port); //Port
            Vlan.Pack(writer); //VlanTag

            for (int i = 0; i < Groups.Count; i++)
            {
                Groups[i].Pack(writer);
            }

            #endregion // Pack Implementation
        }

        /// <summary>
        /// Unpacks this object from the provided BinaryReader.
        /// </summary>
        /// <param name="reader">The BinaryReader from which to unpack this object.</param>
        public override void Unpack(BinaryReader reader)
        {
            #region Unpack Implementation

            // Each field that fails to read is reported as a MessageUnpackException naming that
            // field.
            try
            {
                // Assigning through the property raises PropertyChanged when the unpacked port
                // differs from the current one.
                this.Port = (TaggedLabel)reader.ReadByte(); //Port
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Port");
            }
            try
            {
                // The VLAN is read into the existing VlanTag object, so any reference obtained
                // earlier from Vlan sees the new values.
                Vlan.Unpack(reader); //VlanTag
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Vlan");
            }
            #region Unpack System.Collections.ICollection Groups

            try
            {
                // The list is cleared first, and entries are then read until Position reaches
                // Length. Groups must therefore be last in the stream, and the stream must support
                // Position and Length. If the stream ends right after the VLAN tag, Groups stays
                // empty.
                Groups.Clear();

                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    OltIgmpGroupFifoState value = new OltIgmpGroupFifoState();
                    value.Unpack(reader);
                    Groups.Add(value);
                }
            }
            catch (MessageUnpackException mue)
            {
                // Only a MessageUnpackException is rethrown here, with the inner failure path kept
                // under "Groups". Any other exception from reading or from Add passes through
                // unchanged.
                throw new MessageUnpackException("Groups", mue.FailurePath);
            }

            #endregion // Unpack System.Collections.ICollection Groups

            #endregion // Unpack Implementation
        }

        #endregion // Pack/Unpack
    }
}
