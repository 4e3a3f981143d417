/*
 * Defines the request and response for message 646. The request carries one boolean, Clear, and
 * the response carries a list of OpticalSleepReport entries. A request is sent over an
 * OltCommunication together with a fresh response object, and the outcome comes back wrapped in
 * the nested SendResult, which exposes both parts with their concrete types. The TrySend forms
 * return that result as is, while the Send forms first call ThrowErrorExceptions on it. Both
 * classes pack to and unpack from binary streams, raise PropertyChanged only when a property
 * really changes, and compare and clone by field values.
 */
using System;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class OpticalPowerSaveReportRequest : MessageFramework.PackableNotifyBase, MessageFramework.IMessageRequest, ICloneable, IEquatable<OpticalPowerSaveReportRequest>
    {
        /// <summary>
        /// Set to false in the constructor, so a request built without arguments packs a single
        /// zero byte.
        /// </summary>
        private bool clear;

        public OpticalPowerSaveReportRequest()
        {
            this.clear = false;
        }

        /// <summary>
        /// Chains to the default constructor and then assigns through the property, so
        /// PropertyChanged fires only when clear is true.
        /// </summary>
        public OpticalPowerSaveReportRequest(bool clear)
            : this()
        {
            this.Clear = clear;
        }

        #region Properties
        /// <summary>
        /// Clear
        /// bool Whether or not
        /// </summary>
        public bool Clear
        {
            get { return this.clear; }
            set
            {
                // Returning early on an equal value keeps PropertyChanged from firing for
                // assignments that change nothing.
                if (value == this.Clear)
                    return;
                this.clear = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Clear"));
            }
        }


        #endregion //Properties
        #region MessageFramework.IMessagePart Members

        /// <summary>
        /// This is an explicit interface implementation, reachable only through IMessagePart, and
        /// its value matches the response class and OpticalPowerSaveReportDescriptor.
        /// </summary>
        ushort MessageFramework.IMessagePart.MessageID
        {
            get { return 646; }
        }

        #endregion

        #region Sending
        /// <summary>
        /// Sends a request over an OLT's Api interface and returns the
        /// response message.
        /// </summary>
        /// <param name="olt">The olt to send over.</param>
        /// <returns>The response.</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A new empty response object goes to olt.Send along with this request, and
            // SendResult.Response later casts what the base result holds back to
            // OpticalPowerSaveReportResponse.
            return new SendResult(olt.Send(this, new OpticalPowerSaveReportResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            SendResult result = this.TrySend(olt);
            // Errors recorded in the result become exceptions here, while the TrySend form leaves
            // the caller to inspect them.
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, System.TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new OpticalPowerSaveReportResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, System.TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends a message.
        /// </summary>
        /// <param name="olt">The OLT to send over.</param>
        /// <param name="timeoutMs">The timeout to wait for a response.</param>
        /// <returns>The result.</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Same as the TimeSpan form, but the timeout is given in milliseconds, for example
            // 5000 for five seconds.
            return new SendResult(olt.Send(this, new OpticalPowerSaveReportResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion

        #region IEquatable<OpticalPowerSaveReportRequest> Members

        public bool Equals(OpticalPowerSaveReportRequest other)
        {
            if (object.ReferenceEquals(other, null))
                return false;
            // Equality rests on Clear alone, the only field the request carries.
            return this.Clear.Equals(other.Clear);
        }

        #endregion

        public override void Pack(System.IO.BinaryWriter writer)
        {
            // BinaryWriter writes a bool as one byte, which is why GetByteLength counts 1.
            writer.Write(this.Clear);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // Any read failure, including reaching the end of the stream, is rethrown as a
                // MessageUnpackException that names Clear.
                this.Clear = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("Clear");
            }
        }
        #region Utilities.IHasByteLength Members

        public virtual int GetByteLength()
        {
            int length = 0;
            // Counts one byte for Clear, so the total is always 1.
            length++;
            
            return length;
        }

        #endregion

        #region ICloneable<OpticalPowerSaveReportRequest> Members
        public OpticalPowerSaveReportRequest Clone()
        {
            OpticalPowerSaveReportRequest clone = new OpticalPowerSaveReportRequest();
            // The value is copied through the property, so on a fresh clone PropertyChanged fires
            // only when Clear is true.
            clone.Clear = this.Clear;

            return clone;
        }

        #endregion
        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        /// <summary>
        /// Result for send message
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            { }

            /// <summary>
            /// The original message that was sent
            /// </summary>
            public OpticalPowerSaveReportRequest Request
            {
                // If base.Request holds some other type, this cast throws InvalidCastException.
                get { return (OpticalPowerSaveReportRequest)base.Request; }
            }

            /// <summary>
            /// The response message (request with the response part filled 
            /// out on success)
            /// </summary>
            public OpticalPowerSaveReportResponse Response
            {
                get { return (OpticalPowerSaveReportResponse)base.Response; }
            }
        }

    }
    public class OpticalPowerSaveReportResponse : MessageFramework.PackableNotifyBase, MessageFramework.IMessageResponse, ICloneable, IEquatable<OpticalPowerSaveReportResponse>
    {
        /// <summary>
        /// This is never null, because the constructor creates an empty list and the setter rejects
        /// null.
        /// </summary>
        private MessageFramework.BoundedList<Structures.OpticalSleepReport> onus;

        public OpticalPowerSaveReportResponse()
        {
            this.onus = new MessageFramework.BoundedList<Structures.OpticalSleepReport>();
        }

        #region Properties
        /// <summary>
        /// Onus
        /// BoundedList[OpticalSleepReport] One entry for every ONU provisioned for optical power save
        /// </summary>
        public MessageFramework.BoundedList<Structures.OpticalSleepReport> Onus
        {
            get { return this.onus; }
            set
            {
                // The order of checks matters: the same-reference check returns quietly before the
                // null check, and the bounds check that follows reads this.onus, which is never
                // null.
                if (object.ReferenceEquals(value, this.Onus))
                    return;
                if (object.ReferenceEquals(value, null))
                    throw new ArgumentNullException();
                // A replacement list must carry the same MinimumEntries and MaximumEntries as the
                // current one, so the bounds set by the constructor are kept.
                if (value.MinimumEntries != this.onus.MinimumEntries
                    || value.MaximumEntries != this.onus.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                this.onus = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Onus"));
            }
        }


        #endregion //Properties
        #region MessageFramework.IMessagePart Members

        ushort MessageFramework.IMessagePart.MessageID
        {
            get { return 646; }
        }

        #endregion

        #region IEquatable<OpticalPowerSaveReportResponse> Members

        public bool Equals(OpticalPowerSaveReportResponse other)
        {
            if (object.ReferenceEquals(other, null))
                return false;
            // The two lists are compared through EntriesEqual rather than by reference.
            return this.Onus.EntriesEqual(other.Onus);
        }

        #endregion


        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Entries are written back to back with no count in front, so a reader can only find
            // the end of the list from the stream length.
            for (int i1 = 0; i1 < this.Onus.Count; i1++)
            {
                this.Onus[i1].Pack(writer);
            }
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // The list is cleared first, so unpacking into a reused response does not add to
                // old entries.
                this.Onus.Clear();
                // Entries are read until the stream is exhausted, so the list has to be the last
                // thing in the stream, and the number of entries comes from how many bytes remain.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    Structures.OpticalSleepReport listItem = new Structures.OpticalSleepReport();
                    listItem.Unpack(reader);
                    this.Onus.Add(listItem);
                }

            }
            catch (MessageFramework.MessageUnpackException ex)
            {
                // Only MessageUnpackException is caught here, and it is rethrown naming Onus
                // together with the FailurePath reported by the failing entry.
                throw new MessageFramework.MessageUnpackException("Onus", ex.FailurePath);
            }
        }
        #region Utilities.IHasByteLength Members

        public virtual int GetByteLength()
        {
            int length = 0;
            // Assumes each packed entry takes 15 bytes, so 4 entries give 60.
            length += this.Onus.Count * 15;
            
            return length;
        }

        #endregion

        #region ICloneable<OpticalPowerSaveReportResponse> Members
        public OpticalPowerSaveReportResponse Clone()
        {
            OpticalPowerSaveReportResponse clone = new OpticalPowerSaveReportResponse();
            // The list's own Clone() is assigned so the clone does not hold the same list object,
            // and the setter still requires its bounds to match the clone's default list.
            clone.Onus = this.Onus.Clone();

            return clone;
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
