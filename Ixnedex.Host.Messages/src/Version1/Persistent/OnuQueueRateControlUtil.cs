using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.Messages.Version1.Persistent;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Helper class to Get/Set both queue pir and cir at the same time
    /// </summary>
    public class OnuQueueRateControlUtil : PackableNotifyBase, ICloneable, IEquatable<OnuQueueRateControlUtil>
    {
        /// <summary>
        /// Stays null until ReInitializeOltConnection gets an OLT; Get and Set pass it straight to
        /// TrySend.
        /// </summary>
        private OltCommunication olt;
        private MacAddress onu;
        private BoundedList<OnuSingleQueueRate> queueRates;

        /// <summary>
        /// Creates a new instance of OnuQueueRateControlUtil
        /// </summary>
        public OnuQueueRateControlUtil(OltCommunication olt)
        {
            // Goes through ReInitializeOltConnection so that the OLT is stored the same way it is
            // on a later re-attach.
            ReInitializeOltConnection(olt);
            this.onu = new MacAddress();
            // Any list given later to the QueueRates setter must have this list's MinimumEntries
            // and MaximumEntries, so these bounds hold for the object's whole life.
            this.queueRates = new BoundedList<OnuSingleQueueRate>();
        }

        /// <summary>
        /// Creates a new instance of OnuQueueRateControlUtil
        /// </summary>
        public OnuQueueRateControlUtil()
            :this((OltCommunication)null)
        {
        }

        /// <summary>
        /// Gets or sets the value of the Onu property.
        /// ONU to retrieve queue rate information for
        /// </summary>
        public MacAddress Onu
        {
            get
            {
                return onu;
            }
            set
            {
                // An equal value returns early, so no change event is raised; a null value reaches
                // the null check only when the current value is not null.
                if (value == this.Onu) //If nothing has changed, do nothing.
                {
                    return;
                }

                if (value == null) //Verify non-null pointer
                {
                    throw new ArgumentNullException();
                }
                this.onu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
            }
        }

        /// <summary>
        /// Gets the number of elements in the QueueRates collection.
        /// </summary>
        public byte QueueRatesCount
        {
            get
            {
                // Narrowed to a byte because the wire format carries the count in one byte; more
                // than 255 entries would wrap and the written count would not match the entries
                // that follow.
                return (byte)(this.QueueRates as ICollection<OnuSingleQueueRate>).Count;
            }
        }

        /// <summary>
        /// Gets or sets the value of the QueueRates property.
        /// </summary>
        public BoundedList<OnuSingleQueueRate> QueueRates
        {
            get
            {
                return this.queueRates;
            }
            set
            {
                if (value == this.QueueRates) //If nothing has changed, do nothing.
                {
                    return;
                }

                if (value == null) //Verify non-null pointer
                {
                    throw new ArgumentNullException();
                }
                // Replacing the list must not change how many entries are allowed, or a later pack
                // or unpack could leave the bounds.
                if (value.MinimumEntries != this.queueRates.MinimumEntries || value.MaximumEntries != this.queueRates.MaximumEntries) //Verify that numbers of entries are correct
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.queueRates = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("QueueRates"));
            }
        }

        /// <summary>
        /// Update OLT communication connection, if OLT was not previously attached to
        /// this utility, allow use of the <seealso cref="Get" /> and <seealso cref="Set" />
        /// without specifing an OLT
        /// </summary>
        /// <param name="olt">New OLT to use</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Get from OLT
        /// </summary>
        public void Get()
        {
            // Turns a failed send into an exception, so callers that need no error handling can
            // use Get.
            this.TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Get from OLT
        /// </summary>
        /// <returns>SendResult containing status of message sent</returns>
        public GetOnuQueueRateControlRequest.SendResult TryGet()
        {
            var request = new GetOnuQueueRateControlRequest();
            request.Onu = this.Onu;
            var result = request.TrySend(this.olt);
            if (result.IsSuccess)
            {
                // Both properties are copied only on success; a failed send leaves the local state
                // untouched.
                this.Onu = result.Response.Onu;
                // The response list replaces the local one, so the setter checks its bounds and
                // this object then holds the response's instance.
                this.QueueRates = result.Response.QueueRates;
            }
            return result;
        }

        /// <summary>
        /// Set on OLT
        /// </summary>
        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Set configuration on OLT
        /// </summary>
        /// <returns>SendResult containing status of message sent</returns>
        public SetOnuQueueRateControlRequest.SendResult TrySet()
        {
            var request = new SetOnuQueueRateControlRequest();
            request.Onu = this.Onu;
            request.QueueRates = this.QueueRates;
            var result = request.TrySend(this.olt);
            if (result.IsSuccess)
            {
                // Only the ONU is read back from the reply; the local QueueRates are kept as they
                // were sent.
                this.Onu = result.Response.Onu;
            }
            return result;
        }

        /// <summary>
        /// Returns a deep copy of the current object.
        /// </summary>
        public OnuQueueRateControlUtil Clone()
        {
            // The OLT reference is shared, not copied; only the ONU and the queue rates are
            // deep-copied.
            OnuQueueRateControlUtil newObject = new OnuQueueRateControlUtil(this.olt);
            newObject.Onu = this.Onu.Clone();
            newObject.QueueRates = this.QueueRates.Clone();
            return newObject;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #region IEquatable<OnuQueueRateControlUtil> Members

        ///<summary>
        /// Returns whether two objects are equal.
        ///</summary>
        public bool Equals(OnuQueueRateControlUtil other)
        {
            if (other == null)
            {
                return false;
            }
            // Lists are compared entry by entry, not by reference; the OLT connection takes no
            // part in equality.
            return this.Onu.Equals(other.Onu)
                && this.QueueRates.EntriesEqual(other.QueueRates);
        }

        #endregion

        #region PackableBase Members

        ///<summary>
        ///Packs the defined fields into the given byte array.
        ///</summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Onu.Pack(writer);
            // Byte layout: ONU, then a one-byte entry count, then each entry in list order. Unpack
            // reads in this same order.
            writer.Write(this.QueueRatesCount);
            // The loop runs on the real count, not on the byte, so past 255 entries the written
            // count would not match the entries that follow.
            for (int i = 0; i < (this.QueueRates as ICollection<OnuSingleQueueRate>).Count; ++i)
            {
                this.QueueRates[i].Pack(writer);
            }
        }

        ///<summary>
        ///Unpacks the defined fields from the given stream.
        ///</summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Onu.Unpack(reader);
            }
            catch (Exception)
            {
                // Any failure while reading the ONU is reported under the "Onu" path, and the
                // inner exception is dropped.
                throw new MessageUnpackException("Onu");
            }
            byte numQueueRates = default(byte);
            try
            {
                numQueueRates = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("QueueRatesCount");
            }
            try
            {
                // Clearing first means the list holds only entries from this stream, even when the
                // object is reused.
                this.QueueRates.Clear();
                // Reads exactly the count that was packed; a zero count leaves the list empty.
                while (this.QueueRates.Count < numQueueRates)
                {
                    OnuSingleQueueRate newQueueRates = new OnuSingleQueueRate();
                    newQueueRates.Unpack(reader);
                    this.QueueRates.Add(newQueueRates);
                }
            }
            catch (MessageUnpackException ex)
            {
                // Only MessageUnpackException is wrapped with the "QueueRates" prefix; other
                // exceptions, such as a bounds check in Add, pass through unchanged.
                throw new MessageUnpackException("QueueRates", ex.FailurePath);
            }
        }

        #endregion
    }
}
