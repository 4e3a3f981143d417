using System;
using System.ComponentModel;
using System.IO;
using System.Linq;

using OltCommunicationLib;

using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1 {
    #region GetIgmpFrameCopyMode_Response
    /// <summary>
    /// The field descriptors are typed on GetIgmpFrameCopyModeResponseBase, so the same descriptors
    /// apply to every type derived from that base.
    /// </summary>
    internal class GetIgmpFrameCopyMode_Response_PerOltFieldDescriptor : FieldDescriptor<OltIgmpFwdConPerOlt, GetIgmpFrameCopyModeResponseBase> {
        public GetIgmpFrameCopyMode_Response_PerOltFieldDescriptor()
            : base("PerOlt", "Per OLT", "Global capture options") {
        }

        public override OltIgmpFwdConPerOlt GetValue(GetIgmpFrameCopyModeResponseBase parent) {
            return parent.PerOlt;
        }
        public override void SetValue(GetIgmpFrameCopyModeResponseBase parent, OltIgmpFwdConPerOlt value) {
            parent.PerOlt = value;
        }
    }

    /// <summary>
    /// Read-only field, because the count is derived from VlanConfig. The single byte limits the
    /// list to 255 entries on the wire.
    /// </summary>
    internal class GetIgmpFrameCopyMode_Response_VlanConfigCountFieldDescriptor : FieldDescriptor<Byte, GetIgmpFrameCopyModeResponseBase> {
        public GetIgmpFrameCopyMode_Response_VlanConfigCountFieldDescriptor()
            : base("VlanConfigCount", "Vlan Config Count", "Number of elements in Vlan Config") {
        }

        public override Byte GetValue(GetIgmpFrameCopyModeResponseBase parent) {
            return parent.VlanConfigCount;
        }

        public override bool CanSetValue { get { return false; } }
    }

    internal class GetIgmpFrameCopyMode_Response_VlanConfigFieldDescriptor : FieldDescriptor<BoundedList<OltIgmpOneVlanFrameCopy>, GetIgmpFrameCopyModeResponseBase> {
        public GetIgmpFrameCopyMode_Response_VlanConfigFieldDescriptor()
            : base("VlanConfig", "Vlan Config", "Per-VLAN capture information") {
        }

        public override IListFieldInfo GetListInfo() {
            // The count descriptor acts as the length field for the VLAN list. The list bounds are
            // left unset.
            return new ListFieldInfo<OltIgmpOneVlanFrameCopy>(null, null, new GetIgmpFrameCopyMode_Response_VlanConfigCountFieldDescriptor());
        }

        public override BoundedList<OltIgmpOneVlanFrameCopy> GetValue(GetIgmpFrameCopyModeResponseBase parent) {
            return parent.VlanConfig;
        }
        public override void SetValue(GetIgmpFrameCopyModeResponseBase parent, BoundedList<OltIgmpOneVlanFrameCopy> value) {
            parent.VlanConfig = value;
        }
    }

    #endregion // GetIgmpFrameCopyMode_Response
}

namespace Ixnedex.Host.Messages.Version1.Persistent {
    /// <summary>
    /// A utility class for doing Gets and Sets of the IGMP Frame Copy Mode. This class
    /// maintains persistent storage for all of the properties of this message.
    /// </summary>
    public class IgmpFrameCopyModeUtil : PackableNotifyBase, ICloneable, IEquatable<IgmpFrameCopyModeUtil> {
        private OltCommunicationLib.OltCommunication olt;
        private Utilities.MacAddress target;
        private OltIgmpFwdConPerOlt perOlt;
        private BoundedList<OltIgmpOneVlanFrameCopy> vlanConfig;

        /// <summary>
        /// Create a new instance
        /// </summary>
        /// <param name="olt">OLT to communicate with</param>
        public IgmpFrameCopyModeUtil(OltCommunicationLib.OltCommunication olt) {
            ReInitializeOltConnection(olt);

            // Target starts as a new MacAddress and must never become null, because Pack, Equals
            // and Clone dereference it.
            target = new Utilities.MacAddress();
            perOlt = OltIgmpFwdConPerOlt.None;
            vlanConfig = new BoundedList<OltIgmpOneVlanFrameCopy>();
        }

        /// <summary>
        /// Create a new instance
        /// </summary>
        public IgmpFrameCopyModeUtil()
            : this(null) {
        }

