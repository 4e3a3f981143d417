/*
 * Holds one port's automatic port-reset settings as change-notifying properties for data binding,
 * and moves them to and from a device connection. TryGet sends the current Port in a get request
 * and, on success, copies every returned value back through the property setters. TrySet sends all
 * seven values and, on success, reads back only the port. Pack and Unpack write and read the same
 * seven values in the same fixed order. The connection object is kept in a field and can be
 * replaced after a reconnect.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// This is the interface that should be used with Code Behind databinding.
    /// </summary>
    public class AutomaticPortResetControlUtil : PackableNotifyBase, ICloneable, IEquatable<AutomaticPortResetControlUtil>
    {
        /// <summary>
        /// Stored exactly as passed, so it is null when the parameterless constructor is used until
        /// ReInitializeOltConnection supplies one; Get, Set, TryGet and TrySet all send through it.
        /// </summary>
        private OltCommunication olt;
        #region Properties
        PortLabel port;
        public PortLabel Port
        {
          get { return port; }
          set
          {
             // Returning early on an equal value means PropertyChanged fires only on a real
             // change; the same pattern repeats in every setter below.
             if (value == this.Port)
                return;

             // A null port is rejected only after the equality check, so Port otherwise never
             // holds null through this setter.
             if (value == null)
                throw new ArgumentNullException();

             port = value;
             OnPropertyChanged(new PropertyChangedEventArgs("Port"));
          }
        }
        bool enabled;
        public bool Enabled
        {
          get { return enabled; }
          set
          {
             if (value == this.Enabled)
                return;


             enabled = value;
             OnPropertyChanged(new PropertyChangedEventArgs("Enabled"));
          }
        }
        uint waitBeforeTriggerLinksUp;
        public uint WaitBeforeTriggerLinksUp
        {
          get { return waitBeforeTriggerLinksUp; }
          set
          {
             if (value == this.WaitBeforeTriggerLinksUp)
                return;


             waitBeforeTriggerLinksUp = value;
             OnPropertyChanged(new PropertyChangedEventArgs("WaitBeforeTriggerLinksUp"));
          }
        }
        uint waitBetweenResetLinksUp;
        public uint WaitBetweenResetLinksUp
        {
          get { return waitBetweenResetLinksUp; }
          set
          {
             if (value == this.WaitBetweenResetLinksUp)
                return;


             waitBetweenResetLinksUp = value;
             OnPropertyChanged(new PropertyChangedEventArgs("WaitBetweenResetLinksUp"));
          }
        }
        uint waitBeforeTriggerLinksDown;
        public uint WaitBeforeTriggerLinksDown
        {
          get { return waitBeforeTriggerLinksDown; }
          set
          {
             if (value == this.WaitBeforeTriggerLinksDown)
                return;


             waitBeforeTriggerLinksDown = value;
             OnPropertyChanged(new PropertyChangedEventArgs("WaitBeforeTriggerLinksDown"));
          }
        }
        uint timeToAllowAfterTrigger;
        public uint TimeToAllowAfterTrigger
        {
          get { return timeToAllowAfterTrigger; }
          set
          {
             if (value == this.TimeToAllowAfterTrigger)
                return;


             timeToAllowAfterTrigger = value;
             OnPropertyChanged(new PropertyChangedEventArgs("TimeToAllowAfterTrigger"));
          }
        }
        uint timeToHoldLaserOff;
        public uint TimeToHoldLaserOff
        {
          get { return timeToHoldLaserOff; }
          set
          {
             if (value == this.TimeToHoldLaserOff)
                return;


             timeToHoldLaserOff = value;
             OnPropertyChanged(new PropertyChangedEventArgs("TimeToHoldLaserOff"));
          }
        }
        #endregion
        #region Constructors

        /// <summary>
        /// This function is public and should be used any time the olt object himself is instantiated. 
        /// Because the Olt object may be recreated due to a connection lost, the Olt object that will be used
        /// need to be passed before the message is used first.
        /// </summary>
        public AutomaticPortResetControlUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            // Fields are assigned directly rather than through the properties, so construction
            // raises no PropertyChanged events.
            port = new PortLabel();
            enabled = false;
            // Each default is stored as a literal divided by five, e.g. 50000 / 5 gives 10000 and
            // 150000000 / 5 gives 30000000, all of which fit in a uint.
            waitBeforeTriggerLinksUp = (50000 / 5);
            waitBetweenResetLinksUp = (250000 / 5);
            waitBeforeTriggerLinksDown = (150000000 / 5);
            timeToAllowAfterTrigger = (1000 / 5);
            timeToHoldLaserOff = (2500 / 5);
        }

        /// <summary>
        /// This function is public and should be used when the olt object where not yet instantiated.
        /// Because the Olt object may be recreated due to a connection lost, the Olt object that will be used
        /// need to be passed before the message is used first.
        /// </summary>
        public AutomaticPortResetControlUtil() : this((OltCommunication)null)
        {
        }

        #endregion

        #region Operation functions

        /// <summary>
        /// This function is public and should be used any time the olt object himself is instantiated. 
        /// Because the Olt object may be recreated due to a connection lost, the Olt object that will be used
        /// need to be passed before the message is used first.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            // ThrowErrorExceptions turns a failed result into an exception, so Get either updates
            // the properties or throws, while TryGet leaves the choice to the caller.
            TryGet().ThrowErrorExceptions();
        }

        public GetAutomaticPortResetControlRequest.SendResult TryGet()
        {
            var msg = new GetAutomaticPortResetControlRequest();

            // Only the port goes into the request; the other six values are not sent and are
            // replaced from the response.
            msg.Port = Port;

            var result = msg.TrySend(olt);

            // On failure nothing is copied, so the object keeps its previous values.
            if (result.IsSuccess)
            {
                // Assigning through the setters raises PropertyChanged only for values that differ
                // from the current ones, so bound views refresh just what changed.
                Port = result.Response.Port;
                Enabled = result.Response.Enabled;
                WaitBeforeTriggerLinksUp = result.Response.WaitBeforeTriggerLinksUp;
                WaitBetweenResetLinksUp = result.Response.WaitBetweenResetLinksUp;
                WaitBeforeTriggerLinksDown = result.Response.WaitBeforeTriggerLinksDown;
                TimeToAllowAfterTrigger = result.Response.TimeToAllowAfterTrigger;
                TimeToHoldLaserOff = result.Response.TimeToHoldLaserOff;
            }

            return result;
        }

        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }
        public SetAutomaticPortResetControlRequest.SendResult TrySet()
        {
            var msg = new SetAutomaticPortResetControlRequest();

            msg.Port = Port;
            msg.Enabled = Enabled;
            msg.WaitBeforeTriggerLinksUp = WaitBeforeTriggerLinksUp;
            msg.WaitBetweenResetLinksUp = WaitBetweenResetLinksUp;
            msg.WaitBeforeTriggerLinksDown = WaitBeforeTriggerLinksDown;
            msg.TimeToAllowAfterTrigger = TimeToAllowAfterTrigger;
            msg.TimeToHoldLaserOff = TimeToHoldLaserOff;

            var result = msg.TrySend(olt);

            if (result.IsSuccess)
            {
                // Only the port is taken back from the response; the other six properties keep the
                // values that were sent.
                Port = result.Response.Port;
            }


            return result;
            
        }

        public AutomaticPortResetControlUtil Clone()
        {
            // The copy shares the same connection object but gets its own PortLabel from
            // Port.Clone, so the copy and the original do not hold the same port reference.
            AutomaticPortResetControlUtil newSettings = new AutomaticPortResetControlUtil(olt);
            newSettings.Port = Port.Clone();
            newSettings.Enabled = Enabled;
            newSettings.WaitBeforeTriggerLinksUp = WaitBeforeTriggerLinksUp;
            newSettings.WaitBetweenResetLinksUp = WaitBetweenResetLinksUp;
            newSettings.WaitBeforeTriggerLinksDown = WaitBeforeTriggerLinksDown;
            newSettings.TimeToAllowAfterTrigger = TimeToAllowAfterTrigger;
            newSettings.TimeToHoldLaserOff = TimeToHoldLaserOff;


            return newSettings;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public bool Equals(AutomaticPortResetControlUtil other)
        {
            if (ReferenceEquals(other, null))
                return false;

            // Compares the port and the six settings; the connection object is not part of
            // equality, so two instances bound to different connections can still be equal.
            return Port.Equals(other.Port)
                && Enabled.Equals(other.Enabled)
                && WaitBeforeTriggerLinksUp.Equals(other.WaitBeforeTriggerLinksUp)
                && WaitBetweenResetLinksUp.Equals(other.WaitBetweenResetLinksUp)
                && WaitBeforeTriggerLinksDown.Equals(other.WaitBeforeTriggerLinksDown)
                && TimeToAllowAfterTrigger.Equals(other.TimeToAllowAfterTrigger)
                && TimeToHoldLaserOff.Equals(other.TimeToHoldLaserOff)
                ;
        }

        #endregion

        #region Communication Functions

        /// <summary>
        /// The write order is the wire layout: the port, then Enabled as a one-byte bool, then five
        /// 32-bit unsigned values; Unpack must read in exactly this order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Port.Pack(writer);
            writer.Write(Enabled);
            writer.Write(WaitBeforeTriggerLinksUp);
            writer.Write(WaitBetweenResetLinksUp);
            writer.Write(WaitBeforeTriggerLinksDown);
            writer.Write(TimeToAllowAfterTrigger);
            writer.Write(TimeToHoldLaserOff);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Fills the existing PortLabel in place rather than replacing it.
                this.Port.Unpack(reader);
            }
            catch (Exception)
            {
                // The original exception is discarded, and only the name of the field that failed
                // is reported.
                throw new MessageUnpackException("Port");
            }

            try
            {
                // Fields are assigned one at a time through the setters, so if a later read fails,
                // the values read before it stay applied and their change events have already
                // fired.
                this.Enabled = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Enabled");
            }

            try
            {
                this.WaitBeforeTriggerLinksUp = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("WaitBeforeTriggerLinksUp");
            }

            try
            {
                this.WaitBetweenResetLinksUp = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("WaitBetweenResetLinksUp");
            }

            try
            {
                this.WaitBeforeTriggerLinksDown = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("WaitBeforeTriggerLinksDown");
            }

            try
            {
                this.TimeToAllowAfterTrigger = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TimeToAllowAfterTrigger");
            }

            try
            {
                this.TimeToHoldLaserOff = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TimeToHoldLaserOff");
            }
        }

        #endregion

    }



}
