using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region Messages

    /// <summary>
    /// Description of message "GetTelbezo21SipUserParametersRequest".
    /// <para>Get TELBEZO 2.1 SIP User Parameters Request</para>
    /// </summary>
    [MessageFramework.MessageAttribute(618)]
    public partial class GetTelbezo21SipUserParametersRequest : GetTelbezo21SipUserParametersRequestBase,
        IMessageRequest
    {
        #region Constructors.

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public GetTelbezo21SipUserParametersRequest()
        {
        }


        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="targetPort">Target TELBEZO 2.1 ONU port label</param>
        public GetTelbezo21SipUserParametersRequest(
            Tip.Structures.TelbezoOnuPortLabelBase targetPort)
            : this()
        {
            // Chains to the parameterless constructor, so any base setup runs before the port is
            // assigned.
            this.TargetPort = targetPort;
        }


        #endregion Constructors.
        #region IMessagePart Members.
        /// <summary>
        /// Request and response must both report 618, the ID in the attribute and the descriptor,
        /// so replies are matched by type.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 618; }
        }
        #endregion

        /// <summary>
        /// Make a blocking send of this message, using transaction ID's to resolve responses.
        /// The default timeout of the communication object will be used.
        /// </summary>
        /// <param name="olt">The communication object to send with.</param>
        /// <returns>The communication result.</returns>
        public new  SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // A fresh response object is passed in for the communication layer to fill in; the
            // default timeout applies.
            return new SendResult(olt.Send(this,new GetTelbezo21SipUserParametersResponse()));
        }

        /// <summary>
        /// Make a blocking send of this message, using transaction ID's to resolve responses.
        /// The default timeout of the communication object will be used.
        /// </summary>
        /// <param name="olt">The communication object to send with.</param>
        /// <returns>The communication result.</returns>
        /// <exception cref="CommunicationErrorException">If send is unsuccessful in any way.</exception>
        public new  SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // Same as TrySend, except that any failure is raised as an exception instead of being
            // returned.
            SendResult result = TrySend(olt);

            // May also raise "CommunicationErrorException".
            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Make a blocking send of this message, using transaction ID's to resolve responses.
        /// A specified timeout will be used.
        /// </summary>
        /// <param name="olt">The communication object to send with.</param>
        /// <param name="timeout">The timeout to use for receiving messages it waits for.</param>
        /// <returns>The communication result.</returns>
        public new  SendResult TrySend(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
        {
            // Same as the TrySend overload without a timeout, except that this one waits for the
            // given TimeSpan.
            return new SendResult(olt.Send(this,new GetTelbezo21SipUserParametersResponse(),timeout));
        }

        /// <summary>
        /// Make a blocking send of this message, using transaction ID's to resolve responses.
        /// A specified timeout will be used.
        /// </summary>
        /// <param name="olt">The communication object to send with.</param>
        /// <param name="timeout">The timeout to use for receiving messages it waits for.</param>
        /// <returns>The communication result.</returns>
        /// <exception cref="CommunicationErrorException">If send is unsuccessful in any way.</exception>
        public new  SendResult Send(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);

            // May also raise "CommunicationErrorException".
            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Make a blocking send of this message, using transaction ID's to resolve responses.
        /// A specified timeout will be used.
        /// </summary>
        /// <param name="olt">The communication object to send with.</param>
        /// <param name="timeoutMs">The timeout in ms to use for receiving messages it waits for.</param>
        /// <returns>The communication result.</returns>
        public new  SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            // The int overload takes the timeout in milliseconds.
            return new SendResult(olt.Send(this,new GetTelbezo21SipUserParametersResponse(),timeoutMs));
        }


        /// <summary>
        /// Make a blocking send of this message, using transaction ID's to resolve responses.
        /// A specified timeout will be used.
        /// </summary>
        /// <param name="olt">The communication object to send with.</param>
        /// <param name="timeoutMs">The timeout in ms to use for receiving messages it waits for.</param>
        /// <returns>The communication result.</returns>
        /// <exception cref="CommunicationErrorException">If send is unsuccessful in any way.</exception>
        public new  SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);

            // May also raise "CommunicationErrorException".
            result.ThrowErrorExceptions();

            return result;
        }


        #region IEquatable<GetTelbezo21SipUserParametersRequest> Members.
        /// <summary>
        /// Indicates if the parameter and this message have the same values of all fields.
        /// </summary>
        /// <param name="other">Other message to compare with.</param>
        /// <returns><b>true</b> if all fields are equal, <b>false</b> otherwise.</returns>
        /// <remarks>Partial or complete field name match is ignored in this comparison.</remarks>
        public bool Equals(GetTelbezo21SipUserParametersRequest other)
        {
            if (other == null)
            {
                return false;
            }

            // A null argument returns false; the field comparison itself is done by the base
            // class.
            return base.Equals(other);
        }

        #endregion

        #region Pack.
        /// <summary>
        /// Pack to a BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter to pack to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // No fields beyond the base, so the byte layout and the length both come entirely from
            // the base class.
            base.Pack(writer);
        }

        #endregion Pack.

        #region Unpack.
        /// <summary>
        /// Unpack from a BinaryReader.
        /// </summary>
        /// <param name="reader">The BinaryReader to unpack from.</param>
        /// <exception cref="MessageUnpackException">Unpacking problem.</exception>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }


        #endregion Unpack.

        #region GetLength.
        /// <summary>
        /// The length of this message in bytes.
        /// </summary>
        /// <returns>Length in bytes.</returns>
        public override int GetByteLength()
        {
            // No fields of its own, so the length is exactly the base length.
            int Length = base.GetByteLength();
            return Length;
        }
        #endregion GetLength.

        #region ICloneable Members

        /// <summary>
        /// Make a copy.
        /// </summary>
        /// <returns>The copy.</returns>
        public GetTelbezo21SipUserParametersRequest Clone()
        {
            GetTelbezo21SipUserParametersRequest Result = new GetTelbezo21SipUserParametersRequest();

            // Clone returns a more general type, so the cast is needed; the copy gets its own port
            // label.
            Result.TargetPort = (Tip.Structures.TelbezoOnuPortLabelBase)TargetPort.Clone();

            return Result;
        }

        /// <summary>
        /// Make a copy of this message.
        /// </summary>
        /// <returns>A copy of this message.</returns>
        /// <seealso cref="System.ICloneable.Clone">
        /// See remarks on difference between ICloneable and Clone.
        /// </seealso>
        object System.ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        /// <summary>
        /// Creates a corresponding response message.
        /// </summary>
        /// <returns>A corresponding message of Type SetTelbezo21SipUserParametersResponse which has the same shadow fields.
        /// </returns>
        public new SetTelbezo21SipUserParametersResponse ToSetResponse()
        {
            // Only the ID field is carried over, which is all a set response holds here.
            SetTelbezo21SipUserParametersResponse Result = new SetTelbezo21SipUserParametersResponse();

            Result.TargetPort = (Tip.Structures.TelbezoOnuPortLabelBase)TargetPort.Clone();

            return Result;
        }


    }
    #endregion Messages
    #region Send Results
    /// <summary>
    /// Send result.
    /// </summary>
    public partial class GetTelbezo21SipUserParametersRequest
    {
        /// <summary>
        /// A send result.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
            {
                // The ID check runs only on success, because a failed send may have no response to
                // compare.
                if(this.IsSuccess)
                {
                    #region IDField "TargetPort" Check.
                    // The port label in the reply must equal the one requested; otherwise the
                    // constructor throws, so a SendResult for another port is never handed back.
                    if (!Request.TargetPort.Equals(Response.TargetPort))
                    {

                        throw new IDFieldMismatchException(
                            String.Format("ID field mismatch! TargetPort value was {0}, is now {1}",
                            Request.TargetPort, Response.TargetPort)
                        );
                    }

                    #endregion
                    
                }
            }

            /// <summary>
            /// The sent request.
            /// </summary>
            public new GetTelbezo21SipUserParametersRequest Request
            {
                // Narrows the base request to this message type; the cast holds because this
                // result is only built by this class's TrySend.
                get { return (GetTelbezo21SipUserParametersRequest)base.Request; }
            }

            /// <summary>
            /// The received response.
            /// </summary>
            public new GetTelbezo21SipUserParametersResponse Response
            {
                // Narrows the base response to the type whose instance TrySend passed in.
                get { return (GetTelbezo21SipUserParametersResponse)base.Response; }
            }



        }
    }
    #endregion Send Results
    #region Messages

    /// <summary>
    /// Description of message "GetTelbezo21SipUserParametersResponse".
    /// <para>Get TELBEZO 2.1 SIP User Parameters Response</para>
    /// </summary>
    [MessageFramework.MessageAttribute(618)]
    public class GetTelbezo21SipUserParametersResponse : GetTelbezo21SipUserParametersResponseBase,
        IMessageResponse
    {                
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public GetTelbezo21SipUserParametersResponse()
        {
        }
        #region IMessagePart Members.
        /// <summary>
        /// Same ID as the request, 618; the descriptor pairs the two under it.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 618; }
        }
        #endregion
        
        #region IEquatable<GetTelbezo21SipUserParametersResponse> Members.
        /// <summary>
        /// Indicates if the parameter and this message have the same values of all fields.
        /// </summary>
        /// <param name="other">Other message to compare with.</param>
        /// <returns><b>true</b> if all fields are equal, <b>false</b> otherwise.</returns>
        /// <remarks>Partial or complete field name match is ignored in this comparison.</remarks>
        public bool Equals(GetTelbezo21SipUserParametersResponse other)
        {
            // A null argument returns false; everything else is compared by the base class.
            if (other == null)
            {
                return false;
            }

            return base.Equals(other);
        }

        #endregion

        #region Pack.
        /// <summary>
        /// Pack to a BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter to pack to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire layout comes entirely from the base class.
            base.Pack(writer);
        }

        #endregion Pack.

        #region Unpack.
        /// <summary>
        /// Unpack from a BinaryReader.
        /// </summary>
        /// <param name="reader">The BinaryReader to unpack from.</param>
        /// <exception cref="MessageUnpackException">Unpacking problem.</exception>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }


        #endregion Unpack.

        #region GetLength.
        /// <summary>
        /// The length of this message in bytes.
        /// </summary>
        /// <returns>Length in bytes.</returns>
        public override int GetByteLength()
        {
            int Length = base.GetByteLength();
            return Length;
        }
        #endregion GetLength.

        #region ICloneable Members

        /// <summary>
        /// Make a copy.
        /// </summary>
        /// <returns>The copy.</returns>
        public GetTelbezo21SipUserParametersResponse Clone()
        {
            // Each byte list is cloned, so the copy's account, name and password can change
            // without affecting this message.
            GetTelbezo21SipUserParametersResponse Result = new GetTelbezo21SipUserParametersResponse();

            Result.TargetPort = (Tip.Structures.TelbezoOnuPortLabelBase)TargetPort.Clone();
            Result.Account = Account.Clone();
            Result.Name = Name.Clone();
            Result.Password = Password.Clone();

            return Result;
        }

        /// <summary>
        /// Make a copy of this message.
        /// </summary>
        /// <returns>A copy of this message.</returns>
        /// <seealso cref="System.ICloneable.Clone">
        /// See remarks on difference between ICloneable and Clone.
        /// </seealso>
        object System.ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        /// <summary>
        /// Creates a corresponding set message that can test-set back what this message shows, when no setting is done.
        /// </summary>
        /// <returns>A corresponding message of Type SetTelbezo21SipUserParametersRequest with identical field values of this message.</returns>
        public SetTelbezo21SipUserParametersRequest ToSetRequest()
        {
            // Copies all four fields into a set request, so sending it back writes the same values
            // the get returned.
            SetTelbezo21SipUserParametersRequest Result = new SetTelbezo21SipUserParametersRequest();

            Result.TargetPort = (Tip.Structures.TelbezoOnuPortLabelBase)TargetPort.Clone();
            Result.Account = Account.Clone();
            Result.Name = Name.Clone();
            Result.Password = Password.Clone();

            return Result;
        }
    }
    #endregion Messages

    #region Collapsed Messages

    #region DescriptorsClassFor Collapsed
    /// <summary>
    /// Get pair under ID 618; the converters map it to the set pair under ID 619.
    /// </summary>
    internal class GetTelbezo21SipUserParametersDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Construct the message descriptor.
        /// </summary>
        public GetTelbezo21SipUserParametersDescriptor()
            : base(typeof(GetTelbezo21SipUserParametersRequest),typeof(GetTelbezo21SipUserParametersResponse),618,"GetTelbezo21SipUserParameters","Get TELBEZO 2.1 SIP User Parameters","Get TELBEZO 2.1 SIP User Parameters", Categories.Telbezo)
        {
       
        }

        /// <summary>
        /// Returns children request converters, if any exists.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A get request becomes a set response that carries only the port label.
                return new IMessageConverter[] {
                        new MessageFramework.MessageConverter<GetTelbezo21SipUserParametersRequest, SetTelbezo21SipUserParametersResponse>(
                            "Set TELBEZO 2.1 SIP User Parameters Response",619,
                            ToSetResponse
                        )
                    };
            }
        }

        /// <summary>
        /// Returns children converters, if any exists.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // A get response becomes a set request that carries every response field.
                return new IMessageConverter[] {
                        new MessageFramework.MessageConverter<GetTelbezo21SipUserParametersResponse, SetTelbezo21SipUserParametersRequest>(
                            "Set TELBEZO 2.1 SIP User Parameters Request",619,
                            ToSetRequest
                        )
                    };
            }
        }
        private static SetTelbezo21SipUserParametersResponse ToSetResponse(GetTelbezo21SipUserParametersRequest source)
        {
            return source.ToSetResponse();
        }
        private static SetTelbezo21SipUserParametersRequest ToSetRequest(GetTelbezo21SipUserParametersResponse source)
        {
            return source.ToSetRequest();
        }
        /// <summary>
        /// Returns all message fiels or field shadows defined by this descriptor.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetTelbezo21SipUserParameters_IDField_TargetPortFieldDescriptor(),
                    new GetTelbezo21SipUserParameters_Response_AccountFieldDescriptor(),
                    new GetTelbezo21SipUserParameters_Response_NameFieldDescriptor(),
                    new GetTelbezo21SipUserParameters_Response_PasswordFieldDescriptor()
                };
        }

        /// <summary>
        /// Returns the ID fields descriptors.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // The port label alone identifies the target, so it is the only ID field.
            return new IFieldDescriptor[]
                {
                    new GetTelbezo21SipUserParameters_IDField_TargetPortFieldDescriptor()
                };
        }


        /// <summary>
        /// Returns the request fields descriptors.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetTelbezo21SipUserParameters_IDField_TargetPortFieldDescriptor()
                };
        }

        /// <summary>
        /// Returns the response fields descriptors.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetTelbezo21SipUserParameters_IDField_TargetPortFieldDescriptor(),
                    new GetTelbezo21SipUserParameters_Response_AccountFieldDescriptor(),
                    new GetTelbezo21SipUserParameters_Response_NameFieldDescriptor(),
                    new GetTelbezo21SipUserParameters_Response_PasswordFieldDescriptor()
                };
        }
    }
    #endregion DescriptorsClassFor Collapsed
    #region FieldDescriptorsClassesFor Collapsed


    #region Field "TargetPort" of "GetTelbezo21SipUserParameters" message.
    /// <summary>
    /// Used for both the request and the response, since the port label appears in each.
    /// </summary>
    internal class GetTelbezo21SipUserParameters_IDField_TargetPortFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase, GetTelbezo21SipUserParametersRequestBase, GetTelbezo21SipUserParametersResponseBase>
    {
        /// <summary>
        /// Construct the fields descriptor.
        /// </summary>
        public GetTelbezo21SipUserParameters_IDField_TargetPortFieldDescriptor()
            : base("TargetPort", "Target Port", "Target TELBEZO 2.1 ONU port label")
        {
        }

        /// <summary>
        /// Reads the field value of the request.
        /// </summary>
        /// <param name="parent">Request to read.</param>
        /// <returns>The field value.</returns>
        public override Tip.Structures.TelbezoOnuPortLabelBase GetValue(GetTelbezo21SipUserParametersRequestBase parent)
        {
            return parent.TargetPort;
        }
        /// <summary>
        /// Writes the field value of the request.
        /// </summary>
        /// <param name="parent">Request to write.</param>
        /// <param name="value">The field's new value.</param>
        public override void SetValue(GetTelbezo21SipUserParametersRequestBase parent, Tip.Structures.TelbezoOnuPortLabelBase value)
        {
            parent.TargetPort = value;
        }
        /// <summary>
        /// Reads the field value of the response.
        /// </summary>
        /// <param name="parent">Response to read.</param>
        /// <returns>The field value.</returns>
        public override Tip.Structures.TelbezoOnuPortLabelBase GetValue(GetTelbezo21SipUserParametersResponseBase parent)
        {
            return parent.TargetPort;
        }
        /// <summary>
        /// Writes the field value of the response.
        /// </summary>
        /// <param name="parent">Response to write.</param>
        /// <param name="value">The field's new value.</param>
        public override void SetValue(GetTelbezo21SipUserParametersResponseBase parent, Tip.Structures.TelbezoOnuPortLabelBase value)
        {
            parent.TargetPort = value;
        }

    }
    #endregion Field "TargetPort" of "GetTelbezo21SipUserParameters" message.
    #region Field "Account" of "GetTelbezo21SipUserParameters" message.
    internal class GetTelbezo21SipUserParameters_Response_AccountFieldDescriptor : FieldDescriptor<Ixnedex.Host.MessageFramework.BoundedList
        <byte>, GetTelbezo21SipUserParametersResponseBase>
    {
        /// <summary>
        /// Construct the fields descriptor.
        /// </summary>
        public GetTelbezo21SipUserParameters_Response_AccountFieldDescriptor()
            : base("Account", "Account", "User account, User phone number, and should use ASCII code")
        {
        }

        /// <summary>
        /// Returns the list information.
        /// </summary>
        /// <returns>List information.</returns>
        public override IListFieldInfo GetListInfo()
        {
            // Fixed at 16 bytes, with minimum equal to maximum; the account is held as raw ASCII
            // bytes, not a string.
            return new ListFieldInfo<byte>(
                minLength:16,maxLength:16,
                countField:null,
                delimiterValue:null
            );
        }
        /// <summary>
        /// Reads the field value of the response.
        /// </summary>
        /// <param name="parent">Response to read.</param>
        /// <returns>The field value.</returns>
        public override BoundedList<byte> GetValue(GetTelbezo21SipUserParametersResponseBase parent)
        {
            return parent.Account;
        }
        /// <summary>
        /// Writes the field value of the response.
        /// </summary>
        /// <param name="parent">Response to write.</param>
        /// <param name="value">The field's new value.</param>
        public override void SetValue(GetTelbezo21SipUserParametersResponseBase parent, Ixnedex.Host.MessageFramework.BoundedList
        <byte> value)
        {
            parent.Account = value;
        }

    }
    #endregion Field "Account" of "GetTelbezo21SipUserParameters" message.
    #region Field "Name" of "GetTelbezo21SipUserParameters" message.
    internal class GetTelbezo21SipUserParameters_Response_NameFieldDescriptor : FieldDescriptor<Ixnedex.Host.MessageFramework.BoundedList
        <byte>, GetTelbezo21SipUserParametersResponseBase>
    {
        /// <summary>
        /// Construct the fields descriptor.
        /// </summary>
        public GetTelbezo21SipUserParameters_Response_NameFieldDescriptor()
            : base("Name", "Name", "User name, SIP port username, and should use ASCII code")
        {
        }

        /// <summary>
        /// Returns the list information.
        /// </summary>
        /// <returns>List information.</returns>
        public override IListFieldInfo GetListInfo()
        {
            // Fixed at 32 bytes, with minimum equal to maximum.
            return new ListFieldInfo<byte>(
                minLength:32,maxLength:32,
                countField:null,
                delimiterValue:null
            );
        }
        /// <summary>
        /// Reads the field value of the response.
        /// </summary>
        /// <param name="parent">Response to read.</param>
        /// <returns>The field value.</returns>
        public override BoundedList<byte> GetValue(GetTelbezo21SipUserParametersResponseBase parent)
        {
            return parent.Name;
        }
        /// <summary>
        /// Writes the field value of the response.
        /// </summary>
        /// <param name="parent">Response to write.</param>
        /// <param name="value">The field's new value.</param>
        public override void SetValue(GetTelbezo21SipUserParametersResponseBase parent, Ixnedex.Host.MessageFramework.BoundedList
        <byte> value)
        {
            parent.Name = value;
        }

    }
    #endregion Field "Name" of "GetTelbezo21SipUserParameters" message.
    #region Field "Password" of "GetTelbezo21SipUserParameters" message.
    internal class GetTelbezo21SipUserParameters_Response_PasswordFieldDescriptor : FieldDescriptor<Ixnedex.Host.MessageFramework.BoundedList
        <byte>, GetTelbezo21SipUserParametersResponseBase>
    {
        /// <summary>
        /// Construct the fields descriptor.
        /// </summary>
        public GetTelbezo21SipUserParameters_Response_PasswordFieldDescriptor()
            : base("Password", "Password", "User password, SIP port password, and should use ASCII code.")
        {
        }

        /// <summary>
        /// Returns the list information.
        /// </summary>
        /// <returns>List information.</returns>
        public override IListFieldInfo GetListInfo()
        {
            // Fixed at 16 bytes, the same as the account.
            return new ListFieldInfo<byte>(
                minLength:16,maxLength:16,
                countField:null,
                delimiterValue:null
            );
        }
        /// <summary>
        /// Reads the field value of the response.
        /// </summary>
        /// <param name="parent">Response to read.</param>
        /// <returns>The field value.</returns>
        public override BoundedList<byte> GetValue(GetTelbezo21SipUserParametersResponseBase parent)
        {
            return parent.Password;
        }
        /// <summary>
        /// Writes the field value of the response.
        /// </summary>
        /// <param name="parent">Response to write.</param>
        /// <param name="value">The field's new value.</param>
        public override void SetValue(GetTelbezo21SipUserParametersResponseBase parent, Ixnedex.Host.MessageFramework.BoundedList
        <byte> value)
        {
            parent.Password = value;
        }

    }
    #endregion Field "Password" of "GetTelbezo21SipUserParameters" message.

    #endregion FieldDescriptorsClassesFor Collapsed
    #endregion Collapsed Messages

}
