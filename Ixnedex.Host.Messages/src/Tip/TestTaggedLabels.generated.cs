using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.Messages.Tip.Structures;
using System.IO;
using OltCommunicationLib;
using Utilities;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using TaggedLabel = Ixnedex.Host.Messages.Tip.Structures.TaggedLabel;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Test request 641: a label kind byte, a mismatched type byte, then raw output bytes running
    /// to the end of the message. Its SendResult does no ID-field check.
    /// </summary>
    public class TestTaggedLabelsRequest : PackableNotifyBase, IMessageRequest,
        ICloneable, IEquatable<TestTaggedLabelsRequest>
    {
            /// <summary>
            /// The default is TaggedLabel.Empty, which the constructor sets.
            /// </summary>
            private TaggedLabel kindToTest;
            private byte mismatchedLabelType;
            private BoundedList<byte> output;

            /// <summary>
            /// Initializes a new instance of the <see cref="TestTaggedLabelsRequest"/> class.
            /// </summary>
            public TestTaggedLabelsRequest()
            {
                // Fields are set directly here, so no change notifications are raised while the
                // object is being built.
                this.kindToTest = TaggedLabel.Empty;
                this.mismatchedLabelType = 0;
                this.output = new BoundedList<Byte>();
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TestTaggedLabelsRequest"/> class.
            /// </summary>
            /// <param name="kindToTest">The type of label to send</param>
            /// <param name="mismatchedLabelType">An incorrect label type for the label kind sent. The goal of this request is to make the ONU respond with a bad label.</param>
            /// <param name="output">Raw bytes to be clocked out on the TX line of the device after the bad TLV is sent. If provided, this paramater will overwrite whatever is set in KindToTest.</param>
            public TestTaggedLabelsRequest(TaggedLabel kindToTest, byte mismatchedLabelType, IEnumerable<Byte> output)
                : this()
            {
                // Goes through the setter, so a change raises PropertyChanged.
                this.KindToTest = kindToTest;
                this.MismatchedLabelType = mismatchedLabelType;
                // A null output sequence is passed to AddRange unchecked.
                this.Output.AddRange(output);
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TestTaggedLabelsRequest"/> class.
            /// </summary>
            /// <param name="kindToTest">The type of label to send</param>
            /// <param name="mismatchedLabelType">An incorrect label type for the label kind sent. The goal of this request is to make the ONU respond with a bad label.</param>
            /// <param name="output">Raw bytes to be clocked out on the TX line of the device after the bad TLV is sent. If provided, this paramater will overwrite whatever is set in KindToTest.</param>
            public TestTaggedLabelsRequest(TaggedLabel kindToTest, byte mismatchedLabelType, params Byte[] output)
                : this()
            {
                this.KindToTest = kindToTest;
                this.MismatchedLabelType = mismatchedLabelType;
                // A params call with no bytes passes an empty array, which leaves Output empty.
                this.Output.AddRange(output);
            }

            /// <summary>
            /// The type of label to send
            /// </summary>
            public TaggedLabel KindToTest
            {
                get { return this.kindToTest; }
                set
                {
                    // Assigning an equal value raises no notification.
                    if (value == this.KindToTest)
                        return;
                    this.kindToTest = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("KindToTest"));
                }
            }

            /// <summary>
            /// An incorrect label type for the label kind sent. The goal of this request is to make the ONU respond with a bad label.
            /// </summary>
            public byte MismatchedLabelType
            {
                get { return this.mismatchedLabelType; }
                set
                {
                    // Any byte value is accepted. Only a change raises a notification.
                    if (value == this.MismatchedLabelType)
                        return;
                    this.mismatchedLabelType = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("MismatchedLabelType"));
                }
            }

            /// <summary>
            /// Raw bytes to be clocked out on the TX line of the device after the bad TLV is sent. If provided, this paramater will overwrite whatever is set in KindToTest.
            /// </summary>
            public BoundedList<Byte> Output
            {
                get { return this.output; }
                set
                {
                    // Reference check only.
                    if (object.ReferenceEquals(value, this.Output))
                        return;
                    if (object.ReferenceEquals(value, null))
                        throw new ArgumentNullException();
                    // A replacement list must have the same entry bounds as the current one.
                    if (value.MinimumEntries != this.output.MinimumEntries ||
                        value.MaximumEntries != this.output.MaximumEntries)
                        throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                    this.output = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("Output"));
                }
            }

    #region IMessagePart Members

            /// <summary>
            /// Explicit interface member. It must match message 641 as used by the framework.
            /// </summary>
            UInt16 IMessagePart.MessageID
            {
                get { return 641; }
            }

    #endregion

            /// <summary>
            /// Sends this message and returns a <see cref="SendResult" />.
            /// This method does not throw non-fatal exceptions, nor does it throw <see cref="MessageFramework.ChildRequestFailedException{T}" />
            /// </summary>
            /// <param name="olt">The OLT instance to use to send the request</param>
            /// <returns>The results returned by the communications subsystem</returns>
            /// <exception cref="ArgumentNullException"><paramref name="olt" /> is <see langword="null" />(<see langword="Nothing" /> in Visual Basic)</exception>
            public SendResult TrySend(OltCommunication olt)
            {
                // The reply is read into a new, empty TestTaggedLabelsResponse.
                return new SendResult(olt.Send(this, new TestTaggedLabelsResponse()));
            }
    
            /// <summary>
            /// Sends this message and returns a <see cref="SendResult" />.
            /// This method throws non-fatal exceptions, and may throw <see cref="MessageFramework.ChildRequestFailedException{T}" />
            /// </summary>
            /// <param name="olt">The OLT instance to use to send the request</param>
            /// <returns>The results returned by the communications subsystem</returns>
            /// <exception cref="ArgumentNullException"><paramref name="olt" /> is <see langword="null" />(<see langword="Nothing" /> in Visual Basic)</exception>
            /// <exception cref="MessageFramework.ChildRequestFailedException{T}"><paramref name="T"/> is not <see langword="null" />(<see langword="Nothing" /> in Visual Basic)</exception>
            public SendResult Send(OltCommunication olt)
            {
                // Send is TrySend plus rethrowing any errors that the result recorded.
                var result = TrySend(olt);
                result.ThrowErrorExceptions();
                return result;
            }

            /// <summary>
            /// Sends this message and returns a <see cref="SendResult" />.
            /// This method does not throw non-fatal exceptions, nor does it throw <see cref="MessageFramework.ChildRequestFailedException{T}" />
            /// </summary>
            /// <param name="olt">The OLT instance to use to send the request</param>
            /// <param name="timeout">The length of time to wait before timing out</param>
            /// <returns>The results returned by the communications subsystem</returns>
            /// <exception cref="ArgumentNullException"><paramref name="olt" /> is <see langword="null" />(<see langword="Nothing" /> in Visual Basic)</exception>
            /// <exception cref="ArgumentOutOfRangeException"><paramref name="timeout" /> evaluates to less than <see cref="TimeSpan.Zero"/>.</exception>
            public SendResult TrySend(OltCommunication olt, System.TimeSpan timeout)
            {
                // The timeout is passed straight to OltCommunication.Send.
                return new SendResult(olt.Send(this, new TestTaggedLabelsResponse(), timeout));
            }
    
            /// <summary>
            /// Sends this message and returns a <see cref="SendResult" />.
            /// This method throws non-fatal exceptions, and may throw <see cref="MessageFramework.ChildRequestFailedException{T}" />
            /// </summary>
            /// <param name="olt">The OLT instance to use to send the request</param>
            /// <param name="timeout">The length of time to wait before timing out</param>
            /// <returns>The results returned by the communications subsystem</returns>
            /// <exception cref="ArgumentNullException"><paramref name="olt" /> is <see langword="null" />(<see langword="Nothing" /> in Visual Basic)</exception>
            /// <exception cref="ArgumentOutOfRangeException"><paramref name="timeout" /> evaluates to less than <see cref="TimeSpan.Zero"/>.</exception>
            /// <exception cref="MessageFramework.ChildRequestFailedException{T}"><paramref name="T"/> is not <see langword="null" />(<see langword="Nothing" /> in Visual Basic)</exception>
            public SendResult Send(OltCommunication olt, System.TimeSpan timeout)
            {
                var result = TrySend(olt, timeout);
                result.ThrowErrorExceptions();
                return result;
            }

            /// <summary>
            /// Sends this message and returns a <see cref="SendResult" />.
            /// This method does not throw non-fatal exceptions, nor does it throw <see cref="MessageFramework.ChildRequestFailedException{T}" />
            /// </summary>
            /// <param name="olt">The OLT instance to use to send the request</param>
            /// <param name="timeoutMs">The number of milliseconds to wait before timing out</param>
            /// <returns>The results returned by the communications subsystem</returns>
            /// <exception cref="ArgumentNullException"><paramref name="olt" /> is <see langword="null" />(<see langword="Nothing" /> in Visual Basic)</exception>
            /// <exception cref="ArgumentOutOfRangeException"><paramref name="timeoutMs" /> is less than 0.</exception>
            public SendResult TrySend(OltCommunication olt, int timeoutMs)
            {
                return new SendResult(olt.Send(this, new TestTaggedLabelsResponse(), timeoutMs));
            }
    
            /// <summary>
            /// Sends this message and returns a <see cref="SendResult" />.
            /// This method throws non-fatal exceptions, and may throw <see cref="MessageFramework.ChildRequestFailedException{T}" />
            /// </summary>
            /// <param name="olt">The OLT instance to use to send the request</param>
            /// <param name="timeoutMs">The number of milliseconds to wait before timing out</param>
            /// <returns>The results returned by the communications subsystem</returns>
            /// <exception cref="ArgumentNullException"><paramref name="olt" /> is <see langword="null" />(<see langword="Nothing" /> in Visual Basic)</exception>
            /// <exception cref="ArgumentOutOfRangeException"><paramref name="timeoutMs" /> is less than 0.</exception>
            /// <exception cref="MessageFramework.ChildRequestFailedException{T}"><paramref name="T"/> is not <see langword="null" />(<see langword="Nothing" /> in Visual Basic)</exception>
            public SendResult Send(OltCommunication olt, int timeoutMs)
            {
                var result = TrySend(olt, timeoutMs);
                result.ThrowErrorExceptions();
                return result;
            }


            /// <summary>
            /// Contains the response from the Send() method.
            /// </summary>
            public class SendResult : SendMessageResponse
            {
                /// <summary>
                /// There is no ID-field check, unlike message 74, because this message has no ID
                /// field to compare.
                /// </summary>
                internal SendResult(SendMessageResponse result)
                    : base(result)
                {
                }

                /// <summary>
                /// The sent request
                /// </summary>
                public new TestTaggedLabelsRequest Request
                {
                    get { return (TestTaggedLabelsRequest)base.Request; }
                }

                /// <summary>
                /// The reply from the OLT
                /// </summary>
                /// <remarks>Will only be non-<see langword="null" /> (<see langword="Nothing" /> in Visual Basic) if 
                /// <see cref="P:SendMessageResponse.IsSuccess" /> evaluates to <see langword="true" />.</remarks>
                public new TestTaggedLabelsResponse Response
                {
                    // Null unless IsSuccess is true.
                    get { return (TestTaggedLabelsResponse)base.Response; }
                }
            }


    #region IEquatable<TestTaggedLabelsRequest> Members

            /// <summary>
            /// Returns true if all fields in the supplied instance equals that of this instance
            /// </summary>
            /// <param name="other"><see cref="TestTaggedLabelsRequest" /> to compare to</param>
            /// <returns><see langword="true" /> if all fields equal, <see langword="false" /> if they do not</returns>
            public bool Equals(TestTaggedLabelsRequest other)
            {
                if (ReferenceEquals(other, null))
                    return false;

                // Each field is compared by value, and Output by its entries.
                return this.KindToTest.Equals(other.KindToTest) &&
                       this.MismatchedLabelType.Equals(other.MismatchedLabelType) &&
                       this.Output.EntriesEqual(other.Output);
            }

    #endregion

    #region IBytePackable Members

            /// <summary>
            /// Writes an object to the supplied <see cref="BinaryWriter" />
            /// </summary>
            /// <param name="writer">Object to write self to</param>
            public override void Pack(BinaryWriter writer)
            {
        // The enum is written as one byte, so TaggedLabel values must fit in a byte to keep this
        // layout.
        writer.Write((byte)this.KindToTest);
        // Written second, because Unpack reads it second.
        writer.Write(this.MismatchedLabelType);
        // The output bytes have no count, so they run to the end of the message.
        for(int i = 0; i < this.Output.Count; i++)
            writer.Write(this.Output[i]);

            }
    
            /// <summary>
            /// Reads an object from the supplied <see cref="BinaryReader" />
            /// </summary>
            /// <param name="reader">Object to read self from</param>
            public override void Unpack(BinaryReader reader)
            {
        try
        {
            // The byte is cast straight to the enum. A value with no named member is stored as it
            // is, not rejected.
            this.KindToTest = (TaggedLabel)reader.ReadByte();
        }
        catch (Exception)
        {
            throw new MessageUnpackException("KindToTest");
        }

        try
        {
            // Fails only if the stream ends before the second byte, and is reported as
            // MismatchedLabelType.
            this.MismatchedLabelType = reader.ReadByte();
        }
        catch (Exception)
        {
            throw new MessageUnpackException("MismatchedLabelType");
        }

        try
        {
            // Cleared first, so unpacking into a reused instance does not keep old output.
            this.Output.Clear();
            // Every byte after the two fixed ones, up to the end of the stream, becomes output.
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                var item = reader.ReadByte();
                this.Output.Add(item);
            }
        }
        catch (Exception)
        {
            throw new MessageUnpackException("Output");
        }

            }

    #endregion

    #region IHasByteLength Members

            /// <summary>
            /// Returns the number of bytes necessary to represent the implementing object
            /// </summary>
            /// <returns>The minimum number of bytes necessary to represent the implementing object</returns>
            public virtual int GetByteLength()
            {
        int bytes = 0;
        // One byte for KindToTest.
        bytes += 1;
        // One byte for MismatchedLabelType. For example, 3 output bytes give 1 + 1 + 3 = 5.
        bytes += 1;
        bytes += this.Output.Count;
        return bytes;

            }

    #endregion

    #region ICloneable<TestTaggedLabelsRequest> Members

            /// <summary>
            /// Creates a shallow copy of this instance
            /// </summary>
            /// <returns>A new <see cref="TestTaggedLabelsRequest"/> with the values of this instance</returns>
            public TestTaggedLabelsRequest Clone()
            {
                TestTaggedLabelsRequest tmp = new TestTaggedLabelsRequest();
                // The label kind and the type byte are value copies. Output is cloned so the copy
                // does not share the list.
                tmp.KindToTest = this.KindToTest;
                tmp.MismatchedLabelType = this.MismatchedLabelType;
                tmp.Output = this.Output.Clone();
                return tmp;
            }

    #endregion


            #region ICloneable Members

            object ICloneable.Clone()
            {
                return this.Clone();
            }

            #endregion
    }
}
