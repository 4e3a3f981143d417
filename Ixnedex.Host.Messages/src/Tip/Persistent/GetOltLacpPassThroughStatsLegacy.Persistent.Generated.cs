/*
 * Wraps the legacy OLT LACP pass-through statistics query around a stored connection and local
 * Target, ResetOnRead and Param values. TryGet sends Target and ResetOnRead in a new request and,
 * only on success, replaces Target and Param with the reply's values. Get does the same and also
 * throws any error held in the result. Pack writes Target, the ResetOnRead flag and Param in that
 * order, and Unpack must read them back in the same order.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class GetOltLacpPassThroughStatsLegacyUtil : PackableNotifyBase, ICloneable, IEquatable<GetOltLacpPassThroughStatsLegacyUtil>
    {
        OltCommunicationLib.OltCommunication olt;

        /// <summary>
        /// The fields are set directly, so construction raises no change events. The connection may
        /// be null until ReInitializeOltConnection supplies one.
        /// </summary>
        public GetOltLacpPassThroughStatsLegacyUtil(OltCommunicationLib.OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            target = new PortLabel();
			resetOnRead = false;
			param = new Ixnedex.Host.Messages.Tip.Structures.PassThroughStatsParams();
        }
        public GetOltLacpPassThroughStatsLegacyUtil() : this(null) { }
        PortLabel target;
        public PortLabel Target
        {
            get { return target; }
            set { 
                if (value == Target) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }
        bool resetOnRead;
        public bool ResetOnRead
        {
            get { return resetOnRead; }
            set { 
                // An unchanged value returns early with no event. Because this is a bool, no null
                // check is needed.
                if (value == ResetOnRead) { return; }

                resetOnRead = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ResetOnRead"));
            }
        }
        Ixnedex.Host.Messages.Tip.Structures.PassThroughStatsParams param;
        public Ixnedex.Host.Messages.Tip.Structures.PassThroughStatsParams Param
        {
            get { return param; }
            set {
                // An equal value returns early. A null value throws, which keeps Param non-null
                // for Equals, Pack and Clone.
                if (value == Param) { return; }
                if (value == null) { throw new ArgumentNullException(); }

                param = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Param"));
            }
        }

        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        public GetOltLacpPassThroughStatsLegacyRequest.SendResult TryGet()
        {
            GetOltLacpPassThroughStatsLegacyRequest request;
            request = new GetOltLacpPassThroughStatsLegacyRequest();
            
                // The request takes its values from this object's current state, so set Target and
                // ResetOnRead before calling TryGet.
                request.Target = Target;
                request.ResetOnRead = ResetOnRead;
            var result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // Target is also taken from the reply. On failure, Target and Param keep their
                // previous values.
                Target = result.Response.Target;
                Param = result.Response.Param;
            }
            
            return result;
        }

        public GetOltLacpPassThroughStatsLegacyUtil Clone()
        {
            // The clone shares the connection. Target and Param are cloned, and the bool flag is
            // copied by value.
            GetOltLacpPassThroughStatsLegacyUtil ret = new GetOltLacpPassThroughStatsLegacyUtil(olt);
            
                ret.Target = Target.Clone();
                ret.ResetOnRead = ResetOnRead;
                ret.Param = Param.Clone();
            return ret;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public bool Equals(GetOltLacpPassThroughStatsLegacyUtil other)
        {
            if (other == null) { return false; }
            // Compares all three data fields but not the connection.
            return Target.Equals(other.Target)
                && ResetOnRead.Equals(other.ResetOnRead)
                && Param.Equals(other.Param)
                ;
        }

        #region Packable members

        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
            // BinaryWriter stores the bool as one byte, which ReadBoolean reads back in Unpack.
            writer.Write(ResetOnRead);
            Param.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try { Target.Unpack(reader); }
            catch (Exception)
            { throw new MessageUnpackException("Target"); }
            try
            {
                ResetOnRead = reader.ReadBoolean();
            }
            catch (Exception)
            { throw new MessageUnpackException("ResetOnRead"); }
            try
            {
                // Only MessageUnpackException is caught here; it is rethrown naming Param together
                // with the inner FailurePath. Any other exception type from Param.Unpack
                // propagates unchanged.
                Param.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            { throw new MessageUnpackException("Param", ex.FailurePath); }
        }

        #endregion

    }
}
