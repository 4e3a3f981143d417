/*
 * Describes the LinkMac and Info fields of the ONU information messages for the framework, and
 * provides GetOnuInformationUtil, a stateful helper that keeps a LinkMac and Info pair. TryGet
 * sends a request for the current LinkMac over the stored OltCommunication and, on success, copies
 * the response's LinkMac and Info back into the helper. Get does the same and then throws any
 * error exceptions. The helper packs LinkMac followed by Info and unpacks them in that order.
 */
using System;
using System.IO;
using System.ComponentModel;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip
{
    internal class GetOnuInformation_IDField_LinkMacFieldDescriptor : FieldDescriptor<MacAddress, GetOnuInformationRequest, GetOnuInformationResponse>
    {
        public GetOnuInformation_IDField_LinkMacFieldDescriptor() : base("LinkMac", "Link MAC", "ONU to gather information about")
        {
        }
        public override MacAddress GetValue(GetOnuInformationRequest parent)
        {
            return parent.LinkMac;
        }
        public override void SetValue(GetOnuInformationRequest parent, MacAddress value)
        {
            parent.LinkMac = value;
        }
        public override MacAddress GetValue(GetOnuInformationResponse parent)
        {
            return parent.LinkMac;
        }
        public override void SetValue(GetOnuInformationResponse parent, MacAddress value)
        {
            parent.LinkMac = value;
        }
    }
    /// <summary>
    /// Info exists only on the response, so this descriptor has a single parent type.
    /// </summary>
    internal class GetOnuInformation_Response_InfoFieldDescriptor : FieldDescriptor<LinkInformationBase, GetOnuInformationResponse>
    {
        public GetOnuInformation_Response_InfoFieldDescriptor() : base("Info", "Info", "ONU/link information")
        {
        }
        public override LinkInformationBase GetValue(GetOnuInformationResponse parent)
        {
            return parent.Info;
        }
        public override void SetValue(GetOnuInformationResponse parent, LinkInformationBase value)
        {
            parent.Info = value;
        }
    }
}
namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Equality, cloning and packing cover LinkMac and Info only; clones share the olt connection,
    /// but Equals ignores it and it is never serialized.
    /// </summary>
    public class GetOnuInformationUtil : PackableNotifyBase, ICloneable, IEquatable<GetOnuInformationUtil>
    {
        OltCommunication olt;
        MacAddress linkMac;
        LinkInformationBase info;
        public GetOnuInformationUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            this.linkMac = new MacAddress();
            this.info = new LinkInformationBase();
        }
        /// <summary>
        /// Leaves olt null until ReInitializeOltConnection supplies a connection; TryGet passes
        /// whatever olt holds to the request.
        /// </summary>
        public GetOnuInformationUtil() : this(null) { }
        public Utilities.MacAddress LinkMac
        {
            get { return this.linkMac; }
            set
            {
                if (value == this.LinkMac) { return; }
                // Null is rejected, but only after the equality check against the current value.
                if (value == null) { throw new ArgumentNullException(); }
                this.linkMac = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
            }
        }
        public LinkInformationBase Info
        {
            get { return this.info; }
            set
            {
                // This is a reference comparison, so assigning an equal but distinct object still
                // replaces the field and raises PropertyChanged.
                if (ReferenceEquals(value, this.Info)) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                this.info = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Info"));
            }
        }
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }
        public GetOnuInformationRequest.SendResult TryGet()
        {
            GetOnuInformationRequest request = new GetOnuInformationRequest();
            request.LinkMac = this.LinkMac;
            GetOnuInformationRequest.SendResult result = request.TrySend(this.olt);
            // State is copied only on success; on failure the helper keeps its previous LinkMac
            // and Info, and Get's ThrowErrorExceptions runs only after this point.
            if (result.IsSuccess)
            {
                this.LinkMac = result.Response.LinkMac;
                this.Info = result.Response.Info;
            }
            return result;
        }
        public GetOnuInformationUtil Clone()
        {
            // The clone shares the connection but gets cloned LinkMac and Info objects.
            GetOnuInformationUtil clone = new GetOnuInformationUtil(this.olt);
            clone.LinkMac = this.LinkMac.Clone();
            clone.Info = this.Info.Clone();
            return clone;
        }
        object ICloneable.Clone() { return this.Clone(); }
        public bool Equals(GetOnuInformationUtil other)
        {
            if (ReferenceEquals(other, null)) { return false; }
            return this.LinkMac.Equals(other.LinkMac) && this.Info.Equals(other.Info) ;
        }
        #region IPackable Members
        public override void Pack(BinaryWriter writer)
        {
            this.LinkMac.Pack(writer);
            this.Info.Pack(writer);
        }
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // LinkMac and Info are unpacked into the existing objects, in the same order that
                // Pack writes them.
                this.LinkMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LinkMac");
            }
            try
            {
                this.Info.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Info", e.FailurePath);
            }
        }
        #endregion
    }
}
