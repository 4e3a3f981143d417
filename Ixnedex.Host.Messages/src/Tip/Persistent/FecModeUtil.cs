/*
 * Keeps a local copy of one target's FEC settings and syncs it with the device through the OLT
 * connection held in olt. Get and TryGet send a GetFecModeRequest built from Target and, on
 * success, overwrite Target and both flags from the response; Set and TrySet send all three values
 * and, on success, take back only Target. Pack and Unpack use the same byte layout as
 * GetFecModeResponseBase, so the state can be stored and restored. Target must be set before Get,
 * since the request is built from it.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class FecModeUtil : PackableNotifyBase, ICloneable, IEquatable<FecModeUtil>
    {
        private OltCommunicationLib.OltCommunication olt;
        private Tip.Structures.TaggedLabelBase target;
        private bool upstreamFecEnabled;
        private bool downstreamFecEnabled;


        //Constructor
        public FecModeUtil(OltCommunicationLib.OltCommunication olt) 
        {
            // The parameterless constructor passes null here, so olt has to be assigned through
            // ReInitializeOltConnection before any send.
            ReInitializeOltConnection(olt);
            // Starts with an unknown-label placeholder so Target is never null; the setter keeps
            // that rule by rejecting null.
            this.target = new Ixnedex.Host.Messages.Tip.Structures.TaggedLabelUnknown();
            this.upstreamFecEnabled = false;
            this.downstreamFecEnabled = false;
        }

        public FecModeUtil()
            : this(null)
        {
        }

        /// <summary>
        /// Target ONU or ONU logical link
        /// </summary>
        public Structures.TaggedLabelBase Target
        {
            get { return target; }
            set
            {
                if (object.ReferenceEquals(value, this.Target)) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                target = value; OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }


   
        /// <summary>
        /// Is FEC enabled upstream?
        /// </summary>
        public bool UpstreamFecEnabled
        {
            get { return upstreamFecEnabled; }
            set
            {
                if (value == this.UpstreamFecEnabled) { return; }
                upstreamFecEnabled = value; OnPropertyChanged(new PropertyChangedEventArgs("UpstreamFecEnabled"));
            }
        }
          
   
        /// <summary>
        /// Is downstream FEC enabled
        /// </summary>
        public bool DownstreamFecEnabled
        {
            get { return downstreamFecEnabled; }
            set
            {
                if (value == this.DownstreamFecEnabled) { return; }
                downstreamFecEnabled = value; OnPropertyChanged(new PropertyChangedEventArgs("DownstreamFecEnabled"));
            }
        }
          



        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

    
        /// <summary>
        /// Sends over a olt communication object.
        /// </summary>
        public void Get()
        {
            // Throws for a failed result, while the fields stay unchanged because TryGet copies
            // them only on success.
            this.TryGet().ThrowErrorExceptions();
        }

        public GetFecModeRequest.SendResult TryGet()
        {
            GetFecModeRequest request = new GetFecModeRequest();
            // The request gets the same Target instance, not a clone; if the response Target
            // differs, the SendResult constructor throws IDFieldMismatchException and TryGet exits
            // before any field changes.
            request.Target = this.Target;
               
            // With olt still null, the olt.Send call inside TrySend throws NullReferenceException.
            GetFecModeRequest.SendResult result = request.TrySend(olt);
            
            if (result.IsSuccess)
            {
                // Target was already checked equal to the request's; assigning the response
                // instance still raises PropertyChanged when it is a different object, because the
                // setter compares references only.
                this.Target = result.Response.Target;
                this.UpstreamFecEnabled = result.Response.UpstreamFecEnabled;
                this.DownstreamFecEnabled = result.Response.DownstreamFecEnabled;
            }

            return result;
        }
        /// <summary>
        /// Sends over a olt communication object.
        /// </summary>
        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }

        public SetFecModeRequest.SendResult TrySet()
        {
            SetFecModeRequest request = new SetFecModeRequest();
            request.Target = this.Target;
            request.UpstreamFecEnabled = this.UpstreamFecEnabled;
            request.DownstreamFecEnabled = this.DownstreamFecEnabled;
            
            SetFecModeRequest.SendResult result = request.TrySend(olt);
            
            // Only Target is read back; the two flags keep the values just sent.
            if (result.IsSuccess)
            {
                this.Target = result.Response.Target;
            }

            return result;
        }
        public FecModeUtil Clone()
        {
            // The clone shares the same OLT connection but gets its own copy of Target.
            FecModeUtil clone = new FecModeUtil(this.olt);
            clone.Target = (Structures.TaggedLabelBase)this.Target.Clone();
            clone.UpstreamFecEnabled = this.UpstreamFecEnabled;
            clone.DownstreamFecEnabled = this.DownstreamFecEnabled;
            return clone;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }
    

        /// <summary>
        /// The connection is not compared, so two utilities bound to different OLTs with the same
        /// values are equal.
        /// </summary>
        public bool Equals(FecModeUtil other)
        {
            if (other == null) { return false; }
            if (this.Target.Equals(other.Target))
            {
                if (this.UpstreamFecEnabled.Equals(other.UpstreamFecEnabled))
                {
                    if (this.DownstreamFecEnabled.Equals(other.DownstreamFecEnabled))
                    {
                        return true;
                    }
                }

            }
            return false;
        }

        /// <summary>
        /// Layout: Target's own encoding, then one byte per flag because BinaryWriter writes a bool
        /// as one byte, upstream first; Unpack must read in this order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Target.Pack(writer);
            writer.Write(this.UpstreamFecEnabled);
            writer.Write(this.DownstreamFecEnabled);
        }
        /// <summary>
        /// Fields are assigned as they are read, so if a later read fails the earlier ones stay
        /// updated; each failure is rethrown as MessageUnpackException naming the field, and for
        /// Target the inner failure path is kept.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Target = Structures.TaggedLabelBase.StaticUnpack(reader);
            }
            catch (MessageFramework.MessageUnpackException ex) { throw new MessageFramework.MessageUnpackException("Target", ex.FailurePath); }
            try
            {
                this.UpstreamFecEnabled = reader.ReadBoolean();
            }
            catch (Exception) { throw new MessageFramework.MessageUnpackException("UpstreamFecEnabled"); }
            try
            {
                this.DownstreamFecEnabled = reader.ReadBoolean();
            }
            catch (Exception) { throw new MessageFramework.MessageUnpackException("DownstreamFecEnabled"); }
        }
    }

    
}
