/*
 * Keeps a reusable Target and Param for the manual loopback message, together with the OLT
 * connection used to send it. TrySend copies both members into a new EnableLoopbackManualRequest,
 * sends it, and on success adopts the response's Target. Send wraps TrySend and throws on failure.
 * Pack, Unpack and Equals cover only Target and Param, never the connection.
 */
using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class EnableLoopbackManualUtil
        : PackableNotifyBase, ICloneable, IEquatable<EnableLoopbackManualUtil>
    {
        #region NonGeneratedMembersOne
        
        /// <summary>
        /// May be null after the parameterless constructor until ReInitializeOltConnection supplies
        /// a connection.
        /// </summary>
        private OltCommunicationLib.OltCommunication olt;

        /// <summary>
        /// The connection is stored through ReInitializeOltConnection, so both paths set it the
        /// same way.
        /// </summary>
        public EnableLoopbackManualUtil(OltCommunicationLib.OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            
            this.target = new TaggedLabelUnknown();
            this.param = new ManualLoopbackParams();
        }
        
        /// <summary>
        /// Passes null as the connection, so a connection must be supplied before sending.
        /// </summary>
        public EnableLoopbackManualUtil()
            : this(null)
        {
        }
        
        #endregion

        #region InternalUtilityClasses
        #endregion

        private TaggedLabelBase target;
        public TaggedLabelBase Target
        {
            get { return this.target; }
            set
            {
                if (object.ReferenceEquals(value, this.Target)) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                this.target = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        private ManualLoopbackParams param;
        public ManualLoopbackParams Param
        {
            get { return this.param; }
            set
            {
                if (object.ReferenceEquals(value, this.Param)) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                this.param = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Param"));
            }
        }

        #region ManualMembers

        /// <summary>
        /// Only swaps the connection; Target and Param are kept.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }
        
        // Send the Send Request to the OLT, throws exception if it fails
        public void Send()
        {
            TrySend().ThrowErrorExceptions();
        }

        // Send the Send Request to the OLT
        // The utility automatically gets its data back from the response message if the operation was successful
        public EnableLoopbackManualRequest.SendResult TrySend()
        {
            EnableLoopbackManualRequest request = new EnableLoopbackManualRequest();
            // The request receives the same Target and Param objects, not copies, so changes to
            // them through the request show up here.
            request.Target = this.Target;
            request.Param = this.Param;

            // Sent without a timeout argument, using the request's plain TrySend overload.
            EnableLoopbackManualRequest.SendResult result = request.TrySend(this.olt);
            if (result.IsSuccess)
            {
                // Only Target is taken from the reply; Param is left as sent.
                this.Target = result.Response.Target;
            }
            return result;
        }
        

        /// <summary>
        /// The clone shares the connection but gets its own copies of Target and Param.
        /// </summary>
        public EnableLoopbackManualUtil Clone()
        {
            EnableLoopbackManualUtil result = new EnableLoopbackManualUtil(this.olt);
            result.Target = (TaggedLabelBase)this.Target.Clone();
            result.Param = (ManualLoopbackParams)this.Param.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
        #region EqualsMembers
        
        /// <summary>
        /// The connection is ignored, so utilities bound to different OLTs compare equal when their
        /// fields match.
        /// </summary>
        public bool Equals(EnableLoopbackManualUtil other)
        {
            if (other == null) { return false; }
            return
                   (this.Target.Equals(other.Target))
                 && (this.Param.Equals(other.Param))
                ;
        }
        
        #endregion
        #region PackMembers
        
        /// <summary>
        /// Writes Target then Param, the same order as EnableLoopbackManualRequest.Pack.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Target.Pack(writer);
            this.Param.Pack(writer);
        }
        
        #endregion
        #region UnpackMembers
        
        /// <summary>
        /// Mirrors the request's Unpack: Target is rebuilt from the stream, Param is filled in
        /// place, and only MessageUnpackException is wrapped with the field name.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try { this.Target=TaggedLabelBase.StaticUnpack(reader); }
            catch (MessageUnpackException ex) { throw new MessageUnpackException("Target", ex.FailurePath); }
            try { this.Param.Unpack(reader); }
            catch (MessageUnpackException ex) { throw new MessageUnpackException("Param", ex.FailurePath); }
        }
        
        #endregion
    }
}
