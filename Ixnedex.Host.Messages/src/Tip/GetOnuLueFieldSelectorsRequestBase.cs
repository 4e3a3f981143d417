using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;

using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    ///     Base for the "GetOnuLueFieldSelectors" host management message.
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Dependent Classes")]
    public class GetOnuLueFieldSelectorsRequestBase : PackableNotifyBase, IEquatable<GetOnuLueFieldSelectorsRequestBase>
    {
        #region >> Construction <<

        /// <summary>
        /// Initializes a new instance of the <see cref="GetOnuLueFieldSelectorsRequestBase"/> class.
        /// </summary>
        public GetOnuLueFieldSelectorsRequestBase()
        {
            // Port starts non-null so that Pack, Unpack and Equals can use it directly.
            this.port = new PortLabel();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetOnuLueFieldSelectorsRequestBase"/> class setting the properties to the given values.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "Ignore")]
        public GetOnuLueFieldSelectorsRequestBase(PortLabel port)
            : this()
        {
            // This goes through the property, so a null port throws ArgumentNullException.
            this.Port = port;
        }

        #endregion

        #region >> Attributes <<

        private PortLabel port;

        #endregion

        #region >> Public Properties <<

        /// <summary>
        /// Gets or sets the `Port` attribute.
        /// </summary>
        public PortLabel Port
        {
            get
            {
                return this.port;
            }

            set
            {
                // Setting the same reference again returns early without raising PropertyChanged.
                if (value == this.Port)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.port = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        #endregion

        #region >> IEquatable<GetOnuLueFieldSelectorsRequestBase> <<
        /// <summary>
        /// Determines whether all properties of this instance are equal to
        /// those of <paramref name="other" />.
        /// </summary>
        /// <param name="other">Object to compare with this instance.</param>
        /// <returns>Whether all properties of this instance are equal to
        /// those of <paramref name="other" />.</returns>
        public bool Equals(GetOnuLueFieldSelectorsRequestBase other)
        {
            if (other == null)
            {
                return false;
            }

            // The port is the whole request body, so equality depends only on it.
            return this.Port.Equals(other.Port);
        }
        #endregion
        #region >> Packable<GetOnuLueFieldSelectorsRequestBase> <<
        /// <inheritdoc/>
        [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1005:SingleLineCommentsMustBeginWithSingleSpace", Justification = "Ignore")]
        [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1315:CSharpNamingRules", Justification = "Ignore")]
        public override void Pack(BinaryWriter writer)
        {
            // -- start auto generated PackRequest code ----
            this.Port.Pack(writer);
            // -- end auto generated PackRequest code ----
        }

        /// <inheritdoc/>
        [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1005:SingleLineCommentsMustBeginWithSingleSpace", Justification = "Ignore")]
        [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1315:CSharpNamingRules", Justification = "Ignore")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Ignore")]
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Any read failure is reported as "Port", and the original exception is not kept.
                this.Port.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Port");
            }
        }
        #endregion

        #region >> IHasByteLength << 
        /// <summary>
        /// Gets the byte length of this instance, as it would be when packed.
        /// </summary>
        /// <returns>The size of the packed instance.</returns>
        [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1005:SingleLineCommentsMustBeginWithSingleSpace", Justification = "Ignore")]
        [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1315:CSharpNamingRules", Justification = "Ignore")]
        public virtual int GetByteLength()
        {
            var count = 0;
            // -- start auto generated GetByteLength code ----
            count += 8; // counting ByteFields.

            // -- end auto generated GetByteLength code ----
            return count;
        }
        #endregion
    }

    /// <summary>
    ///     The "GetOnuLueFieldSelectors" host management request.
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Dependent Classes")]
    public class GetOnuLueFieldSelectorsRequest : GetOnuLueFieldSelectorsRequestBase, IMessageRequest, IEquatable<GetOnuLueFieldSelectorsRequest>
    {
        #region >> Construction <<

        /// <summary>
        /// Initializes a new instance of the <see cref="GetOnuLueFieldSelectorsRequest"/> class.
        /// </summary>
        public GetOnuLueFieldSelectorsRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetOnuLueFieldSelectorsRequest"/> class setting the properties to the given values.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "Ignore")]
        public GetOnuLueFieldSelectorsRequest(PortLabel port)
            : this()
        {
            this.Port = port;
        }

        #endregion

        #region >> Attributes <<

        #endregion

        #region >> Public Properties <<

        ushort IMessagePart.MessageID
        {
            // The request and the response share ID 0x009B, which is how a reply is matched to its
            // request type.
            get { return 0x009B; }
        }

        #endregion

        #region >> Public Methods <<
        /// <summary>
        /// Tries to send the message, capturing Communication Framework exceptions.
        /// </summary>
        /// <param name="olt">Instance of OltCommunication to send the message.</param>
        /// <returns>SendResult wrapping the OltCommunication exceptions, if any.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Out of Our Control")]
        [SuppressMessage("Microsoft.StyleCop.CSharp.LayoutRules", "SA1502:ElementMustNotBeOnASingleLine", Justification = "Auto")]
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // A new empty response is passed in for the communication layer to fill in.
            return new SendResult(olt.Send(this, new GetOnuLueFieldSelectorsResponse()));
        }

        /// <summary>
        /// Sends the message, throwing any associated OltCommunication exceptions.
        /// </summary>
        /// <param name="olt">Instance of OltCommunication to send the message.</param>
        /// <returns>SendResult wrapping any OltCommunication exceptions.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Out of Our Control")]
        [SuppressMessage("Microsoft.StyleCop.CSharp.LayoutRules", "SA1502:ElementMustNotBeOnASingleLine", Justification = "Auto")]
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // Send is TrySend followed by a throw if the result holds errors.
            var result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Tries to send the message, capturing Communication Framework exceptions.
        /// </summary>
        /// <param name="olt">Instance of OltCommunication to send the message.</param>
        /// <param name="timeout">Send response timeout value.</param>
        /// <returns>SendResult wrapping the OltCommunication exceptions, if any.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Out of Our Control")]
        [SuppressMessage("Microsoft.StyleCop.CSharp.LayoutRules", "SA1502:ElementMustNotBeOnASingleLine", Justification = "Auto")]
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOnuLueFieldSelectorsResponse(), timeout));
        }

        /// <summary>
        /// Sends the message, throwing any associated OltCommunication exceptions.
        /// </summary>
        /// <param name="olt">Instance of OltCommunication to send the message.</param>
        /// <param name="timeout">Send response timeout value.</param>
        /// <returns>SendResult wrapping any OltCommunication exceptions.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Out of Our Control")]
        [SuppressMessage("Microsoft.StyleCop.CSharp.LayoutRules", "SA1502:ElementMustNotBeOnASingleLine", Justification = "Auto")]
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            var result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Tries to send the message, capturing Communication Framework exceptions.
        /// </summary>
        /// <param name="olt">Instance of OltCommunication to send the message.</param>
        /// <param name="timeoutMs">Send response timeout value.</param>
        /// <returns>SendResult wrapping the OltCommunication exceptions, if any.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Out of Our Control")]
        [SuppressMessage("Microsoft.StyleCop.CSharp.LayoutRules", "SA1502:ElementMustNotBeOnASingleLine", Justification = "Auto")]
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOnuLueFieldSelectorsResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends the message, throwing any associated OltCommunication exceptions.
        /// </summary>
        /// <param name="olt">Instance of OltCommunication to send the message.</param>
        /// <param name="timeoutMs">Send response timeout value.</param>
        /// <returns>SendResult wrapping any OltCommunication exceptions.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Out of Our Control")]
        [SuppressMessage("Microsoft.StyleCop.CSharp.LayoutRules", "SA1502:ElementMustNotBeOnASingleLine", Justification = "Auto")]
        public SendResult Send(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
        {
            var result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion
        #region >> IEquatable<GetOnuLueFieldSelectorsRequest> <<
        /// <summary>
        /// Determines whether all properties of this instance are equal to
        /// those of <paramref name="other" />.
        /// </summary>
        /// <param name="other">Object to compare with this instance.</param>
        /// <returns>Whether all properties of this instance are equal to
        /// those of <paramref name="other" />.</returns>
        public bool Equals(GetOnuLueFieldSelectorsRequest other)
        {
            if (other == null)
            {
                return false;
            }

            // The request adds no fields, so equality is decided by the base comparison alone.
            return base.Equals(other);
        }
        #endregion

        #region >> Packable<GetOnuLueFieldSelectorsRequest> <<
        /// <inheritdoc/>
        [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1005:SingleLineCommentsMustBeginWithSingleSpace", Justification = "Ignore")]
        [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1315:CSharpNamingRules", Justification = "Ignore")]
        public override void Pack(BinaryWriter writer)
        {
            // -- start ParentPack code ----
            base.Pack(writer);
            // -- end ParentPack code ----
        }

        /// <inheritdoc/>
        [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1005:SingleLineCommentsMustBeginWithSingleSpace", Justification = "Ignore")]
        [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1315:CSharpNamingRules", Justification = "Ignore")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Ignore")]
        public override void Unpack(BinaryReader reader)
        {
            // -- start ParentUnpack code ----
            base.Unpack(reader);
            // -- end ParentUnpack code ----
        }
        #endregion

        #region >> IHasByteLength << 
        /// <summary>
        /// Gets the byte length of this instance, as it would be when packed.
        /// </summary>
        /// <returns>The size of the packed instance.</returns>
        [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1005:SingleLineCommentsMustBeginWithSingleSpace", Justification = "Ignore")]
        [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1315:CSharpNamingRules", Justification = "Ignore")]
        public override int GetByteLength()
        {
            // The request adds nothing on the wire, so its length is the base 8 bytes.
            var count = base.GetByteLength();
            return count;
        }
        #endregion

        #region >> ICloneable<GetOnuLueFieldSelectorsRequest> <<

        /// <summary>
        /// Creates a new object that is a field-for-field copy this instance. 
        /// </summary>
        /// <returns>An copy of this instance.</returns>
        public new GetOnuLueFieldSelectorsRequest Clone()
        {
            var clone = new GetOnuLueFieldSelectorsRequest();

            // The port is cloned so the copy does not share a mutable PortLabel with this
            // instance.
            clone.Port = this.Port.Clone();

            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion
        #region >> Conversions <<
        /// <summary>
        /// Converts this message to it's equivalent response.
        /// </summary>
        /// <returns>A new instance of <see cref="SetOnuLueFieldSelectorsResponse" /> with values from this message.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Ignore")]
        public SetOnuLueFieldSelectorsResponse ToSetResponse()
        {
            // Only the port is carried over to the set response. A get request has no selector
            // list to copy.
            var response = new SetOnuLueFieldSelectorsResponse();
            response.Port = this.Port.Clone();
            return response;
        }
        #endregion
        /// <summary>
        ///     Wraps the results of sending a "GetOnuLueFieldSelectors" request to the OLT.
        /// </summary>
        [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1008:OpeningParenthesisMustBeSpacedCorrectly", Justification = "Ignore")]
        [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification = "Ignore")]
        public new class SendResult : OltCommunicationLib.SendMessageResponse
        {
            #region >> Construction <<

            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // On success the reply has to echo the request's port. If it does not, the
                // constructor throws, so SendResult is never created for a reply that belongs to
                // another port.
                if (this.IsSuccess && !this.Request.Port.Equals(this.Response.Port))
                {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Port value was {0}, is now {1}", this.Request.Port, this.Response.Port));
                }
            }

            #endregion

            #region >> Overrides <<
            /// <inheritdoc/>
            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Out of Our Control")]
            [SuppressMessage("Microsoft.StyleCop.CSharp.LayoutRules", "SA1502:ElementMustNotBeOnASingleLine", Justification = "Auto")]
            public new GetOnuLueFieldSelectorsRequest Request
            {
                // The cast is valid because only this request's TrySend methods create SendResult.
                get { return (GetOnuLueFieldSelectorsRequest)base.Request; }
            }
            /// <inheritdoc/>
            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Out of Our Control")]
            [SuppressMessage("Microsoft.StyleCop.CSharp.LayoutRules", "SA1502:ElementMustNotBeOnASingleLine", Justification = "Auto")]
            public new GetOnuLueFieldSelectorsResponse Response
            {
                get { return (GetOnuLueFieldSelectorsResponse)base.Response; }
            }
            #endregion
        }
    }
}
