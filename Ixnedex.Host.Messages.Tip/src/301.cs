using OltCommunicationLib;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    // GetOltNvsEnabled descriptor
    internal sealed class GetOltNvsEnabledDescriptor : MessageDescriptor
    {
        #region Class types
        // Request type
        public override Type RequestType { get { return typeof(GetOltNvsEnabledRequest); } }

        // Response type
        public override Type ResponseType { get { return typeof(GetOltNvsEnabledResponse); } }
        #endregion

        #region Message metadata

        /// <summary>
        /// Message ID 301 ties this descriptor to the get request and response. The converters
        /// below use 302 to name the matching set message, so these two IDs must stay paired.
        /// </summary>
        public override UInt16 MessageID { get { return 301; } }

        public override String ShortName { get { return "GetOltNvsEnabled"; } }

        public override String LongName { get { return "Get OLT NVS Enabled"; } }

        public override String Description { get { return "Sets whether or not NVS is enabled for the OLT"; } }

        public override ICategory Category { get { return Categories.OltManagement; } }

        #endregion
        
        #region Converter definitions
        // Converters
        public override IEnumerable<IMessageConverter> RequestConverters { get
        {
            // A get request holds nothing to carry over, so converting it to a set response gives
            // an empty set response. This lets a user turn a query into the reply shape of the set
            // operation.
            return new IMessageConverter[]
            {
                new MessageConverter<GetOltNvsEnabledRequest, SetOltNvsEnabledResponse>("To Set OLT NVS Enabled Response", 302,
                    new MessagePartConverter<GetOltNvsEnabledRequest, SetOltNvsEnabledResponse>(ToSetResponse)),
                
            };
        } }

        /// <summary>
        /// A get response already holds the after-next-boot value, so converting it to a set
        /// request lets a user edit that value and send it back as message 302.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters { get
        {
            return new IMessageConverter[]
            {
                new MessageConverter<GetOltNvsEnabledResponse, SetOltNvsEnabledRequest>("To Set OLT NVS Enabled Request", 302,
                    new MessagePartConverter<GetOltNvsEnabledResponse, SetOltNvsEnabledRequest>(ToSetRequest)),
                
            };
        } }


        /// <summary>
        /// Convert a source <see cref="GetOltNvsEnabledRequest"/> to the matching <see cref="SetOltNvsEnabledResponse"/>
        /// </summary>
        /// <param name="source">The source type instance to build from</param>
        /// <returns>A new <see cref="SetOltNvsEnabledResponse"/> built from the source type</returns>
        private static SetOltNvsEnabledResponse ToSetResponse(GetOltNvsEnabledRequest source) { return source.ToSetResponse(); }

        /// <summary>
        /// Convert a source <see cref="GetOltNvsEnabledResponse"/> to the matching <see cref="SetOltNvsEnabledRequest"/>
        /// </summary>
        /// <param name="source">The source type instance to build from</param>
        /// <returns>A new <see cref="SetOltNvsEnabledRequest"/> built from the source type</returns>
        private static SetOltNvsEnabledRequest ToSetRequest(GetOltNvsEnabledResponse source) { return source.ToSetRequest(); }
        #endregion


        /// <summary>
        /// Lists every field that either side of message 301 exposes for display and editing.
        /// Current exists only on the response. AfterNextBoot is shared with the set message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new CurrentResponseFieldDescriptor(),
                new AfterNextBootRequestFieldDescriptor(),
            };
        }


        /// <summary>
        /// This lists the same two fields as GetAllFields in a different order. Changing the order
        /// changes how the response fields are presented.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new AfterNextBootRequestFieldDescriptor(),
                new CurrentResponseFieldDescriptor(),

            };
        }

        /// <summary>
        /// Read-only status as reported by the OLT. Only GetOltNvsEnabledResponse carries it, so
        /// any other parent object is rejected.
        /// </summary>
        private class CurrentResponseFieldDescriptor : FieldDescriptor<bool>
        {
            public override String ShortName { get { return "Current"; } }

            public override String LongName { get { return "Current"; } }

            public override String Description { get { return "Current OLT NVS enabled status"; } }
            /// <summary>
            /// A null parent throws ArgumentNullException. Any type other than
            /// GetOltNvsEnabledResponse throws ArgumentException, so a wrong parent fails loudly
            /// instead of returning false.
            /// </summary>
            public override bool GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent is GetOltNvsEnabledResponse)
                    return ((GetOltNvsEnabledResponse)parent).Current;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Follows the same type rules as GetValue. Writing to a request or to a set message
            /// throws ArgumentException.
            /// </summary>
            public override void SetValue(object parent, bool value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent is GetOltNvsEnabledResponse)
                    ((GetOltNvsEnabledResponse)parent).Current = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// This field accepts two parent types, because the set request and the get response both
        /// carry AfterNextBoot. That lets one descriptor edit the value on either message.
        /// </summary>
        private class AfterNextBootRequestFieldDescriptor : FieldDescriptor<bool>
        {
            public override String ShortName { get { return "AfterNextBoot"; } }

            public override String LongName { get { return "After Next Boot"; } }

            public override String Description { get { return "OLT NVS enabled status after next boot"; } }
            public override bool GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // The type checks run in order. A parent that matches neither type falls through
                // to the exception.
                if (parent is SetOltNvsEnabledRequest)
                    return ((SetOltNvsEnabledRequest)parent).AfterNextBoot;
                else if (parent is GetOltNvsEnabledResponse)
                    return ((GetOltNvsEnabledResponse)parent).AfterNextBoot;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Mirrors GetValue. Both supported parent types are written through their public
            /// property, and anything else throws.
            /// </summary>
            public override void SetValue(object parent, bool value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent is SetOltNvsEnabledRequest)
                    ((SetOltNvsEnabledRequest)parent).AfterNextBoot = value;
                else if (parent is GetOltNvsEnabledResponse)
                    ((GetOltNvsEnabledResponse)parent).AfterNextBoot = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        
    }
    
    
    #region Message Structures
    /// <summary>
    /// Request for message 302. Its only payload is the after-next-boot flag, which is packed as a
    /// single byte.
    /// </summary>
    public sealed class SetOltNvsEnabledRequest : PackableBase, IMessageRequest, IEquatable<SetOltNvsEnabledRequest>
    {
        #region Members
        private Boolean afterNextBoot;
        #endregion
    
        #region Constructors
        public SetOltNvsEnabledRequest()
            : base()
        {
            // By default a new request asks for NVS to be disabled after the next boot, until the
            // flag is set.
            this.afterNextBoot = false;
        }
    
        public SetOltNvsEnabledRequest(Boolean afterNextBoot)
            : this()
        {
            this.AfterNextBoot = afterNextBoot;
        }
        #endregion
    
        #region Properties
        public Boolean AfterNextBoot
        {
            get { return this.afterNextBoot; }
            set
            {
                
                this.afterNextBoot = value;
            }
        }
        #endregion

        #region IMessagePart implementation

        /// <summary>
        /// The ID is implemented explicitly, so it is only visible through IMessagePart. It must
        /// match SetOltNvsEnabledDescriptor.MessageID.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 302; }
        }

        #endregion

        #region Send methods

        /// <summary>
        /// A container for the result of sending a message
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// Create a new <see cref="SendResult"/>
            /// </summary>
            /// <param name="result">The generic result object to build from</param>
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
            }

            /// <summary>
            /// Get the outgoing message that was sent
            /// </summary>
            public SetOltNvsEnabledRequest Request
            {
                // This cast holds because every Send overload passes this request type to the OLT.
                get { return (SetOltNvsEnabledRequest)base.Request; }
            }

            /// <summary>
            /// Get the response to the outgoing message
            /// </summary>
            public SetOltNvsEnabledResponse Response
            {
                // This cast holds because every Send overload passes a fresh
                // SetOltNvsEnabledResponse as the object to fill.
                get { return (SetOltNvsEnabledResponse)base.Response; }
            }
        }


        /// <summary>
        /// Send the request using the default timeout
        /// </summary>
        /// <param name="olt">The OLT to send the request to.</param>
        /// <returns></returns>
        public SendResult Send(OltCommunication olt)
        {
            // A new empty response is created on every send, so results from separate sends never
            // share a response object.
            return new SendResult(olt.Send(this, new SetOltNvsEnabledResponse()));
        }

        /// <summary>
        /// Send the request specifiying a specific <see cref="TimeSpan"/> for
        /// a timeout.
        /// </summary>
        /// <param name="olt">The OLT to send the request to.</param>
        /// <param name="timeout">The timeout to wait for a response</param>
        /// <returns>
        /// A <see cref="SendResult"/> containing the results of the message
        /// </returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOltNvsEnabledResponse(), timeout));
        }

        /// <summary>
        /// Send the request specifiying a specific timeout in milliseconds
        /// </summary>
        /// <param name="olt">The OLT to send the request to.</param>
        /// <param name="timeoutMs">The timeout to wait for a response</param>
        /// <returns>
        /// A <see cref="SendResult"/> containing the results of the message
        /// </returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOltNvsEnabledResponse(), timeoutMs));
        }

        #endregion


        #region Equality checking methods
        
        /// <summary>
        /// Check if this <see cref="SetOltNvsEnabledRequest"/> is equal to another
        /// <see cref="SetOltNvsEnabledRequest"/>
        /// </summary>
        /// <param name="other">The <see cref="SetOltNvsEnabledRequest"/> To compare</param>
        /// <returns>True if the objects are equal. False if not.</returns>
        public bool Equals(SetOltNvsEnabledRequest other)
        {
            // A null argument compares unequal rather than throwing.
            if (other == null)
                return false;
            
            if (!AfterNextBoot.Equals(other.AfterNextBoot))
                return false;
            return true;
        }
        #endregion

        #region IPackable methods

        /// <summary>
        /// 
        /// <para/>Pack the structure into the binary stream
        /// </summary>
        /// <param name="writer">An <see cref="BinaryWriter"/> attached to the 
        /// output stream.</param>
        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter writes a bool as one byte, 0 or 1. This matches the 1 counted in
            // GetByteLength.
            writer.Write(AfterNextBoot);
        }

        /// <summary>
        /// Unpack a structure from an input stream
        /// </summary>
        /// <param name="reader">An <see cref="BinaryReader"/> attached to the 
        /// input stream.</param>
        /// <exception cref="EndOfStreamException">On an attempt to read past 
        /// the end of the stream</exception>
        public override void Unpack(BinaryReader reader)
        {
            // BinaryReader.ReadBoolean reads one byte and treats any nonzero value as true. A read
            // past the end of the stream throws EndOfStreamException.
            AfterNextBoot = reader.ReadBoolean();
            
        }
        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Gets the length of the instance in bytes
        /// </summary>
        /// <returns>The length of the instance in bytes</returns>
        public int GetByteLength()
        {
            // The length must match what Pack writes. With one bool field, the result is always 1.
            int result = 0;
            
            result += 1; // AfterNextBoot
            return result;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Clones the structure to avoid reference issues.
        /// </summary>
        /// <returns>A new instance of this object with all the same data as this instance.</returns>
        public SetOltNvsEnabledRequest Clone()
        {
            // The copy goes through the property, so any rule later added to the setter also
            // applies to clones.
            SetOltNvsEnabledRequest result = new SetOltNvsEnabledRequest();
            
            result.AfterNextBoot = AfterNextBoot;
            return result;
        }

        /// <summary>
        /// Clones the structure to avoid reference issues.
        /// </summary>
        /// <returns>A new instance of this object with all the same data as this instance.</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion


        #region Conversion methods

        /// <summary>
        /// Convert this <see cref="SetOltNvsEnabledRequest"/> to the matching
        /// <see cref="GetOltNvsEnabledResponse"/>
        /// </summary>
        /// <returns>A new <see cref="GetOltNvsEnabledResponse"/> built from this type</returns>
        public GetOltNvsEnabledResponse ToGetResponse()
        {
            // Builds the get response shape from a set request. Only AfterNextBoot carries over.
            // Current keeps the default value of a new response.
            GetOltNvsEnabledResponse result = new GetOltNvsEnabledResponse();
            result.AfterNextBoot = AfterNextBoot;
            return result;
        }
        #endregion
    }
    #endregion

    // SetOltNvsEnabled descriptor
    internal sealed class SetOltNvsEnabledDescriptor : MessageDescriptor
    {
        #region Class types
        // Request type
        public override Type RequestType { get { return typeof(SetOltNvsEnabledRequest); } }

        // Response type
        public override Type ResponseType { get { return typeof(SetOltNvsEnabledResponse); } }
        #endregion

        #region Message metadata

        /// <summary>
        /// Message 302 is the set counterpart of 301. The converters below point back to 301.
        /// </summary>
        public override UInt16 MessageID { get { return 302; } }

        public override String ShortName { get { return "SetOltNvsEnabled"; } }

        public override String LongName { get { return "Set OLT NVS Enabled"; } }

        public override String Description { get { return "Sets whether or not NVS is enabled for the OLT"; } }

        public override ICategory Category { get { return Categories.OltManagement; } }

        #endregion
        
        #region Converter definitions
        // Converters
        public override IEnumerable<IMessageConverter> RequestConverters { get
        {
            // Converting a set request into a get response lets the value about to be written be
            // viewed as if it had been read back.
            return new IMessageConverter[]
            {
                new MessageConverter<SetOltNvsEnabledRequest, GetOltNvsEnabledResponse>("To Get OLT NVS Enabled Response", 301,
                    new MessagePartConverter<SetOltNvsEnabledRequest, GetOltNvsEnabledResponse>(ToGetResponse)),
                
            };
        } }

        /// <summary>
        /// The set response carries no data, so converting it gives an empty get request. That
        /// request can then be sent to read the value back.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters { get
        {
            return new IMessageConverter[]
            {
                new MessageConverter<SetOltNvsEnabledResponse, GetOltNvsEnabledRequest>("To Get OLT NVS Enabled Request", 301,
                    new MessagePartConverter<SetOltNvsEnabledResponse, GetOltNvsEnabledRequest>(ToGetRequest)),
                
            };
        } }


        /// <summary>
        /// Convert a source <see cref="SetOltNvsEnabledRequest"/> to the matching <see cref="GetOltNvsEnabledResponse"/>
        /// </summary>
        /// <param name="source">The source type instance to build from</param>
        /// <returns>A new <see cref="GetOltNvsEnabledResponse"/> built from the source type</returns>
        private static GetOltNvsEnabledResponse ToGetResponse(SetOltNvsEnabledRequest source) { return source.ToGetResponse(); }

        /// <summary>
        /// Convert a source <see cref="SetOltNvsEnabledResponse"/> to the matching <see cref="GetOltNvsEnabledRequest"/>
        /// </summary>
        /// <param name="source">The source type instance to build from</param>
        /// <returns>A new <see cref="GetOltNvsEnabledRequest"/> built from the source type</returns>
        private static GetOltNvsEnabledRequest ToGetRequest(SetOltNvsEnabledResponse source) { return source.ToGetRequest(); }
        #endregion


        /// <summary>
        /// The set request has only the AfterNextBoot field. The response has no fields to list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new AfterNextBootRequestFieldDescriptor(),
            };
        }


        /// <summary>
        /// The request field list matches GetAllFields, because the response carries no data.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new AfterNextBootRequestFieldDescriptor(),

            };
        }


        /// <summary>
        /// This duplicates the nested descriptor in GetOltNvsEnabledDescriptor. Each descriptor's
        /// nested class is private, so each needs its own copy, and both accept the same two parent
        /// types.
        /// </summary>
        private class AfterNextBootRequestFieldDescriptor : FieldDescriptor<bool>
        {
            public override String ShortName { get { return "AfterNextBoot"; } }

            public override String LongName { get { return "After Next Boot"; } }

            public override String Description { get { return "OLT NVS enabled status after next boot"; } }
            /// <summary>
            /// A null parent throws ArgumentNullException. A parent that is neither
            /// SetOltNvsEnabledRequest nor GetOltNvsEnabledResponse throws ArgumentException.
            /// </summary>
            public override bool GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent is SetOltNvsEnabledRequest)
                    return ((SetOltNvsEnabledRequest)parent).AfterNextBoot;
                else if (parent is GetOltNvsEnabledResponse)
                    return ((GetOltNvsEnabledResponse)parent).AfterNextBoot;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes through the public property of whichever supported type the parent is, and
            /// throws for anything else.
            /// </summary>
            public override void SetValue(object parent, bool value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent is SetOltNvsEnabledRequest)
                    ((SetOltNvsEnabledRequest)parent).AfterNextBoot = value;
                else if (parent is GetOltNvsEnabledResponse)
                    ((GetOltNvsEnabledResponse)parent).AfterNextBoot = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }


    }
    
    
    #region Message Structures
    /// <summary>
    /// Reply to message 302. It has no payload, so Pack and Unpack do nothing and the byte length
    /// is always 0.
    /// </summary>
    public sealed class SetOltNvsEnabledResponse : PackableBase, IMessageResponse, IEquatable<SetOltNvsEnabledResponse>
    {
        #region Members
        #endregion
    
        #region Constructors
        public SetOltNvsEnabledResponse()
            : base()
        {
        }
    
        #endregion
    
        #region Properties
        #endregion
        
        #region IMessagePart implementation
        /// <summary>
        /// Shares ID 302 with the request. Only the request or response type tells the two apart.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 302; }
        }
        #endregion
        #region Equality checking methods
        
        /// <summary>
        /// Check if this <see cref="SetOltNvsEnabledResponse"/> is equal to another
        /// <see cref="SetOltNvsEnabledResponse"/>
        /// </summary>
        /// <param name="other">The <see cref="SetOltNvsEnabledResponse"/> To compare</param>
        /// <returns>True if the objects are equal. False if not.</returns>
        public bool Equals(SetOltNvsEnabledResponse other)
        {
            // With no fields, any two non-null instances are equal. A null argument returns false.
            if (other == null)
                return false;
            
            return true;
        }
        #endregion

        #region IPackable methods

        /// <summary>
        /// 
        /// <para/>Pack the structure into the binary stream
        /// </summary>
        /// <param name="writer">An <see cref="BinaryWriter"/> attached to the 
        /// output stream.</param>
        public override void Pack(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Unpack a structure from an input stream
        /// </summary>
        /// <param name="reader">An <see cref="BinaryReader"/> attached to the 
        /// input stream.</param>
        public override void Unpack(BinaryReader reader)
        {
        }
        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Gets the length of the instance in bytes
        /// </summary>
        /// <returns>The length of the instance in bytes</returns>
        public int GetByteLength()
        {
            // The result is always 0, matching the empty Pack.
            int result = 0;
            
            return result;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Clones the structure to avoid reference issues.
        /// </summary>
        /// <returns>A new instance of this object with all the same data as this instance.</returns>
        public SetOltNvsEnabledResponse Clone()
        {
            // Having no state, a clone is simply a new instance.
            SetOltNvsEnabledResponse result = new SetOltNvsEnabledResponse();
            return result;
        }

        /// <summary>
        /// Clones the structure to avoid reference issues.
        /// </summary>
        /// <returns>A new instance of this object with all the same data as this instance.</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion


        #region Conversion methods

        /// <summary>
        /// Convert this <see cref="SetOltNvsEnabledResponse"/> to the matching
        /// <see cref="GetOltNvsEnabledRequest"/>
        /// </summary>
        /// <returns>A new <see cref="GetOltNvsEnabledRequest"/> built from this type</returns>
        public GetOltNvsEnabledRequest ToGetRequest()
        {
            // A get request carries no data, so nothing is copied from this response.
            GetOltNvsEnabledRequest result = new GetOltNvsEnabledRequest();
            return result;
        }
        #endregion
    }
    #endregion
}
