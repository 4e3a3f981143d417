using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Holder/utility class for use with the <see cref="Ixnedex.Host.Messages.Version1.GetDbaPollingRateHighResolutionResponse"/>,
    /// <see cref="Ixnedex.Host.Messages.Version1.SetDbaPollingRateHighResolutionRequest"/> message family.
    /// Performs commands like get/set over a user-provided <see cref="OltCommunicationLib.OltCommunication"/>.
    /// </summary>
    public class DbaPollingRateHighResolutionUtil : PackableNotifyBase, ICloneable, IEquatable<DbaPollingRateHighResolutionUtil>
    {
        /// <summary>
        /// May be null until a connection is supplied; sends made before then pass null to the
        /// request.
        /// </summary>
        private OltCommunication olt;
        /// <summary>
        /// Same fixed eight-entry bounds as the message field, so values can move between them.
        /// </summary>
        private BoundedList<UInt16> rates;

        /// <summary>
        /// Polling rate for level [N] (one per level, x65.5us)
        /// </summary>
        public BoundedList<ushort> Rates
        {
            get
            {
                return rates;
            }
            set
            {
                // Assigning the same list does nothing and raises no event.
                if (value == Rates)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // Only a list with the same 8..8 bounds is accepted, so received responses fit.
                if ((value.MinimumEntries != rates.MinimumEntries) || (value.MaximumEntries != rates.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                rates = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Rates"));
            }
        }

        /// <summary>
        /// Initialize a new utility class object with the supplied OLT communication interface.
        /// </summary>
        /// <param name="olt">The communication object to interface with the OLT.</param>
        public DbaPollingRateHighResolutionUtil(OltCommunication olt)
        {
            // Connection set before the list is built; this assignment does not read the rates.
            this.ReInitializeOltConnection(olt);
            rates= new BoundedList<ushort>(8,8);
        }

        /// <summary>
        /// Initialize a new utility class object with no OLT communication interface.
        /// Use <see cref="ReInitializeOltConnection"/> to set the interface.
        /// </summary>
        public DbaPollingRateHighResolutionUtil() 
            : this(null)
        { }
        /// <summary>Updates the OLT connection for this utility class.
        /// <remarks>Does NOT copy the current/stored values to the new OLT.</remarks></summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            // Only swaps the connection; stored rates stay as they are and are not sent.
            this.olt = olt;
        }

        /// <summary>Get from the OLT, all fields. Updates local values. Throws an exception on fail.</summary>
        public void Get() 
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>Get from the OLT, all fields. Updates local values. Signals on fail.</summary>
        public GetDbaPollingRateHighResolutionRequest.SendResult TryGet()
        {
            var request = new GetDbaPollingRateHighResolutionRequest();
            // The connection may be null here if none was ever supplied.
            var result = request.TrySend(olt);
            // Local rates change only on success; a failed read leaves previous values in place.
            if (result.IsSuccess)
            {
                // Adopts the response's list itself rather than a copy, so both objects share one
                // list.
                this.Rates = result.Response.Rates;
            }
            return result;
        }

        /// <summary>Set on the OLT, all fields. Uses current local values. Throws an exception on fail.</summary>
        public void Set() 
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>Set on the OLT, all fields. Uses current local values. Signals on fail.</summary>
        public SetDbaPollingRateHighResolutionRequest.SendResult TrySet()
        {
            var request = new SetDbaPollingRateHighResolutionRequest();
            // Rates cannot be null after construction, so in practice the local list is always
            // used.
            if (Rates != null)
            {
                // The request shares this list; editing it before the send finishes changes what
                // is sent.
                request.Rates = Rates;
            }
            var result = request.TrySend(olt);
            return result;
        }

        public DbaPollingRateHighResolutionUtil Clone()
        {
            // The copy shares the connection but gets its own cloned rates list.
            var copy = new DbaPollingRateHighResolutionUtil(olt);
            copy.Rates = (BoundedList<UInt16>)this.Rates.Clone();
            return copy;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Compares only the rates; the connection takes no part in equality.
        /// </summary>
        public bool Equals(DbaPollingRateHighResolutionUtil other)
        {
            if (other == null)
            {
                return false;                
            }
            if (Rates != null)
            {
                if (!Rates.EntriesEqual(other.Rates))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same wire layout as the message: eight 16-bit rates in order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            for (int i0 = 0; i0 < Rates.Count; i0++)
            {   
                writer.Write((Rates)[i0]);
            }
        }

        /// <summary>
        /// Fills the existing eight entries in place; a short read is reported against Rates.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try 
            {
                for (int i0 = 0; i0 < Rates.Count; i0++)
                {   
                    (Rates)[i0] = reader.ReadUInt16();
                }
            } 
            catch (Exception)
            {
                throw new MessageUnpackException("Rates");
            }
        }
    }
}
