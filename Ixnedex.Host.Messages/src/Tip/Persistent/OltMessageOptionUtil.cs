namespace Ixnedex.Host.Messages.Tip.Persistent {
    using System;
    using System.ComponentModel;
    using System.IO;
    using OltCommunicationLib;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;

    /// <summary>
    /// Provides quick access to getting and setting management for OLT_Message_Option.
    /// </summary>
    [MergedPersistentAttribute("ixnedexclihostv2\\generated\\frameworkmessages\\tip\\shared-services.h", "managementmessageoption", "getall", "getall", "set")]
    public class OltMessageOptionUtil : PackableNotifyBase, ICloneable, IEquatable<OltMessageOptionUtil> {
        
        /// <summary>
        /// This may be null when built through the parameterless constructor. Get and Set then pass
        /// null to TrySend, so call ReInitializeOltConnection before using them.
        /// </summary>
        private OltCommunication olt;
        /// <summary>
        /// Never null after construction. The setter rejects null, and the minimum and maximum
        /// bounds stay those of the list built in the constructor.
        /// </summary>
        private BoundedList<OltMessageOption> messageOptionGroup;
        
        /// <summary>
        /// Initializes a new instance of the OltMessageOptionUtil class.
        /// </summary>
        /// <param name="olt">The OLT instance to use.</param>
        public OltMessageOptionUtil(OltCommunication olt) {
            // The connection is stored before the list is built. The setter is bypassed here
            // because it compares against the existing list's bounds, and there is no list yet.
            this.ReInitializeOltConnection(olt);
            this.messageOptionGroup = new BoundedList<OltMessageOption>();
        }
        
        /// <summary>
        /// Initializes a new instance of the OltMessageOptionUtil class.
        /// </summary>
        public OltMessageOptionUtil() :
                this(null) {
        }

        /// <summary>
        /// Gets the NumberOfEntries field of the data structure.
        /// </summary>
        public ushort NumberOfEntries {
            // The count is derived, not stored. Packing writes this value as the leading ushort,
            // so the wire count always equals the list length.
            get {
                return (ushort)this.MessageOptionGroup.Count;
            }
        }
        
        /// <summary>
        /// Gets or sets the MessageOptionGroup field of the data structure.
        /// </summary>
        public BoundedList<OltMessageOption> MessageOptionGroup {
            get {
                return this.messageOptionGroup;
            }

            set {
                // Assigning the same instance does nothing and raises no change notification. This
                // also keeps Unpack-style reuse of the same list quiet.
                if ((object)value == (object)this.MessageOptionGroup) {
                    return;
                }

                if ((object)value == null) {
                    throw new ArgumentNullException();
                }

                // Bounds must match exactly, so a list with different limits, for example a
                // different maximum, is rejected rather than silently changing the allowed size.
                if ((value.MinimumEntries != this.messageOptionGroup.MinimumEntries) || (value.MaximumEntries != this.messageOptionGroup.MaximumEntries)) {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.messageOptionGroup = value;
                // Listeners are told only after the new list is stored, so they read the new
                // value.
                this.OnPropertyChanged(new PropertyChangedEventArgs("MessageOptionGroup"));
            }
        }
        
        /// <summary>
        /// Sets the OLT connection to allow access through a new connection.
        /// </summary>
        /// <param name="olt">
        /// The new OLT connection.
        /// </param>
        public void ReInitializeOltConnection(OltCommunication olt) {
            this.olt = olt;
        }
        
        
        /// <summary>
        /// Gets the properties for an OLT_Message_Option based on the current connection.
        /// </summary>
        /// <exception cref="MessageMismatchException">
        /// Thrown if the response is not a accepted by the framework.
        /// </exception>
        /// <exception cref="MessageUnpackException">
        /// Thrown if there is a problem the response from OLT.
        /// </exception>
        /// <exception cref="CommunicationErrorException">
        /// Thrown if there is a problem communicating with the OLT.
        /// </exception>
        public void Get() {
            // Failures surface as exceptions here. Use TryGet to inspect the result instead.
            this.TryGet().ThrowErrorExceptions();
        }
        
        /// <summary>
        /// Tries to get the properties for an OLT_Message_Option based on the current connection.
        /// </summary>
        /// <returns>
        /// The result of the Get.
        /// </returns>
        public GetOltMessageOptionRequest.SendResult TryGet() {
            GetOltMessageOptionRequest request = new GetOltMessageOptionRequest();
            GetOltMessageOptionRequest.SendResult result = request.TrySend(this.olt);
            // Local state is replaced only on success, so a failed read leaves the previous
            // options untouched. The response list must carry the same bounds, or the setter
            // throws.
            if (result.IsSuccess) {
                this.MessageOptionGroup = result.Response.MessageOptionGroup;
            }

            return result;
        }
        
        
        /// <summary>
        /// Sets the properties for an OLT_Message_Option based on the current connection.
        /// </summary>
        /// <exception cref="MessageMismatchException">
        /// Thrown if the response is not a accepted by the framework.
        /// </exception>
        /// <exception cref="MessageUnpackException">
        /// Thrown if there is a problem the response from OLT.
        /// </exception>
        /// <exception cref="CommunicationErrorException">
        /// Thrown if there is a problem communicating with the OLT.
        /// </exception>
        public void Set() {
            this.TrySet().ThrowErrorExceptions();
        }
        
        /// <summary>
        /// Tries to set the properties for an OLT_Message_Option based on the current connection.
        /// </summary>
        /// <returns>
        /// The result of the Set.
        /// </returns>
        public SetOltMessageOptionRequest.SendResult TrySet() {
            SetOltMessageOptionRequest request = new SetOltMessageOptionRequest();
            // The request shares this list instance rather than a copy, so changing the list
            // before sending changes what is sent.
            request.MessageOptionGroup = this.MessageOptionGroup;
            SetOltMessageOptionRequest.SendResult result = request.TrySend(this.olt);
            return result;
        }
        
        /// <summary>
        /// Clones this OltMessageOptionUtil.
        /// </summary>
        /// <returns>
        /// The cloned OltMessageOptionUtil.
        /// </returns>
        public OltMessageOptionUtil Clone() {
            // The clone shares the connection but gets its own copy of the list, so editing one
            // does not affect the other.
            OltMessageOptionUtil clone = new OltMessageOptionUtil(this.olt);
            clone.MessageOptionGroup = this.MessageOptionGroup.Clone();
            return clone;
        }

        /// <summary>
        /// Clones this OltMessageOptionUtil.
        /// </summary>
        /// <returns>
        /// The cloned OltMessageOptionUtil.
        /// </returns>
        object ICloneable.Clone() {
            return this.Clone();
        }



        /// <summary>
        /// Determines if this is equivalent to the other OltMessageOptionUtil.
        /// </summary>
        /// <param name="other">The other OltMessageOptionUtil to compare with.</param>
        /// <returns>True if this is equivalent to other, otherwise false.</returns>
        public bool Equals(OltMessageOptionUtil other) {
            // Equality looks only at the list entries. The connection is ignored, so utilities on
            // different OLTs with the same options compare equal.
            if ((object)other == null) {
                return false;
            }

            return this.MessageOptionGroup.EntriesEqual(other.MessageOptionGroup);
        }

        /// <summary>
        /// Packs this part to the writer.
        /// </summary>
        /// <param name="writer">Binary writer to use.</param>
        public override void Pack(BinaryWriter writer) {
            // Wire layout is a ushort count followed by each entry, in list order.
            writer.Write(this.NumberOfEntries);
            for (int index = 0; index < this.MessageOptionGroup.Count; index++) {
                this.MessageOptionGroup[index].Pack(writer);
            }
        }
        
        /// <summary>
        /// Unpacks this part from the reader.
        /// </summary>
        /// <param name="reader">Binary reader to use.</param>
        public override void Unpack(BinaryReader reader) {
            // Reading the count is wrapped separately so the failure path names NumberOfEntries
            // rather than the list.
            ushort numberOfEntries = 0;
            try {
                numberOfEntries = reader.ReadUInt16();
            }
            catch (Exception) {
                throw new MessageUnpackException("NumberOfEntries");
            }

            try {
                // The list is cleared first, so entries from an earlier unpack never remain. If an
                // entry fails partway, the list keeps only the entries read so far.
                this.MessageOptionGroup.Clear();
                // A count of zero leaves an empty list. Whether Add accepts more than the maximum
                // entries depends on BoundedList.
                while (this.MessageOptionGroup.Count < numberOfEntries) {
                    OltMessageOption nextItem = new OltMessageOption();
                    nextItem.Unpack(reader);
                    this.MessageOptionGroup.Add(nextItem);
                }
            }
            catch (MessageUnpackException e) {
                // The inner failure path is kept and prefixed with the list name, so the failing
                // nested field can still be located.
                throw new MessageUnpackException("MessageOptionGroup", e.FailurePath);
            }
        }
    }
}
