/*
  This file is auto generated, do not modify.
  
version: 1.0.0.r
*/

using OltCommunicationLib;
using System;
using System.Collections.Generic;
using System.IO;
/// disable unused reader warning, usually wrong on enums
#pragma warning disable 168
using Utilities;
using Categories = Ixnedex.Host.Messages.Categories;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Asks whether one link is enabled, blocked and registered, as message ID 395. The request
    /// carries the link's MAC. Send hands it with an empty response to OltCommunication, and
    /// SendResult throws if a successful reply names a different MAC. The response adds three flags
    /// after the MAC, one byte each. The descriptor publishes names, the LinkState category and
    /// four field accessors that read and write these values on a message passed as Object. Only
    /// the Target accessor accepts a request; the three flag accessors accept only a response.
    /// </summary>
    public sealed class GetLinkStateRequest : PackableBase, IMessageRequest, IEquatable<GetLinkStateRequest>
    {
        /// <summary>
        /// Never null: the constructor creates an empty MacAddress and the setter rejects null.
        /// </summary>
        private MacAddress target;

        public GetLinkStateRequest()
        {
            target = new MacAddress();
        }

        /// <summary>
        /// Runs the parameterless constructor first, then stores the argument through the setter,
        /// so null throws ArgumentNullException.
        /// </summary>
        public GetLinkStateRequest(MacAddress target)
            : this()
        {
            Target = target;
        }

        public MacAddress Target
        {
            get { return target; }
            set 
            {
                if (value == null)
                    throw new ArgumentNullException();
                
                target = value; 
            }
        }

        /// <summary>
        /// The response and the descriptor return the same value, 395.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 395; }
        }

        /// <summary>
        /// Sends this request with a new empty response object and wraps the outcome so the MAC
        /// check in SendResult runs.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetLinkStateResponse()));
        }

        /// <summary>
        /// Same as above with a TimeSpan timeout; the overload below takes milliseconds.
        /// </summary>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetLinkStateResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetLinkStateResponse(), timeoutMs));
        }
        
        /// <summary>
        /// Throws IDFieldMismatchException when a successful reply carries a MAC other than the one
        /// sent. A failed send skips the check.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only Target is compared; the three flags are not checked.
                if (IsSuccess && !Request.Target.Equals(Response.Target))
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
            }

            /// <summary>
            /// Casts hide the base properties with this message's types.
            /// </summary>
            public new GetLinkStateRequest Request { get { return (GetLinkStateRequest)base.Request; } }
            public new GetLinkStateResponse Response { get { return (GetLinkStateResponse)base.Response; } }
        }

        /// <summary>
        /// A null argument gives false; otherwise only the MAC decides.
        /// </summary>
        public bool Equals(GetLinkStateRequest other)
        {
            if (other == null)
                return false;
            
            return Target.Equals(other.Target);
        }

        /// <summary>
        /// The MAC is the entire request payload.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
        }

        /// <summary>
        /// Unpacks into the MacAddress already held instead of replacing it.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            Target.Unpack(reader);
        }
        
        /// <summary>
        /// A fixed 6 for the MAC, so the request is always 6 bytes.
        /// </summary>
        public Int32 GetByteLength()
        {
            Int32 ret = 0;
                ret += 6;
                
            return ret;
        }

        /// <summary>
        /// The MAC is cloned, so editing the copy leaves this request unchanged.
        /// </summary>
        public new GetLinkStateRequest Clone()
        {
            var ret = new GetLinkStateRequest();
                ret.Target = Target.Clone();
                
            return ret;
        }
        
        Object ICloneable.Clone()
        {
            return Clone();
        }
    }
    
    public sealed class GetLinkStateResponse : PackableBase, IMessageResponse, IEquatable<GetLinkStateResponse>
    {
        private MacAddress target;
        /// <summary>
        /// All three flags start as false, which is what new Boolean() produces.
        /// </summary>
        private Boolean enabled;
        private Boolean blocked;
        private Boolean registered;

        public GetLinkStateResponse()
        {
            target = new MacAddress();
            enabled = new Boolean();
            blocked = new Boolean();
            registered = new Boolean();
        }

        /// <summary>
        /// Rejects null, so Pack and Equals can use the MAC without checks.
        /// </summary>
        public MacAddress Target
        {
            get { return target; }
            set 
            {
                if (value == null)
                    throw new ArgumentNullException();
                
                target = value; 
            }
        }

        /// <summary>
        /// The flags have no validation; any Boolean is stored as given.
        /// </summary>
        public Boolean Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        public Boolean Blocked
        {
            get { return blocked; }
            set { blocked = value; }
        }

        public Boolean Registered
        {
            get { return registered; }
            set { registered = value; }
        }

        UInt16 IMessagePart.MessageID
        {
            get { return 395; }
        }

        /// <summary>
        /// A null argument gives false; otherwise the MAC and all three flags must match.
        /// </summary>
        public bool Equals(GetLinkStateResponse other)
        {
            if (other == null)
                return false;
            
            return Target.Equals(other.Target) && Enabled.Equals(other.Enabled) && Blocked.Equals(other.Blocked) && Registered.Equals(other.Registered);
        }

        /// <summary>
        /// BinaryWriter.Write(Boolean) emits one byte per flag after the MAC, in the order enabled,
        /// blocked, registered; Unpack reads in the same order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
            writer.Write(Enabled);
            writer.Write(Blocked);
            writer.Write(Registered);
        }

        public override void Unpack(BinaryReader reader)
        {
            Target.Unpack(reader);
            // ReadBoolean consumes one byte and treats any nonzero byte as true; a stream that
            // ends early throws EndOfStreamException.
            Enabled = reader.ReadBoolean();
            Blocked = reader.ReadBoolean();
            Registered = reader.ReadBoolean();
        }
        
        /// <summary>
        /// Worked total: 6 for the MAC plus 1 for each of the three flags gives 9.
        /// </summary>
        public Int32 GetByteLength()
        {
            Int32 ret = 0;
                ret += 6;
                ret++; // enabled
                ret++; // blocked
                ret++; // registered
                
            return ret;
        }

        /// <summary>
        /// The MAC is cloned. The flags are value types, so assigning them copies them.
        /// </summary>
        public new GetLinkStateResponse Clone()
        {
            var ret = new GetLinkStateResponse();
                ret.Target = Target.Clone();
                ret.Enabled = Enabled;
                ret.Blocked = Blocked;
                ret.Registered = Registered;
                
            return ret;
        }
        
        Object ICloneable.Clone()
        {
            return Clone();
        }
    }

    /// <summary>
    /// Metadata for message 395: types, names, the LinkState category and field accessors. No
    /// converters are supplied, so both converter properties yield empty sequences.
    /// </summary>
    internal sealed class GetLinkStateDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof(GetLinkStateRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(GetLinkStateResponse); }
        }

        public override UInt16 MessageID
        {
            get { return 395; }
        }

        public override String ShortName
        {
            get { return "GetLinkState"; }
        }

        public override String LongName
        {
            get { return "Get Link State"; }
        }

        public override String Description
        {
            get { return "Get Link State"; }
        }

        public override ICategory Category
        {
            get { return Categories.LinkState; }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { yield break; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { yield break; }
        }

        /// <summary>
        /// Target first, then the three flags, matching the order in which the response packs them.
        /// Each call creates new accessor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new TargetIDFieldDescriptor() as IFieldDescriptor;
            yield return new EnabledResponseFieldDescriptor() as IFieldDescriptor;
            yield return new BlockedResponseFieldDescriptor() as IFieldDescriptor;
            yield return new RegisteredResponseFieldDescriptor() as IFieldDescriptor;
         }

        /// <summary>
        /// Target alone identifies the link; it is the same field SendResult compares.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            yield return new TargetIDFieldDescriptor() as IFieldDescriptor;
        }

        /// <summary>
        /// The request carries nothing but the MAC.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new TargetIDFieldDescriptor() as IFieldDescriptor;
        }

        /// <summary>
        /// Same four accessors as GetAllFields, because the response holds every field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new TargetIDFieldDescriptor() as IFieldDescriptor;
            yield return new EnabledResponseFieldDescriptor() as IFieldDescriptor;
            yield return new BlockedResponseFieldDescriptor() as IFieldDescriptor;
            yield return new RegisteredResponseFieldDescriptor() as IFieldDescriptor;
        }

        /// <summary>
        /// Accessor for the MAC, usable on both the request and the response.
        /// </summary>
        private class TargetIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override String ShortName
            {
                get { return "Target"; }
            }

            public override String LongName
            {
                get { return "Target"; }
            }

            public override String Description
            {
                get { return "OLT link to manage"; }
            }

            /// <summary>
            /// A null parent throws ArgumentNullException. The request type is tested first, then
            /// the response type; anything else throws ArgumentException. The repeated parent !=
            /// null tests are always true at that point.
            /// </summary>
            public override MacAddress GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                
                if (parent != null && typeof(GetLinkStateRequest).IsAssignableFrom(parent.GetType()))
                    return ((GetLinkStateRequest)parent).Target;
                
                if (parent != null && typeof(GetLinkStateResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetLinkStateResponse)parent).Target;
                
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// A null value reaches the Target setter, which throws ArgumentNullException.
            /// </summary>
            public override void SetValue(Object parent, MacAddress value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                
                if (parent != null && typeof(GetLinkStateRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetLinkStateRequest)parent).Target = value;
                    return;
                }
                
                if (parent != null && typeof(GetLinkStateResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetLinkStateResponse)parent).Target = value;
                    return;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }

        /// <summary>
        /// Accessor for the Enabled flag, usable only on a response.
        /// </summary>
        private class EnabledResponseFieldDescriptor : FieldDescriptor<Boolean>
        {
            public override String ShortName
            {
                get { return "Enabled"; }
            }

            public override String LongName
            {
                get { return "Enabled"; }
            }

            public override String Description
            {
                get { return "Is the link enabled?"; }
            }

            /// <summary>
            /// A GetLinkStateRequest is rejected here with ArgumentException, because only the
            /// response has this flag.
            /// </summary>
            public override Boolean GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                
                if (parent != null && typeof(GetLinkStateResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetLinkStateResponse)parent).Enabled;
                
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// A Boolean can't be null, so only the parent is checked before storing.
            /// </summary>
            public override void SetValue(Object parent, Boolean value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                
                if (parent != null && typeof(GetLinkStateResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetLinkStateResponse)parent).Enabled = value;
                    return;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }

        /// <summary>
        /// Accessor for the Blocked flag; it accepts only a GetLinkStateResponse.
        /// </summary>
        private class BlockedResponseFieldDescriptor : FieldDescriptor<Boolean>
        {
            public override String ShortName
            {
                get { return "Blocked"; }
            }

            public override String LongName
            {
                get { return "Blocked"; }
            }

            public override String Description
            {
                get { return "Is the link blocked?"; }
            }

            /// <summary>
            /// Any parent other than a response, including a request, throws ArgumentException.
            /// </summary>
            public override Boolean GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                
                if (parent != null && typeof(GetLinkStateResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetLinkStateResponse)parent).Blocked;
                
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Stores the value on a response; every other parent type throws.
            /// </summary>
            public override void SetValue(Object parent, Boolean value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                
                if (parent != null && typeof(GetLinkStateResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetLinkStateResponse)parent).Blocked = value;
                    return;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }

        /// <summary>
        /// Accessor for the Registered flag; it accepts only a GetLinkStateResponse.
        /// </summary>
        private class RegisteredResponseFieldDescriptor : FieldDescriptor<Boolean>
        {
            public override String ShortName
            {
                get { return "Registered"; }
            }

            public override String LongName
            {
                get { return "Registered"; }
            }

            public override String Description
            {
                get { return "Is the link registered?"; }
            }

            /// <summary>
            /// A null parent throws ArgumentNullException; any type other than the response throws
            /// ArgumentException.
            /// </summary>
            public override Boolean GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                
                if (parent != null && typeof(GetLinkStateResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetLinkStateResponse)parent).Registered;
                
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Stores the value on a response; every other parent type throws ArgumentException.
            /// </summary>
            public override void SetValue(Object parent, Boolean value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                
                if (parent != null && typeof(GetLinkStateResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetLinkStateResponse)parent).Registered = value;
                    return;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }

    }
}
