/*
 * Keeps a stateful copy of message 646 tied to one OLT connection. Clear is set on this object,
 * and TrySend then builds an OpticalPowerSaveReportRequest from it, sends it over the stored
 * OltCommunication and, on success, copies the response's Onus list back here. Send does the same
 * but turns result errors into exceptions. The object also packs its Clear flag and list together,
 * compares and clones by value, and raises PropertyChanged in the same way as the request and
 * response classes.
 */
using System;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures; using Ixnedex.Host.Messages.Tip; 
namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class OpticalPowerSaveReportUtil : PackableNotifyBase, ICloneable, IEquatable<OpticalPowerSaveReportUtil>
    {
        /// <summary>
        /// Changed only through ReInitializeOltConnection. It is null after the parameterless
        /// constructor, and Clone passes the same object on rather than copying it.
        /// </summary>
        private OltCommunication olt;
        private bool clear;
        private BoundedList<OpticalSleepReport> onus;

        public OpticalPowerSaveReportUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            this.clear = false;
            this.onus = new BoundedList<OpticalSleepReport>();
        }

        /// <summary>
        /// Leaves the connection null, so ReInitializeOltConnection has to be called before TrySend
        /// or Send, which would otherwise call Send on a null reference.
        /// </summary>
        public OpticalPowerSaveReportUtil()
            : this(null)
        { }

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
                if (value == this.Clear)
                    return;
                this.clear = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Clear"));
            }
        }


        /// <summary>
        /// Onus
        /// BoundedList[OpticalSleepReport] One entry for every ONU provisioned for optical power save
        /// </summary>
        public BoundedList<OpticalSleepReport> Onus
        {
            get { return this.onus; }
            set
            {
                // Follows the same rules as OpticalPowerSaveReportResponse.Onus: the same
                // reference is a no-op, null throws, and the bounds must match the current list.
                if (object.ReferenceEquals(value, this.Onus))
                    return;
                if (object.ReferenceEquals(value, null))
                    throw new ArgumentNullException();
                if (value.MinimumEntries != this.onus.MinimumEntries
                    || value.MaximumEntries != this.onus.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                this.onus = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Onus"));
            }
        }


        #endregion //Properties
        #region Transaction state/member methods
        /// <summary>
        /// Re-preps this object to use a new OLT communcation source
        /// </summary>
        /// <param name="olt">The new OLT communication object to use</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Send()
        {
            // Runs TrySend and throws for any errors recorded in its result.
            this.TrySend().ThrowErrorExceptions();
        }

        public OpticalPowerSaveReportRequest.SendResult TrySend()
        {
            OpticalPowerSaveReportRequest request = new OpticalPowerSaveReportRequest();
            request.Clear = this.Clear;

            // Uses whatever connection is stored when the call is made, so calling
            // ReInitializeOltConnection between sends redirects the later ones.
            OpticalPowerSaveReportRequest.SendResult result = request.TrySend(olt);
            if(result.IsSuccess)
            {
                // The response's list is taken by reference through the Onus setter, so
                // PropertyChanged is raised and this object then shares the list with
                // result.Response.
                this.Onus = result.Response.Onus;
            }
            return result;
        }
        #endregion

        #region IEquatable<OpticalPowerSaveReportUtil> Members

        public bool Equals(OpticalPowerSaveReportUtil other)
        {
            if (object.ReferenceEquals(other, null))
                return false;
            // Both Clear and the list entries must match, and the OLT connection is not compared.
            return this.Clear.Equals(other.Clear) 
                && this.Onus.EntriesEqual(other.Onus);
        }

        #endregion


        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Clear goes first as one byte, then the entries follow with no count, in the same
            // order that Unpack reads them.
            writer.Write(this.Clear);
            for (int i1 = 0; i1 < this.Onus.Count; i1++)
            {
                this.Onus[i1].Pack(writer);
            }
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                this.Clear = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("Clear");
            }

            try
            {
                // The list is emptied only after Clear has been read, so a failure while reading
                // Clear leaves the old entries in place.
                this.Onus.Clear();
                // Every byte after the Clear byte is read as OpticalSleepReport entries until the
                // stream ends.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    OpticalSleepReport listItem = new OpticalSleepReport();
                    listItem.Unpack(reader);
                    this.Onus.Add(listItem);
                }

            }
            catch (MessageFramework.MessageUnpackException ex)
            {
                throw new MessageFramework.MessageUnpackException("Onus", ex.FailurePath);
            }
        }
        #region ICloneable<OpticalPowerSaveReportUtil> Members
        public OpticalPowerSaveReportUtil Clone()
        {
            // The clone uses the same OLT connection object as the original.
            OpticalPowerSaveReportUtil clone = new OpticalPowerSaveReportUtil(this.olt);
            clone.Clear = this.Clear;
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