        public Utilities.MacAddress Target {
            get {
                return target;
            }
            set {
                // An equal value is ignored, so no change event fires for it.
                if (value == Target) { return; }
                if (value == null) { throw new System.ArgumentNullException(); }
                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        /// <summary>
        /// Per OLT capture settings
        /// </summary>
        public OltIgmpFwdConPerOlt PerOlt {
            get {
                return perOlt;
            }
            set {
                if (value == PerOlt) { return; }
                perOlt = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PerOlt"));
            }
        }

        /// <summary>
        /// Number of elements in Vlan Config
        /// </summary>
        public byte VlanConfigCount {
            get {
                // A list longer than 255 entries would be truncated by this cast, and then the
                // count would disagree with the packed entries.
                return (Byte)VlanConfig.Count;
            }
        }

        /// <summary>
        /// Per-VLAN capture information
        /// </summary>
        public BoundedList<OltIgmpOneVlanFrameCopy> VlanConfig {
            get {
                return vlanConfig;
            }
            set {
                if (value == VlanConfig) { return; }
                if (value == null) { throw new System.ArgumentNullException(); }
                // Any replacement list must keep the current entry bounds.
                if ((value.MinimumEntries != vlanConfig.MinimumEntries) || (value.MaximumEntries != vlanConfig.MaximumEntries)) { throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                vlanConfig = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VlanConfig"));
            }
        }

        /// <summary>
        /// Changes the OltComm instance being used by this utility class.
        /// </summary>
        /// <param name="olt">The new OltComm instance to use.</param>
        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt) {
            this.olt = olt;
        }

        /// <summary>
        /// Gets the current values from the device and update this utility class
        /// to match.
        /// </summary>
        public void Get() {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Gets the current values from the device and update this utility class
        /// to match. If the send fails, no exception will be raised.
        /// </summary>
        /// <returns>The results of the send</returns>
        public GetIgmpFrameCopyModeRequest.SendResult TryGet() {
            var request = new GetIgmpFrameCopyModeRequest();
            // The current Target is sent with the request. It is then overwritten by the Target in
            // the reply.
            request.Target = Target;
            var result = request.TrySend(olt);
            if (result.IsSuccess) {
                Target = result.Response.Target;
                PerOlt = result.Response.PerOlt;
                // The response's list is adopted by reference, and its bounds must match this
                // list's bounds or the setter throws.
                VlanConfig = result.Response.VlanConfig;
            }
            return result;
        }

        /// <summary>
        /// Sets the device to the values in this utility class.
        /// </summary>
        public void Set() {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sets the device to the values in this utility class.
        /// If the send fails, no exception will be raised.
        /// </summary>
        /// <returns>The results of the send</returns>
        public SetIgmpFrameCopyModeRequest.SendResult TrySet() {
            var request = new SetIgmpFrameCopyModeRequest();
            request.Target = Target;
            request.PerOlt = PerOlt;
            // The list is handed to the request by reference, not copied.
            request.VlanConfig = VlanConfig;
            var result = request.TrySend(olt);
            if (result.IsSuccess) {
                // Only Target is taken back from the set reply. PerOlt and VlanConfig keep the
                // values that were sent.
                Target = result.Response.Target;
            }
            return result;
        }

        public IgmpFrameCopyModeUtil Clone() {
            IgmpFrameCopyModeUtil retval = new IgmpFrameCopyModeUtil(olt);

            // Target and VlanConfig are cloned so the copy is independent. PerOlt is a value and
            // is copied directly.
            retval.Target = Target.Clone();
            retval.PerOlt = PerOlt;
            retval.VlanConfig = VlanConfig.Clone();

            return retval;
        }

        object ICloneable.Clone() {
            return Clone();
        }

        /// <param name="other">Object to check against for equality.</param>
        public bool Equals(IgmpFrameCopyModeUtil other) {
            if (other == null)
                return false;

            return
                Target.Equals(other.Target) &&

                PerOlt.Equals(other.PerOlt) &&

                VlanConfig.EntriesEqual(other.VlanConfig);
        }

        /// <summary>
        /// The wire order is Target, a PerOlt byte, a count byte, then each VLAN entry. Unpack
        /// reads the fields in exactly this order.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            // Target
            Target.Pack(writer);

            // PerOlt
            writer.Write((Byte)PerOlt);

            // VlanConfigCount
            writer.Write(VlanConfigCount);

            // VlanConfig
            for (int i = 0; i < VlanConfig.Count; i++) {
                VlanConfig[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader) {
            // Target
            try {
                Target.Unpack(reader);
            } catch (Exception ex) {
                throw new MessageUnpackException("Target");
            }

            // PerOlt
            try {
                // The byte is cast without a range check, so unknown values pass through as
                // undefined enum values.
                PerOlt = (OltIgmpFwdConPerOlt)reader.ReadByte();
            } catch (Exception ex) {
                throw new MessageUnpackException("PerOlt");
            }

            // VlanConfigCount
            Byte vlanConfigCount = 0;
            try {
                vlanConfigCount = reader.ReadByte();
            } catch (Exception ex) {
                throw new MessageUnpackException("VlanConfigCount");
            }

            // VlanConfig
            try {
                // The list is cleared first, so unpacking into a reused instance does not append
                // to the old entries.
                VlanConfig.Clear();
                while (VlanConfig.Count < vlanConfigCount) {
                    var tempVlanConfig = new OltIgmpOneVlanFrameCopy();
                    tempVlanConfig.Unpack(reader);
                    VlanConfig.Add(tempVlanConfig);
                }
            } catch (MessageUnpackException ex) {
                throw new MessageUnpackException("VlanConfig", ex.FailurePath);
            }
        }
    }
}
