/*
 * Defines three request/response message pairs and the types that describe and drive them:
 * deleting a multicast SLA keyed by a queue label, deleting a link cross connect, and clearing
 * allowed links. Each request packs and unpacks its fields with Pack/Unpack and reports a numeric
 * message ID that its response shares. Each request sends itself through an OltCommunication and
 * wraps the reply in a nested SendResult, which casts both sides to their concrete types and,
 * where the message has an ID field, throws if the reply's ID differs from the request's.
 * Descriptor classes register each type pair with its ID, display names, category, converters and
 * field accessors. DeleteMulticastSlaForSharedVlanUtil keeps a connection and a Target between
 * calls so a delete can be issued from stored state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using MI = System.Reflection.MethodInfo;

using Utilities;
using OltCommunicationLib;

using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.Messages.Version1.Patterns;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.PacketConverters;
using Ixnedex.Host.Messages.Version1.Persistent;

namespace Ixnedex.Host.Messages.Version1
{
    #region Message Classes
    /// <summary>
    /// Request carrying a single OltQueueLabel, Target, which is both its only payload and its ID
    /// field; the response carries the same field and must echo it back.
    /// </summary>
    public class DeleteMulticastSlaForSharedVlanRequest : PackableNotifyBase, IMessageRequest, IEquatable<DeleteMulticastSlaForSharedVlanRequest>
    {
        #region Data Members

        /// <summary>
        /// Never null after construction: the constructor fills it and the Target setter rejects
        /// null.
        /// </summary>
        OltQueueLabel _target;
        
        #endregion
        #region Constructors

        public DeleteMulticastSlaForSharedVlanRequest() : 
                base() 
        {
            _target = new OltQueueLabel();
        }

        /// <summary>
        /// Runs the parameterless constructor first, so a default label exists before the setter
        /// runs; passing null throws ArgumentNullException from the setter.
        /// </summary>
        public DeleteMulticastSlaForSharedVlanRequest(
                OltQueueLabel @target) : 
                this() 
        {
            Target = @target;
        }
        #endregion
        #region Property Methods
    
        public OltQueueLabel Target
        {
            get { return _target; }
            set 
            { 
                // Returning early when the value matches the current one avoids raising
                // PropertyChanged for a no-op assignment; the null check comes after, so null is
                // rejected whenever it does not compare equal to the current value.
                if (value == Target) { return; }
                if (value == null) {
                throw new ArgumentNullException();
                }

                _target = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(@"Target"));
            }
        }
    

        #endregion
    #region Property Methods
    
        /// <summary>
        /// Explicit interface implementation, so the ID is reachable only through IMessagePart; the
        /// response and the descriptor use the same value 122, and all three must stay in step.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 122; }
        }
    

        #endregion

        #region IMessageRequest Methods

        /// <summary>
        /// Hands olt.Send this request together with a fresh response object of the matching type
        /// and wraps the outcome in SendResult, whose constructor can still throw
        /// IDFieldMismatchException even on this Try path.
        /// </summary>
        public SendResult TrySend(OltCommunication olt) {

            return new SendResult(
                olt.Send(this, new DeleteMulticastSlaForSharedVlanResponse()));
        }

        /// <summary>
        /// Same as TrySend, then calls ThrowErrorExceptions so a failed exchange surfaces as an
        /// exception rather than a result the caller must inspect.
        /// </summary>
        public SendResult Send(OltCommunication olt) {
            
            SendResult retVal = TrySend(olt);
            retVal.ThrowErrorExceptions();
            return retVal;
        }

        /// <summary>
        /// Timeout given as a TimeSpan; otherwise identical to the untimed overload.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout) {

            return new SendResult(
                olt.Send(this, 
                    new DeleteMulticastSlaForSharedVlanResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout) {

            SendResult retVal = TrySend(olt, timeout);
            retVal.ThrowErrorExceptions();
            return retVal;
        }

        /// <summary>
        /// Timeout given in milliseconds; the Send overload below pairs with it the same way as for
        /// the other two forms.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs) {

            return new SendResult(
                olt.Send(this, 
                    new DeleteMulticastSlaForSharedVlanResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs) {

            SendResult retVal = TrySend(olt, timeoutMs);
            retVal.ThrowErrorExceptions();
            return retVal;
        }

        #endregion
        #region Send Result Class

        /// <summary>
        /// Narrows the generic SendMessageResponse so callers get Request and Response already
        /// typed for this message.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result) { 
                
                // Only checked on success, since a failed exchange may have no meaningful
                // response; a reply that does not carry the Target it was asked to delete makes
                // the constructor throw, so no SendResult is returned.
                if (IsSuccess && !Request.Target.Equals(Response.Target)) { 
                    throw new IDFieldMismatchException(
                        @"ID field mismatch! " + 
                        @"Target value was " + Request.Target + ", is now " + 
                                Response.Target);
                }
            }
        
            /// <summary>
            /// The new modifier hides the base property; the cast assumes base.Request is the
            /// object that the TrySend overloads passed to olt.Send, as does the Response cast
            /// below.
            /// </summary>
            public new DeleteMulticastSlaForSharedVlanRequest Request 
            {
                get { return (DeleteMulticastSlaForSharedVlanRequest)(base.Request); }
            }
        
            public new DeleteMulticastSlaForSharedVlanResponse Response 
            {
                get { return (DeleteMulticastSlaForSharedVlanResponse)(base.Response); }
            }
        }

        #endregion
        #region Packing & Unpacking Methods

        /// <summary>
        /// Writes only Target, so the wire layout of this message is exactly the layout of an
        /// OltQueueLabel.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            
            Target.Pack(writer);
        }
        
        /// <summary>
        /// Reads into the existing Target object in place rather than going through the setter, so
        /// no PropertyChanged event is raised for unpacked data.
        /// </summary>
        public override void Unpack(BinaryReader reader) {

            try {
                Target.Unpack(reader);
            }
            catch (MessageUnpackException e) {
                // Rethrows with the field name "Target" plus the inner FailurePath so the error
                // names the field that failed to parse.
                throw new MessageUnpackException(@"Target", e.FailurePath);
            }
        }

        /// <summary>
        /// Returns a fixed count rather than asking Target for its size, so it has to be kept in
        /// step by hand with how an OltQueueLabel packs.
        /// </summary>
        public virtual int GetByteLength() {
            int retVal = 0;

            retVal += 10;

            return retVal;
        }

        #endregion
        #region Clone Methods

        /// <summary>
        /// Deep copy: Target is cloned, so editing the copy's label leaves this request untouched.
        /// </summary>
        public DeleteMulticastSlaForSharedVlanRequest Clone() {
        
            DeleteMulticastSlaForSharedVlanRequest retVal = new DeleteMulticastSlaForSharedVlanRequest();

            retVal.Target = Target.Clone();
        
            return retVal;
        }
    
        object ICloneable.Clone() {
        
            return Clone();
        }
        #endregion
        #region Equality Methods

        /// <summary>
        /// Two requests are equal when their Targets are equal; a null argument gives false.
        /// </summary>
        public bool Equals(DeleteMulticastSlaForSharedVlanRequest other)
        {
            if (other == null) { return false; }
            
    
            if (!Target.Equals(other.Target)) { return false; }
    
            return true;
        }

        #endregion
    }
    
    /// <summary>
    /// Reply to the multicast SLA delete; it mirrors the request's single Target field, which
    /// SendResult compares with the request's.
    /// </summary>
    public class DeleteMulticastSlaForSharedVlanResponse : PackableNotifyBase, IMessageResponse, IEquatable<DeleteMulticastSlaForSharedVlanResponse>
    {
        #region Data Members

        OltQueueLabel _target;
        
        #endregion
        #region Constructors

        public DeleteMulticastSlaForSharedVlanResponse() : 
                base() 
        {
            _target = new OltQueueLabel();
        }
        #endregion
        #region Property Methods
    
        public OltQueueLabel Target
        {
            get { return _target; }
            set 
            { 
                // Same guard as on the request: an equal value is ignored without an event and
                // null is rejected, so Target is never null.
                if (value == Target) { return; }
                if (value == null) {
                throw new ArgumentNullException();
                }

                _target = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(@"Target"));
            }
        }
    

        #endregion
    #region Property Methods
    
        /// <summary>
        /// Must match the request's ID 122 and the descriptor's.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 122; }
        }
    

        #endregion

        #region Equality Methods

        public bool Equals(DeleteMulticastSlaForSharedVlanResponse other)
        {
            if (other == null) { return false; }
            
    
            if (!Target.Equals(other.Target)) { return false; }
    
            return true;
        }

        #endregion
        #region Packing & Unpacking Methods

        /// <summary>
        /// Packs and unpacks exactly the same layout as the request, Target alone.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            
            Target.Pack(writer);
        }
        
        public override void Unpack(BinaryReader reader) {

            try {
                Target.Unpack(reader);
            }
            catch (MessageUnpackException e) {
                throw new MessageUnpackException(@"Target", e.FailurePath);
            }
        }

        /// <summary>
        /// Same fixed size as the request, since both carry only Target.
        /// </summary>
        public virtual int GetByteLength() {
            int retVal = 0;

            retVal += 10;

            return retVal;
        }

        #endregion
        #region Clone Methods

        /// <summary>
        /// Builds a new response and gives it a cloned Target, so the copy shares no label object
        /// with this one.
        /// </summary>
        public DeleteMulticastSlaForSharedVlanResponse Clone() {
        
            DeleteMulticastSlaForSharedVlanResponse retVal = new DeleteMulticastSlaForSharedVlanResponse();

            retVal.Target = Target.Clone();
        
            return retVal;
        }
    
        object ICloneable.Clone() {
        
            return Clone();
        }
        #endregion
    }
    #endregion // Message classes
    #region Descriptor Class

    /// <summary>
    /// Registers the request and response types under message ID 122 with display names and the
    /// SlaControl category; it supplies no converters and a single field descriptor.
    /// </summary>
    internal class DeleteMulticastSlaForSharedVlanDescriptor : MessageDescriptor
    {
        public DeleteMulticastSlaForSharedVlanDescriptor() : 
                base(typeof(DeleteMulticastSlaForSharedVlanRequest), 
                     typeof(DeleteMulticastSlaForSharedVlanResponse), 
                     122, 
                     @"DeleteMulticastSlaForSharedVlan", 
                     @"Delete Multicast SLA (for Shared VLAN)", 
                     @"Delete multicast SLA provisioning", 
                     Categories.SlaControl) { }

        /// <summary>
        /// Empty arrays: no other message can be produced from this request or its response.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters {

            get {
                IMessageConverter[] converters = 
                    {
                        
                    };
                return converters;
            }
        }

        public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters {

            get {
                IMessageConverter[] converters = 
                    {
                        
                    };
                return converters;
            }
        }

        /// <summary>
        /// Target appears in the all, ID, request and response lists, since it is the only field
        /// and travels in both directions.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
        {
            IFieldDescriptor[] retVal = {
                            new DeleteMulticastSlaForSharedVlan_IDField_TargetFieldDescriptor(), 
                            };
            return retVal;
        }
        
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
        {
            IFieldDescriptor[] retVal = {
                                new DeleteMulticastSlaForSharedVlan_IDField_TargetFieldDescriptor(), 
                                };
            return retVal;
        }
        
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            IFieldDescriptor[] retVal = {
                                new DeleteMulticastSlaForSharedVlan_IDField_TargetFieldDescriptor(), 
                                };
            return retVal;
        }
        
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            IFieldDescriptor[] retVal = {
                                new DeleteMulticastSlaForSharedVlan_IDField_TargetFieldDescriptor(), 
                                };
            return retVal;
        }
    }
    #endregion
    #region Field Descriptors

    #region DeleteMulticastSlaForSharedVlan _IDField_Target

    /// <summary>
    /// Gives generic code typed get and set access to Target on either the request or the response;
    /// setting through it goes through the Target setter, so null still throws.
    /// </summary>
    internal class DeleteMulticastSlaForSharedVlan_IDField_TargetFieldDescriptor : 
            FieldDescriptor<OltQueueLabel, 
            DeleteMulticastSlaForSharedVlanRequest, 
            DeleteMulticastSlaForSharedVlanResponse>
    {
        public DeleteMulticastSlaForSharedVlan_IDField_TargetFieldDescriptor () : 
                base(@"Target", @"Target", @"Logical link to manage") 
        {}
        
        public override OltQueueLabel GetValue(DeleteMulticastSlaForSharedVlanRequest parent)
        {
            return parent.Target;
        }
        
        public override void SetValue(DeleteMulticastSlaForSharedVlanRequest parent, OltQueueLabel value)
        {
            parent.Target = value;
        }

        public override OltQueueLabel GetValue(DeleteMulticastSlaForSharedVlanResponse parent)
        {
            return parent.Target;
        }
        
        public override void SetValue(DeleteMulticastSlaForSharedVlanResponse parent, OltQueueLabel value)
        {
            parent.Target = value;
        }
    }
    #endregion


    #endregion // Field Descriptors
}
namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Keeps a Target and a connection between calls so a delete can be issued from stored state;
    /// packing, cloning and comparison look at Target alone.
    /// </summary>
    public class DeleteMulticastSlaForSharedVlanUtil : 
            PackableNotifyBase, 
            ICloneable, 
            IEquatable<DeleteMulticastSlaForSharedVlanUtil>
    {
        /// <summary>
        /// Connection that TryDelete sends through; it may be null until ReInitializeOltConnection
        /// supplies one, and it is never packed or compared.
        /// </summary>
        private OltCommunication olt;

        OltQueueLabel _target;

        /// <summary>
        /// Stores the connection before creating the default label; a null connection is accepted
        /// here.
        /// </summary>
        public DeleteMulticastSlaForSharedVlanUtil(OltCommunication olt) {
            ReInitializeOltConnection(olt);
            
            _target = new OltQueueLabel();
        }
        
        /// <summary>
        /// Leaves the connection null, so ReInitializeOltConnection must be called before Delete or
        /// TryDelete.
        /// </summary>
        public DeleteMulticastSlaForSharedVlanUtil() : 
                this(null) { }
        
        public OltQueueLabel Target
        {
            get { return _target; }
            set 
            { 
                if (value == Target) { return; }
                if (value == null) {
                throw new ArgumentNullException();
                }

                _target = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(@"Target"));
            }
        }
    
        
        /// <summary>
        /// Replaces the stored connection; later deletes and clones use the new one.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt) {
            this.olt = olt;
        }

        /// <summary>
        /// Throws on any failed exchange through ThrowErrorExceptions; an ID mismatch already
        /// throws inside TryDelete.
        /// </summary>
        public void Delete()
        {
            TryDelete().ThrowErrorExceptions();
        }

        public DeleteMulticastSlaForSharedVlanRequest.SendResult TryDelete()
        {
            DeleteMulticastSlaForSharedVlanRequest request = new DeleteMulticastSlaForSharedVlanRequest();
            // Hands over the same label object, not a copy, so the request and this utility share
            // it while the send runs.
            request.Target = Target;
            DeleteMulticastSlaForSharedVlanRequest.SendResult result = request.TrySend(olt);
            
            // Target is updated only on success; on failure the stored label stays as it was and
            // the caller reads the error from the returned result.
            if (result.IsSuccess)
            {
                // The SendResult constructor has already checked that this value equals the
                // request's, so the stored label does not change in Equals terms; whether
                // PropertyChanged fires depends on the setter's == check against the current
                // object.
                Target = result.Response.Target;
            }
            
            return result;
        }

        #region Clone
        
        public DeleteMulticastSlaForSharedVlanUtil Clone() {
        
            // The clone shares the same connection object but gets its own copy of Target.
            DeleteMulticastSlaForSharedVlanUtil retVal = new DeleteMulticastSlaForSharedVlanUtil(olt);
            retVal.Target = Target.Clone();
            return retVal;
        }
        
        object ICloneable.Clone() {
        
            return Clone();
        }
        #endregion // Clone
        #region Equals

        /// <summary>
        /// Compares Target only; two utilities bound to different connections are equal if their
        /// labels are.
        /// </summary>
        public bool Equals(DeleteMulticastSlaForSharedVlanUtil other)
        {
            if (other == null) { return false; }
            
    
            if (!Target.Equals(other.Target)) { return false;}
    
            return true;
        }
        #endregion // Equals
        #region Packing & Unpacking

        /// <summary>
        /// Writes only Target, so a packed utility has the same layout as the delete request and
        /// carries no connection.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {

            Target.Pack(writer);
            
        }

        /// <summary>
        /// Same wrapping as the message classes: the failure is tagged with "Target" plus the inner
        /// path.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {

            try {
                Target.Unpack(reader);
            } catch (MessageUnpackException e) {
                throw new MessageUnpackException(@"Target", e.FailurePath);
            }
            
        }
        #endregion // Packing & Unpacking

    }
}

namespace Ixnedex.Host.Messages.Version1
{
    #region Message Classes
    /// <summary>
    /// Takes its fields, packing and equality from AddLinkCrossConnectRequestBase (TargetLink,
    /// CrossConnected, HasCrossConnected); its own parts are the message ID, the send methods and
    /// the conversions.
    /// </summary>
    public class DeleteLinkCrossConnectRequest : AddLinkCrossConnectRequestBase, IMessageRequest, IEquatable<DeleteLinkCrossConnectRequest>
    {
        #region Constructors

        public DeleteLinkCrossConnectRequest() : 
                base() 
        {}

        /// <summary>
        /// Sets both links through the base properties after the base constructor has run.
        /// </summary>
        public DeleteLinkCrossConnectRequest(LogLink @targetLink, LogLink @crossConnected) : 
                this() 
        {
            TargetLink = @targetLink;
            CrossConnected = @crossConnected;
        }
        #endregion
    #region Property Methods
    
        /// <summary>
        /// Shared with the response and the descriptor; all three use 29.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 29; }
        }
    

        #endregion

        #region IMessageRequest Methods

        /// <summary>
        /// Same send pattern as the other requests: a fresh DeleteLinkCrossConnectResponse is
        /// paired with this request and the outcome wrapped in SendResult, which checks TargetLink.
        /// </summary>
        public SendResult TrySend(OltCommunication olt) {

            return new SendResult(
                olt.Send(this, new DeleteLinkCrossConnectResponse()));
        }

        public SendResult Send(OltCommunication olt) {
            
            SendResult retVal = TrySend(olt);
            retVal.ThrowErrorExceptions();
            return retVal;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout) {

            return new SendResult(
                olt.Send(this, 
                    new DeleteLinkCrossConnectResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout) {

            SendResult retVal = TrySend(olt, timeout);
            retVal.ThrowErrorExceptions();
            return retVal;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs) {

            return new SendResult(
                olt.Send(this, 
                    new DeleteLinkCrossConnectResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs) {

            SendResult retVal = TrySend(olt, timeoutMs);
            retVal.ThrowErrorExceptions();
            return retVal;
        }

        #endregion
        #region Send Result Class

        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result) { 
                
                // TargetLink is the ID field here; CrossConnected is not compared, so a reply that
                // differs only there still counts as matching.
                if (IsSuccess && !Request.TargetLink.Equals(Response.TargetLink)) { 
                    throw new IDFieldMismatchException(
                        @"ID field mismatch! " + 
                        @"TargetLink value was " + Request.TargetLink + ", is now " + 
                                Response.TargetLink);
                }
            }
        
            public new DeleteLinkCrossConnectRequest Request 
            {
                get { return (DeleteLinkCrossConnectRequest)(base.Request); }
            }
        
            public new DeleteLinkCrossConnectResponse Response 
            {
                get { return (DeleteLinkCrossConnectResponse)(base.Response); }
            }
        }

        #endregion
        #region Packing & Unpacking Methods

        /// <summary>
        /// Delegates entirely to the base class, so the wire layout is that of the base request
        /// type.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);
        }
        
        public override void Unpack(BinaryReader reader) {

            base.Unpack(reader);
        }

        /// <summary>
        /// Adds nothing to the base length, since this class packs no fields of its own.
        /// </summary>
        public override int GetByteLength() {
            int retVal = base.GetByteLength();

            return retVal;
        }

        #endregion
        #region Clone Methods

        /// <summary>
        /// Copies the HasCrossConnected flag alongside the two cloned links.
        /// </summary>
        public DeleteLinkCrossConnectRequest Clone() {
        
            DeleteLinkCrossConnectRequest retVal = new DeleteLinkCrossConnectRequest();

            retVal.TargetLink = TargetLink.Clone();
            retVal.CrossConnected = CrossConnected.Clone();
            retVal.HasCrossConnected = HasCrossConnected;

            return retVal;
        }
    
        object ICloneable.Clone() {
        
            return Clone();
        }

        /// <summary>
        /// Builds an Add request with clones of both links, so the result shares no link objects
        /// with this request.
        /// </summary>
        public AddLinkCrossConnectRequest ToAddRequest() {
            AddLinkCrossConnectRequest retVal = new AddLinkCrossConnectRequest();
            retVal.TargetLink = TargetLink.Clone();
            retVal.CrossConnected = CrossConnected.Clone();
            return retVal;
        }
        /// <summary>
        /// Produces the Get response carrying the same pair of links, cloned, for the descriptor's
        /// request converters.
        /// </summary>
        public GetLinkCrossConnectResponse ToGetResponse() {
            GetLinkCrossConnectResponse retVal = new GetLinkCrossConnectResponse();
            retVal.TargetLink = TargetLink.Clone();
            retVal.CrossConnected = CrossConnected.Clone();
            return retVal;
        }
        #endregion
        #region Equality Methods

        /// <summary>
        /// Null gives false; otherwise the outcome is whatever the base class comparison decides.
        /// </summary>
        public bool Equals(DeleteLinkCrossConnectRequest other)
        {
            if (other == null) { return false; }
            
            if (!base.Equals(other)) { return false; }
            return true;
        }

        #endregion
    }
    
    /// <summary>
    /// Reply to the cross-connect delete; its fields come from AddLinkCrossConnectResponseBase, and
    /// only TargetLink is copied or converted here.
    /// </summary>
    public class DeleteLinkCrossConnectResponse : AddLinkCrossConnectResponseBase, IMessageResponse, IEquatable<DeleteLinkCrossConnectResponse>
    {
        #region Constructors

        public DeleteLinkCrossConnectResponse() : 
                base() 
        {}
        #endregion
    #region Property Methods
    
        ushort IMessagePart.MessageID
        {
            get { return 29; }
        }
    

        #endregion

        #region Equality Methods

        /// <summary>
        /// Delegates to the base class comparison after the null check.
        /// </summary>
        public bool Equals(DeleteLinkCrossConnectResponse other)
        {
            if (other == null) { return false; }
            
            return base.Equals(other);
        }

        #endregion
        #region Packing & Unpacking Methods

        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);
        }
        
        public override void Unpack(BinaryReader reader) {

            base.Unpack(reader);
        }

        public override int GetByteLength() {
            int retVal = base.GetByteLength();

            return retVal;
        }

        #endregion
        #region Clone Methods

        /// <summary>
        /// Clones only TargetLink, the one field this type copies.
        /// </summary>
        public DeleteLinkCrossConnectResponse Clone() {
        
            DeleteLinkCrossConnectResponse retVal = new DeleteLinkCrossConnectResponse();

            retVal.TargetLink = TargetLink.Clone();

            return retVal;
        }
    
        object ICloneable.Clone() {
        
            return Clone();
        }

        /// <summary>
        /// Converts the reply into an Add response carrying a cloned TargetLink.
        /// </summary>
        public AddLinkCrossConnectResponse ToAddResponse() {
            AddLinkCrossConnectResponse retVal = new AddLinkCrossConnectResponse();
            retVal.TargetLink = TargetLink.Clone();
            return retVal;
        }
        /// <summary>
        /// Turns the reply into a Get request for the same TargetLink, cloned.
        /// </summary>
        public GetLinkCrossConnectRequest ToGetRequest() {
            GetLinkCrossConnectRequest retVal = new GetLinkCrossConnectRequest();
            retVal.TargetLink = TargetLink.Clone();
            return retVal;
        }
        #endregion
    }
    #endregion // Message classes
    #region Descriptor Class

    /// <summary>
    /// Registers the pair under ID 29 in the Classification category and exposes conversions to the
    /// Add and Get messages; its field descriptors are the Add message's, matching the shared base
    /// classes.
    /// </summary>
    internal class DeleteLinkCrossConnectDescriptor : MessageDescriptor
    {
        public DeleteLinkCrossConnectDescriptor() : 
                base(typeof(DeleteLinkCrossConnectRequest), 
                     typeof(DeleteLinkCrossConnectResponse), 
                     29, 
                     @"DeleteLinkCrossConnect", 
                     @"Delete Link Cross Connect", 
                     @"Add delete cross connect", 
                     Categories.Classification) { }

        public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters {

            get {
                // Each converter names the target message, gives a number for it and wraps one of
                // the private static methods below; the array is rebuilt on every read.
                IMessageConverter[] converters = 
                    {
                        
                            new MessageConverter<DeleteLinkCrossConnectRequest, AddLinkCrossConnectRequest>(
                                @"Add Link Cross Connect Request", 
                                28, 
                                ToAddRequest),
                            
                            new MessageConverter<DeleteLinkCrossConnectRequest, GetLinkCrossConnectResponse>(
                                @"Get Link Cross Connect Response", 
                                63, 
                                ToGetResponse),
                            
                    };
                return converters;
            }
        }

        /// <summary>
        /// Mirrors the request side: a delete reply can become an Add response or a Get request.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters {

            get {
                IMessageConverter[] converters = 
                    {
                        
                            new MessageConverter<DeleteLinkCrossConnectResponse, AddLinkCrossConnectResponse>(
                                @"Add Link Cross Connect Response", 
                                28, 
                                ToAddResponse),
                            
                            new MessageConverter<DeleteLinkCrossConnectResponse, GetLinkCrossConnectRequest>(
                                @"Get Link Cross Connect Request", 
                                63, 
                                ToGetRequest),
                            
                    };
                return converters;
            }
        }
        /// <summary>
        /// Static adapters that the converters take as delegates; each calls the matching instance
        /// method on the source message.
        /// </summary>
        private static AddLinkCrossConnectRequest ToAddRequest(
                DeleteLinkCrossConnectRequest source) {
            return source.ToAddRequest();
        }
        private static GetLinkCrossConnectResponse ToGetResponse(
                DeleteLinkCrossConnectRequest source) {
            return source.ToGetResponse();
        }
        private static AddLinkCrossConnectResponse ToAddResponse(
                DeleteLinkCrossConnectResponse source) {
            return source.ToAddResponse();
        }
        private static GetLinkCrossConnectRequest ToGetRequest(
                DeleteLinkCrossConnectResponse source) {
            return source.ToGetRequest();
        }

        /// <summary>
        /// TargetLink appears in every list; CrossConnected appears only among all fields and
        /// request fields, since only the request side lists it.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
        {
            IFieldDescriptor[] retVal = {
                            new AddLinkCrossConnect_IDField_TargetLinkFieldDescriptor(), 
                            new AddLinkCrossConnect_Request_CrossConnectedFieldDescriptor(), 
                            };
            return retVal;
        }
        
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
        {
            IFieldDescriptor[] retVal = {
                                new AddLinkCrossConnect_IDField_TargetLinkFieldDescriptor(), 
                                };
            return retVal;
        }
        
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            IFieldDescriptor[] retVal = {
                                new AddLinkCrossConnect_IDField_TargetLinkFieldDescriptor(), 
                                new AddLinkCrossConnect_Request_CrossConnectedFieldDescriptor(), 
                                };
            return retVal;
        }
        
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            IFieldDescriptor[] retVal = {
                                new AddLinkCrossConnect_IDField_TargetLinkFieldDescriptor(), 
                                };
            return retVal;
        }
    }
    #endregion

    /// <summary>
    /// Request with no fields: it packs to zero bytes, and any two non-null instances are equal.
    /// </summary>
    public class TelbezoOltClearAllowedLinksRequest : PackableNotifyBase, IMessageRequest, IEquatable<TelbezoOltClearAllowedLinksRequest>
    {
        #region Constructors

        public TelbezoOltClearAllowedLinksRequest() : 
        base() 
        {
            
        }

        #endregion
        #region Property Methods
    
        /// <summary>
        /// Shared with the response; both use 294.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 294; }
        }
    

        #endregion

        #region IMessageRequest Methods

        /// <summary>
        /// Same send pattern as the other requests, pairing this request with a new
        /// TelbezoOltClearAllowedLinksResponse.
        /// </summary>
        public SendResult TrySend(OltCommunication olt) {

            return new SendResult(
            olt.Send(this, new TelbezoOltClearAllowedLinksResponse()));
        }

        public SendResult Send(OltCommunication olt) {
            
            SendResult retVal = TrySend(olt);
            retVal.ThrowErrorExceptions();
            return retVal;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout) {

            return new SendResult(
            olt.Send(this, 
            new TelbezoOltClearAllowedLinksResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout) {

            SendResult retVal = TrySend(olt, timeout);
            retVal.ThrowErrorExceptions();
            return retVal;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs) {

            return new SendResult(
            olt.Send(this, 
            new TelbezoOltClearAllowedLinksResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs) {

            SendResult retVal = TrySend(olt, timeoutMs);
            retVal.ThrowErrorExceptions();
            return retVal;
        }

        #endregion
        #region Send Result Class

        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// No ID check, since neither side has a field to compare.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result) { }
        
            public new TelbezoOltClearAllowedLinksRequest Request 
            {
                get { return (TelbezoOltClearAllowedLinksRequest)(base.Request); }
            }
        
            public new TelbezoOltClearAllowedLinksResponse Response 
            {
                get { return (TelbezoOltClearAllowedLinksResponse)(base.Response); }
            }
        }

        #endregion
        #region Packing & Unpacking Methods

        /// <summary>
        /// Both Pack and Unpack are empty, so nothing is written to or read from the stream,
        /// matching the zero from GetByteLength.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
        }
        
        public override void Unpack(BinaryReader reader) {
        }

        public virtual int GetByteLength() {
            int retVal = 0;
            return retVal;
        }

        #endregion
        #region Clone Methods

        /// <summary>
        /// A fresh instance is a full copy because there is no state to carry over.
        /// </summary>
        public TelbezoOltClearAllowedLinksRequest Clone() {
        
            TelbezoOltClearAllowedLinksRequest retVal = new TelbezoOltClearAllowedLinksRequest();
            
            return retVal;
        }
    
        object ICloneable.Clone() {
        
            return Clone();
        }
        #endregion
        #region Equality Methods

        /// <summary>
        /// Returns true for any non-null argument, since there are no fields to compare.
        /// </summary>
        public bool Equals(TelbezoOltClearAllowedLinksRequest other)
        {
            if (other == null) { return false; }
            return true;
        }

        #endregion
    }
    
    /// <summary>
    /// Empty reply to the clear request: like the request, it packs nothing and any two non-null
    /// instances are equal.
    /// </summary>
    public class TelbezoOltClearAllowedLinksResponse : PackableNotifyBase, IMessageResponse, IEquatable<TelbezoOltClearAllowedLinksResponse>
    {
        #region Constructors

        public TelbezoOltClearAllowedLinksResponse() : 
        base() 
        {
        }
        #endregion
    #region Property Methods
    
        ushort IMessagePart.MessageID
        {
            get { return 294; }
        }
    

        #endregion

        #region Equality Methods

        /// <summary>
        /// Any non-null response equals any other, since there is no state.
        /// </summary>
        public bool Equals(TelbezoOltClearAllowedLinksResponse other)
        {
            if (other == null) { return false; }
            
            return true;
        }

        #endregion
        #region Packing & Unpacking Methods

        /// <summary>
        /// Empty Pack and Unpack keep the reply at zero bytes, matching GetByteLength.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
        }
        
        public override void Unpack(BinaryReader reader) {
        }

        public virtual int GetByteLength() {
            int retVal = 0;
            return retVal;
        }

        #endregion
        #region Clone Methods

        /// <summary>
        /// Returns a new empty instance; there is nothing to copy.
        /// </summary>
        public TelbezoOltClearAllowedLinksResponse Clone() {
        
            TelbezoOltClearAllowedLinksResponse retVal = new TelbezoOltClearAllowedLinksResponse();

            return retVal;
        }

        object ICloneable.Clone() {

            return Clone();
        }

        #endregion
    }
}
