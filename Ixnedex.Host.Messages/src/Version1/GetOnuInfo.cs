/*
 * Defines the GetOnuInfo exchange, which uses message ID 19. The request carries a link MAC
 * address, and the response carries that MAC plus a LinkInformationBase block. The Send and
 * TrySend overloads pass the request and an empty GetOnuInfoResponse to OltCommunication.Send and
 * wrap the reply in SendResult, which checks that a successful reply echoes the requested MAC. The
 * descriptor classes register the pair under ID 19. They expose LinkMac as the ID field shared by
 * both messages and Info as a response-only field, each through getters and setters on the
 * properties. Pack writes LinkMac and then Info, and Unpack reads them in that same order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetOnuInfoRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetOnuInfoRequest>
    {
        /// <summary>
        /// Never null: the constructor sets it and the setter rejects null.
        /// </summary>
        private MacAddress linkMac;


        public GetOnuInfoRequest()
            : base()
        {
            linkMac = new MacAddress();

        }

        public GetOnuInfoRequest(MacAddress linkMac)
            : this()
        {
            LinkMac = linkMac;
        }

        public MacAddress LinkMac
        {
            get { return linkMac; }
            set
            {
                // A value equal by == to the current one returns early without a notification;
                // null is rejected only after this comparison.
                if (value == LinkMac)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                linkMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
            }
        }


        /// <summary>
        /// Uses the same ID 19 as GetOnuInfoResponse and GetOnuInfoDescriptor.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 19; } }

        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // LinkMac is the ID field. If a successful reply carries a different MAC, this
                // constructor throws IDFieldMismatchException, so TrySend can throw as well.
                // Unsuccessful results are returned without the check.
                if (IsSuccess)
                {
                    if (! Request.LinkMac.Equals(Response.LinkMac))
                    {
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! LinkMac value was {0}, is now {1}", Request.LinkMac, Response.LinkMac));
                    }
                }
            }

            /// <summary>
            /// Typed views over the base Request and Response. The casts hold because every TrySend
            /// overload builds the reply as a GetOnuInfoResponse.
            /// </summary>
            public new GetOnuInfoRequest Request { get { return (GetOnuInfoRequest) base.Request; } }
            public new GetOnuInfoResponse Response { get { return (GetOnuInfoResponse) base.Response; } }
        }



        public SendResult TrySend(OltCommunication olt)
        {
              return new SendResult(olt.Send(this,
                                             new GetOnuInfoResponse()));
        }
        /// <summary>
        /// Runs TrySend, then calls ThrowErrorExceptions on the result before returning it.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);

            result.ThrowErrorExceptions();

            return result;
        }
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
              return new SendResult(olt.Send(this,
                                             new GetOnuInfoResponse(),
                                             timeout));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);

            result.ThrowErrorExceptions();

            return result;
        }
        /// <summary>
        /// Millisecond variant of the TimeSpan overload.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
              return new SendResult(olt.Send(this,
                                             new GetOnuInfoResponse(),
                                             timeoutMs));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);

            result.ThrowErrorExceptions();

            return result;
        }


        /// <summary>
        /// Equality rests on LinkMac alone; a null other returns false.
        /// </summary>
        public Boolean Equals(GetOnuInfoRequest other)
        {
            if (other == null)
                return false;

            return
                LinkMac.Equals(other.LinkMac);
        }
        public override void Pack(BinaryWriter writer)
        {

            LinkMac.Pack(writer);
        }

        /// <summary>
        /// Any exception from LinkMac.Unpack is replaced by a MessageUnpackException that names
        /// LinkMac and carries no inner failure path.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                LinkMac.Unpack(reader);

            }
            catch (Exception)
            {
                throw new MessageUnpackException("LinkMac");
            }
        }


        public virtual int GetByteLength()
        {
            int retVal = 0;

            // A MAC address counts as 6 bytes, so the request's length is always 6.
            retVal += 6; // LinkMac

            return retVal;
        }
        public GetOnuInfoRequest Clone()
        {
            GetOnuInfoRequest ret = new GetOnuInfoRequest();
            // Clones LinkMac rather than sharing the source's instance.
            ret.LinkMac = this.LinkMac.Clone();
            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

    }




    /// <summary>
    /// Reply half of the exchange. It echoes the link MAC from the request and carries the link
    /// information that Unpack fills in from the reply data.
    /// </summary>
    public class GetOnuInfoResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetOnuInfoResponse>
    {
        private MacAddress linkMac;
        /// <summary>
        /// Never null: the constructor creates it, and after that the setter replaces it as a whole
        /// or Unpack fills it in place.
        /// </summary>
        private LinkInformationBase info;

        public GetOnuInfoResponse()
            : base()
        {
            linkMac = new MacAddress();
            info = new LinkInformationBase();

        }

        public MacAddress LinkMac
        {
            get { return linkMac; }
            set
            {
                if (value == LinkMac)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                linkMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
            }
        }
        public LinkInformationBase Info
        {
            get { return info; }
            set
            {
                if (value == Info)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                info = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Info"));
            }
        }

        UInt16 IMessagePart.MessageID { get { return 19; } }


        public Boolean Equals(GetOnuInfoResponse other)
        {
            if (other == null)
                return false;

            // Both LinkMac and Info must match; a null other returns false.
            return
                LinkMac.Equals(other.LinkMac) &&
                Info.Equals(other.Info);
        }
        public override void Pack(BinaryWriter writer)
        {

            // Unpack reads the MAC first and then Info, so these two writes must stay in the same
            // order.
            LinkMac.Pack(writer);
            Info.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Any exception from the MAC becomes MessageUnpackException("LinkMac"), with no inner
            // path.
            try
            {
                LinkMac.Unpack(reader);

            }
            catch (Exception)
            {
                throw new MessageUnpackException("LinkMac");
            }
            try
            {
                // Only a MessageUnpackException from Info is rewrapped, naming Info and keeping
                // the nested FailurePath; other exception types pass through.
                Info.Unpack(reader);

            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Info", e.FailurePath);
            }
        }


        public virtual int GetByteLength()
        {
            int retVal = 0;

            retVal += 6; // LinkMac

            // Info adds a variable part: for example, if Info reports 20 bytes, the total is 6 +
            // 20 = 26.
            retVal += Info.GetByteLength(); // Info

            return retVal;
        }
        public GetOnuInfoResponse Clone()
        {
            GetOnuInfoResponse ret = new GetOnuInfoResponse();
            ret.LinkMac = this.LinkMac.Clone();
            // Both parts are cloned, so the copy shares no structure instance with the source.
            ret.Info = this.Info.Clone();
            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

    }



    #region " Message Descriptors "

    /// <summary>
    /// Binds the request and response types to ID 19, together with a name, a display title, a
    /// description and the OnuManagement category.
    /// </summary>
    internal class GetOnuInfoDescriptor : MessageDescriptor
    {
        public GetOnuInfoDescriptor()
            : base(typeof(GetOnuInfoRequest),
                   typeof(GetOnuInfoResponse),
                   19,
                   "GetOnuInfo",
                   "Get ONU Info",
                   "Gathers information about an ONU/Logical Link",
                   Categories.OnuManagement)
        {
        }

        /// <summary>
        /// Lists the LinkMac ID field first, then the response-only Info field. Each call returns
        /// new descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new GetOnuInfo_IDField_LinkMacFieldDescriptor(),
                new GetOnuInfo_Response_InfoFieldDescriptor()
            };
        }
        /// <summary>
        /// LinkMac is the only ID field, which matches the check in GetOnuInfoRequest.SendResult.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new GetOnuInfo_IDField_LinkMacFieldDescriptor()
            };
        }
        /// <summary>
        /// The request carries only the ID field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new GetOnuInfo_IDField_LinkMacFieldDescriptor()
            };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetOnuInfo_IDField_LinkMacFieldDescriptor(),
                new GetOnuInfo_Response_InfoFieldDescriptor()
            };
        }

        /// <summary>
        /// Returns an empty array: no request converters are registered, and ResponseConverters
        /// below is likewise empty.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] {
                };
            }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                };
            }
        }
    }


    /// <summary>
    /// Typed on both the request and the response because the ID field appears in each. Every
    /// overload just reads or writes LinkMac, so SetValue is subject to the setter's null check.
    /// </summary>
    internal class GetOnuInfo_IDField_LinkMacFieldDescriptor : FieldDescriptor<MacAddress, GetOnuInfoRequest, GetOnuInfoResponse>
    {
        public GetOnuInfo_IDField_LinkMacFieldDescriptor()
            : base("LinkMac", "Link MAC", "ONU to gather information about")
        {
        }

        public override MacAddress GetValue(GetOnuInfoRequest parent)
        {
            return parent.LinkMac;
        }
        public override void SetValue(GetOnuInfoRequest parent, MacAddress value)
        {
            parent.LinkMac = value;
        }
        public override MacAddress GetValue(GetOnuInfoResponse parent)
        {
            return parent.LinkMac;
        }
        public override void SetValue(GetOnuInfoResponse parent, MacAddress value)
        {
            parent.LinkMac = value;
        }
    }
    /// <summary>
    /// Response-only, so it has a single GetValue/SetValue pair over GetOnuInfoResponse.Info.
    /// </summary>
    internal class GetOnuInfo_Response_InfoFieldDescriptor : FieldDescriptor<LinkInformationBase, GetOnuInfoResponse>
    {
        public GetOnuInfo_Response_InfoFieldDescriptor()
            : base("Info", "Info", "ONU/link information")
        {
        }

        public override LinkInformationBase GetValue(GetOnuInfoResponse parent)
        {
            return parent.Info;
        }
        public override void SetValue(GetOnuInfoResponse parent, LinkInformationBase value)
        {
            parent.Info = value;
        }
    }
    #endregion
}
