using System;
using System.IO;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Utility for get and set Onu Advanced Rules list.
    /// Implements the object persistence:
    /// * Load from ONU with Get or TryGet
    /// * Make changes locally
    /// * Send changes to ONU with Set or TrySet
    /// * Restore state from ONU with Get or TryGet without creating a new object
    /// Also supports ICloneble for making backups and PropertyChanged for UI integration.
    /// </summary>
    public class OnuRulesAdvancedUtil : PackableNotifyBase, ICloneable, IEquatable<OnuRulesAdvancedUtil>
    {
        /// <summary>
        /// Connection used by every Get, Set and Delete; null is accepted here and is only a
        /// problem once a request is sent.
        /// </summary>
        private OltCommunication olt;
        private PortLabel onuPort;
        private OnuGlobalRulesFlags flags;
        private BoundedList<OnuRuleEntry> rules;

        /// <summary>
        /// Take the olt connection to use for transmission. Can be null
        /// </summary>
        public OnuRulesAdvancedUtil(OltCommunication olt)
        {
            // The port, flags and rules start at defaults so that Unpack and TryGet can fill this
            // object in place.
            ReInitializeOltConnection(olt);
            onuPort = new PortLabel();
            flags = OnuGlobalRulesFlags.None;
            rules = new BoundedList<OnuRuleEntry>(0, 255);
        }

        public OnuRulesAdvancedUtil()
            : this(null)
        {
        }

        /// <summary>
        /// ONU port where the rules are contained. 
        /// Observable property - fires PropertyChanged("OnuPort") when changed.
        /// </summary>
        public PortLabel OnuPort
        {
            get { return onuPort; }
            set
            {
                // Equal values raise no event, so PropertyChanged fires only on a real change.
                if (value == OnuPort)
                    return;
                if (value == null)
                    throw new ArgumentNullException();

                onuPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuPort"));
            }
        }

        /// <summary>
        /// Flags specifiying the operation of advanced rules
        /// Observable property - fires PropertyChanged("Flags") when changed.
        /// </summary>
        public OnuGlobalRulesFlags Flags
        {
            get { return flags; }
            set
            {
                if (value == Flags)
                    return;

                flags = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Flags"));
            }
        }

        /// <summary>
        /// Number of elements in Rules
        /// </summary>
        public byte RulesCount { get { return (byte)Rules.Count; } }

        /// <summary>
        /// Rule entries and types
        /// Observable property - fires PropertyChanged("Rules") when changed.
        /// </summary>
        public BoundedList<OnuRuleEntry> Rules
        {
            get { return rules; }
            set
            {
                // Reference comparison, not element comparison: assigning a different list with
                // the same entries still raises the event.
                if (ReferenceEquals(value, Rules))
                    return;
                if (value == null)
                    throw new ArgumentNullException();

                // The replacement list must keep the same bounds as the current one, so size
                // limits stay fixed for the life of this object.
                if ((value.MinimumEntries != rules.MinimumEntries) || (value.MaximumEntries != rules.MaximumEntries))
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                rules = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Rules"));
            }
        }

        /// <summary>
        /// Change the olt this object will use for transmitting requests. 
        /// Use this after re-opening a port or changing the execution thread.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Get values with default timeout. This method updates the object's values.
        /// Throws exceptions on error: error, timeout, CRC, etc.
        /// </summary>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Try to get values with the default timeout. This method updates the object's values.
        /// Returns exceptions on error: error, timeout, CRC, etc.
        /// Provides detailed information about the request and response.
        /// </summary>
        public GetOnuRulesAdvancedRequest.SendResult TryGet()
        {
            GetOnuRulesAdvancedRequest request = new GetOnuRulesAdvancedRequest();
            request.OnuPort = OnuPort;

            GetOnuRulesAdvancedRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // On success the object is refreshed from the response; on failure its values are
                // left as they were.
                OnuPort = result.Response.OnuPort;
                Flags = result.Response.Flags;
                // The response's list is adopted by reference, so later edits to Rules also change
                // result.Response.Rules.
                Rules = result.Response.Rules;
            }

            return result;
        }

        /// <summary>
        /// Set values with the default timeout. 
        /// Throws exceptions on error: error, timeout, CRC, etc.
        /// </summary>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Set values with the default timeout. 
        /// Returns exceptions on error: error, timeout, CRC, etc.
        /// Provides detailed information about the request and response.
        /// This method updates the object's values from the response if necessary.
        /// </summary>
        public SetOnuRulesAdvancedRequest.SendResult TrySet()
        {
            SetOnuRulesAdvancedRequest request = new SetOnuRulesAdvancedRequest();
            request.OnuPort = OnuPort;
            request.Flags = Flags;
            request.Rules = Rules;

            SetOnuRulesAdvancedRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // Only the port is taken back from the response; Flags and Rules keep the values
                // that were sent.
                OnuPort = result.Response.OnuPort;
            }

            return result;
        }

        /// <summary>
        /// Delete values with the default timeout.
        /// Throws exceptions on error: error, timeout, CRC, etc.
        /// </summary>
        public void Delete()
        {
            TryDelete().ThrowErrorExceptions();
        }

        /// <summary>
        /// Try to delete values with the default timeout.
        /// Returns exceptions on error: error, timeout, CRC, etc.
        /// Provides detailed information about the request and response.
        /// </summary>
        public DeleteOnuRulesAdvancedRequest.SendResult TryDelete()
        {
            DeleteOnuRulesAdvancedRequest request = new DeleteOnuRulesAdvancedRequest();
            request.OnuPort = OnuPort;
            request.Flags = Flags;
            request.Rules = Rules;

            DeleteOnuRulesAdvancedRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // As with TrySet, only the port comes back from the response and the local rules
                // are not cleared.
                OnuPort = result.Response.OnuPort;
            }
            return result;
        }

        /// <summary>
        /// Make a deep copy of this object
        /// </summary>
        public OnuRulesAdvancedUtil Clone()
        {
            // The clone shares the same olt connection; only the data values are copied.
            OnuRulesAdvancedUtil val = new OnuRulesAdvancedUtil(olt);

            val.OnuPort = OnuPort.Clone();
            val.Flags = Flags;
            // Rules must be assigned a list with matching bounds, which Rules.Clone is expected to
            // give.
            val.Rules = Rules.Clone();
            return val;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Compare if all the values of this and other are equal. 
        /// List properties are compared element by element
        /// </summary>
        public bool Equals(OnuRulesAdvancedUtil other)
        {
            if (other == null)
                return false;

            return this.OnuPort.Equals(other.OnuPort) &&
                this.Flags.Equals(other.Flags) &&
                this.Rules.EntriesEqual(other.Rules);
        }

        /// <summary>
        /// Convert this object's data to a byte array
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            OnuPort.Pack(writer);
            writer.Write((byte)Flags);

            // The count is written as one byte; the list holds at most 255 rules.
            writer.Write((byte)(Rules.Count));

            // Entries follow the count in list order; Unpack reads them back in that same order.
            for (int i = 0; i < Rules.Count; i++)
                Rules[i].Pack(writer);
        }

        /// <summary>
        /// Convert a byte array to this object's data
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                OnuPort.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                // The nested failure path is kept under "OnuPort" so the caller can see which
                // sub-field failed.
                throw new MessageUnpackException("OnuPort", e.FailurePath);
            }
            try
            {
                Flags = (OnuGlobalRulesFlags)(byte)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Flags");
            }

            // Field order is port, flags, count, rules; it must match Pack exactly.
            byte rulesCount = 0;
            try
            {
                rulesCount = (byte)(reader.ReadByte());
            }
            catch (Exception)
            {
                throw new MessageUnpackException("RulesCount");
            }
            try
            {
                // Existing rules are dropped before reading, so a failed unpack leaves a partly
                // filled list.
                Rules.Clear();
                // A count of zero leaves Rules empty and reads nothing more.
                while (Rules.Count < rulesCount)
                {
                    OnuRuleEntry val = new OnuRuleEntry();
                    val.Unpack(reader);
                    Rules.Add(val);
                }
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Rules", e.FailurePath);
            }
        }
    }

}
