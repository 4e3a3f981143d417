/*
 * Wraps the domain selectors of one domain as an object that can read, write and delete them over
 * an OltCommunication connection. Get, Set and Delete each build the matching request from
 * DomainID, plus SelectorValues for Set and Delete, send it, and on success copy results back. Get
 * takes both DomainID and SelectorValues from the reply, while Set and Delete take only DomainID.
 * The Try forms return the send result, and the plain forms throw its errors. The same fields also
 * pack as a DomainID, a 16-bit count and that many selector values.
 */
using System.ComponentModel;
using System.IO;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class DomainSelectorsUtil : PackableNotifyBase, System.ICloneable, System.IEquatable<DomainSelectorsUtil>
    {
        #region Data Members
        /// <summary>
        /// This is null when the object is built with the parameterless constructor. Get, Set and
        /// Delete use whichever connection was last given to ReInitializeOltConnection.
        /// </summary>
        private OltCommunication olt;

        private ushort domainID;
        /// <summary>
        /// This list is never null. Any replacement must keep the MinimumEntries and MaximumEntries
        /// of the list created in the constructor.
        /// </summary>
        private BoundedList<DomainSelectorValue> selectorValues;
        #endregion

        #region Constructors
        public DomainSelectorsUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            domainID = 0;
            selectorValues = new BoundedList<DomainSelectorValue>();
        }

        public DomainSelectorsUtil()
            : this(null)
        {
        }
        #endregion

        #region Properties
        public ushort DomainID
        {
            get
            {
                return domainID;
            }
            set
            {
                if (value == this.DomainID)
                    return;

                this.domainID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DomainID"));
            }
        }

        /// <summary>
        /// This is the list count cast to ushort, which is the form Pack writes to the stream.
        /// </summary>
        public ushort SelectorValuesCount
        {
            get
            {
                return (ushort)SelectorValues.Count;
            }
        }

        public Ixnedex.Host.MessageFramework.BoundedList<Ixnedex.Host.Messages.Tip.Structures.DomainSelectorValue> SelectorValues
        {
            get
            {
                return this.selectorValues;
            }
            set
            {
                if (value == this.SelectorValues)
                    return;

                if (value == null)
                    throw new System.ArgumentNullException();

                if (value.MinimumEntries != selectorValues.MinimumEntries ||
                    value.MaximumEntries != selectorValues.MaximumEntries)
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");

                this.selectorValues = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SelectorValues"));
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Call this to point later requests at another connection. It leaves DomainID and
        /// SelectorValues unchanged.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }


        public void Get()
        {
            TryGet().ThrowErrorExceptions();        
        }

        /// <summary>
        /// DomainID chooses the domain to read, so set it before calling. On success the reply's
        /// list replaces SelectorValues through the setter, which throws ArgumentException if its
        /// entry bounds differ. On failure both fields keep their values.
        /// </summary>
        public GetDomainSelectorsRequest.SendResult TryGet()
        {
            GetDomainSelectorsRequest request = new GetDomainSelectorsRequest();
            
            request.DomainID = this.DomainID;
            
            GetDomainSelectorsRequest.SendResult sendResult = request.TrySend(olt);
            
            if (sendResult.IsSuccess)
            {
                this.DomainID = sendResult.Response.DomainID;

                this.SelectorValues = sendResult.Response.SelectorValues;
            }

            return sendResult;
        }


        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// The reply updates only DomainID; SelectorValues stays as the caller set it.
        /// </summary>
        public SetDomainSelectorsRequest.SendResult TrySet()
        {
            SetDomainSelectorsRequest request = new SetDomainSelectorsRequest();
            
            request.DomainID = this.DomainID;
            
            request.SelectorValues = this.SelectorValues;
            
            SetDomainSelectorsRequest.SendResult sendResult = request.TrySend(olt);
            
            if (sendResult.IsSuccess)
            {
                this.DomainID = sendResult.Response.DomainID;
            }

            return sendResult;
        }


        public void Delete()
        {
            TryDelete().ThrowErrorExceptions();
        }

        /// <summary>
        /// The current SelectorValues are sent along with DomainID, so the list held in this object
        /// decides what the delete request carries.
        /// </summary>
        public DeleteDomainSelectorsRequest.SendResult TryDelete()
        {
            DeleteDomainSelectorsRequest request = new DeleteDomainSelectorsRequest();
            
            request.DomainID = this.DomainID;
            
            request.SelectorValues = this.SelectorValues;
            
            DeleteDomainSelectorsRequest.SendResult sendResult = request.TrySend(olt);
            
            if (sendResult.IsSuccess)
            {
                this.DomainID = sendResult.Response.DomainID;
            }

            return sendResult;
        }
        #endregion

        #region ICloneable Members
        /// <summary>
        /// The copy uses the same connection but gets its own cloned selector list. The connection
        /// plays no part in Equals.
        /// </summary>
        public DomainSelectorsUtil Clone()
        {
            DomainSelectorsUtil retval = new DomainSelectorsUtil(olt);
            retval.DomainID = this.DomainID;

            retval.SelectorValues = this.SelectorValues.Clone();

            return retval;
        }

        /// <summary>
        /// Creates a copy of the items containing the same data in both
        /// </summary>
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        #region IEquatable<DomainSelectorsUtil> Members
        /// <summary>
        /// Determines if two DomainSelectorsUtils are equal.
        /// </summary>
        public bool Equals(DomainSelectorsUtil other)
        {
            if (other == null)
                return false;

            if (this.DomainID != other.DomainID)
                return false;

            if (!this.SelectorValues.EntriesEqual(other.SelectorValues))
                return false;

            return true;
        }
        #endregion

        #region Message Packing / Unpacking
        /// <summary>
        /// The layout is a 16-bit DomainID, a 16-bit count, then each selector value packed in list
        /// order. Unpack reads the same sequence back.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(DomainID);

            writer.Write(SelectorValuesCount);

            for (int i = 0; i < SelectorValues.Count; i++)
            {
                SelectorValues[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // DomainID is assigned through its property, so listeners get a PropertyChanged
                // event only when the value changes.
                DomainID = reader.ReadUInt16();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("DomainID");
            }

            // This local shadows the SelectorValuesCount property, so the loop below compares
            // against the count read from the stream, not the list's current size.
            ushort SelectorValuesCount = 0;
            try
            {
                SelectorValuesCount = reader.ReadUInt16();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("SelectorValuesCount");
            }

            try
            {
                SelectorValues.Clear();
                // For example, a count of 2 clears the list and unpacks values until it holds 2,
                // while a count of 0 leaves it empty.
                while (SelectorValues.Count < SelectorValuesCount)
                {
                    DomainSelectorValue value = new DomainSelectorValue();
                    value.Unpack(reader);
                    SelectorValues.Add(value);
                }
            }
            catch (MessageUnpackException e)
            {
                // Only MessageUnpackException is rewrapped here, as "SelectorValues" with the
                // inner FailurePath; any other exception passes through unchanged.
                throw new MessageUnpackException("SelectorValues", e.FailurePath);
            }
        }
        #endregion
    }
}
