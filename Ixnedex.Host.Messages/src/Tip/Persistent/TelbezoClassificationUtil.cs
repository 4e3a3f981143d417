/*
 * Keeps a local copy of one ONU port's classification and syncs it with the device through get,
 * add and delete messages. Each Try method builds a request from the current TargetPort (plus
 * Rules, for add and delete) and sends it over the stored connection. On success it writes
 * response values back through the property setters, which raise change notifications. The plain
 * methods call ThrowErrorExceptions afterwards. Pack and Unpack persist the port and rules
 * locally; the connection is left out of both the byte layout and equality.
 */
using System;
using System.ComponentModel;
using System.IO;
using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    // TELBEZO classification utility
    /// </summary>
    public class TelbezoClassificationUtil : PackableNotifyBase, ICloneable, IEquatable<TelbezoClassificationUtil>
    {
        private OltCommunicationLib.OltCommunication olt;
        private TelbezoOnuPortLabelBase targetPort;
        private BoundedList<TelbezoOnuClassifRule> rules;

        public TelbezoClassificationUtil(OltCommunicationLib.OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            // Initialize non-nullable types
            targetPort = new TelbezoOnuPortLabel21();
            // Both fields start non-null, with TelbezoOnuPortLabel21 as the initial port type. The
            // rules list starts empty with whatever bounds a new BoundedList gets, and the Rules
            // setter afterwards accepts only lists with those same bounds.
            rules = new BoundedList<TelbezoOnuClassifRule>();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public TelbezoClassificationUtil()
            :this(null)
        {}

        /// <summary>
        /// Target ONU port
        /// </summary>
        public TelbezoOnuPortLabelBase TargetPort
        {
            get { return targetPort; }
            set
            {
                // Assigning the object already held does nothing and raises no notification.
                if(object.ReferenceEquals(value, this.TargetPort))
                    return;
                if(object.ReferenceEquals(value, null))
                    throw new ArgumentNullException();

                targetPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }

        /// <summary>
        /// Number of elements in Rules
        /// </summary>
        public byte RulesCount { get { return (byte)Rules.Count; } }

        /// <summary>
        /// Classification rules
        /// </summary>
        public BoundedList<TelbezoOnuClassifRule> Rules
        {
            get { return rules; }
            set
            {
                if(object.ReferenceEquals(value, this.Rules))
                    return;
                if(object.ReferenceEquals(value, null))
                    throw new ArgumentNullException();
                // Example: if the current list allows 0 to 8 entries, a list allowing 0 to 16 is
                // rejected. The bounds set at construction therefore hold for the object's whole
                // life.
                if(value.MinimumEntries != rules.MinimumEntries || 
                    value.MaximumEntries != rules.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                rules = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Rules"));
            }
        }

        #region Communication Members
        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        public GetTelbezoClassificationRequest.SendResult TryGet()
        {
            var req = new GetTelbezoClassificationRequest();
            // The request holds the same port object, not a copy.
            req.TargetPort = TargetPort;
            var bu = req.TrySend(olt);

            if(bu.IsSuccess)
            {
                // On success, the response's own port and rule objects are stored rather than
                // copies, and the Rules setter's bounds check applies to the response's list. A
                // failed result leaves local state unchanged.
                TargetPort = bu.Response.TargetPort;
                Rules = bu.Response.Rules;
            }
            return bu;
        }

        public void Add()
        {
            TryAdd().ThrowErrorExceptions();
        }

        public AddTelbezoClassificationRequest.SendResult TryAdd()
        {
            var req = new AddTelbezoClassificationRequest();
            req.TargetPort = TargetPort;
            req.Rules = Rules;
            var bu = req.TrySend(olt);

            if(bu.IsSuccess)
            {
                // Only the port is refreshed on success; the local rules stay as they were sent.
                TargetPort = bu.Response.TargetPort;
            }
            return bu;
        }

        public void Delete()
        {
            TryDelete().ThrowErrorExceptions();
        }

        public DeleteTelbezoClassificationRequest.SendResult TryDelete()
        {
            var req = new DeleteTelbezoClassificationRequest();
            req.TargetPort = TargetPort;
            req.Rules = Rules;
            var bu = req.TrySend(olt);

            if(bu.IsSuccess)
            {
                TargetPort = bu.Response.TargetPort;
            }
            return bu;
        }
        #endregion

        #region Cloneable members
        public TelbezoClassificationUtil Clone()
        {
            var n = new TelbezoClassificationUtil(this.olt);
            // Port and rules are deep copied through the setters, so the cloned list faces the
            // same bounds check; the connection is shared.
            n.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            n.Rules = Rules.Clone();
            return n;
        }
        
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region IEquatable members
        public bool Equals(TelbezoClassificationUtil other)
        {
            if (object.ReferenceEquals(other, null))
                return false;
            // The port is compared with Equals and the rules by their entries, so two objects
            // whose separate lists hold equal rules are equal.
            return 
                this.TargetPort.Equals(other.TargetPort) &&
                this.Rules.EntriesEqual(other.Rules);
        }
        #endregion

        #region IPackable Members
        public override void Pack(BinaryWriter writer)
        {
            // Byte layout: the packed port, one count byte, then each rule packed in order. Unpack
            // reads back the same order.
            this.TargetPort.Pack(writer);
            writer.Write(RulesCount);
            for (int count = 0; count < Rules.Count; count++)
            {
                this.Rules[count].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The result goes through the setter, so a new port object replaces the current
                // one and raises a notification. Failures are rethrown naming TargetPort, with the
                // inner failure path kept.
                this.TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException msgEx)
            {
                throw new MessageUnpackException("TargetPort", msgEx.FailurePath);
            }

		    byte length_Rules = default(byte);
		    try
		    {
                // Any read failure, such as reaching the end of the stream, becomes a
                // MessageUnpackException naming RulesCount.
                length_Rules = reader.ReadByte();
		    }
		    catch (Exception)
		    {
		        throw new MessageUnpackException("RulesCount");
		    }

		    try
		    {
                // Existing rules are cleared first, so unpacking replaces the list rather than
                // appending to it. Example: a count byte of 3 reads exactly three rules, and a
                // count of 0 leaves the list empty.
                this.Rules.Clear();
                while (this.Rules.Count < length_Rules)
                {
                    var element_Rules = new TelbezoOnuClassifRule();
                    element_Rules.Unpack(reader);
                    this.Rules.Add(element_Rules);
                }
		    }
		    catch (MessageUnpackException msgEx)
		    {
		        throw new MessageUnpackException("Rules", msgEx.FailurePath);
		    }
        }

        #endregion
    }
}
