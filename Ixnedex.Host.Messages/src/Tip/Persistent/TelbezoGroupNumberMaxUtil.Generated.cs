using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// TELBEZO Get Group Number Max
    /// </summary>
    public class TelbezoGroupNumberMaxUtil : PackableNotifyBase, ICloneable, IEquatable<TelbezoGroupNumberMaxUtil>
    {
        private OltCommunication olt;
        private TelbezoOnuPortLabelBase targetPort;
        private byte maxGroups;

        /// <summary>
        /// Initializes a new instance of the &lt;see cref="Ixnedex.Host.Messages.Tip.Persistent.TelbezoGroupNumberMaxUtil"&gt; class.
        /// </summary>
        public TelbezoGroupNumberMaxUtil(OltCommunication olt)
        {
            // A null connection is accepted here; sending before a connection is supplied depends
            // on what OltCommunication.Send does with it.
            this.ReInitializeOltConnection(olt);
            // Defaults to a TELBEZO 2.1 port label so TargetPort is never null, which Clone, Equals
            // and Pack rely on.
            targetPort = new TelbezoOnuPortLabel21();
            maxGroups = 0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Ixnedex.Host.Messages.Tip.Persistent.TelbezoGroupNumberMaxUtil"/> class.
        /// </summary>
        public TelbezoGroupNumberMaxUtil() : this(null)
        { }

        /// <summary>
        /// Target ONU port
        /// </summary>
        public TelbezoOnuPortLabelBase TargetPort
        {
            get { return targetPort; }
            set
            {
                // Equal references return early, so no change event is raised; null is checked
                // after this, so assigning null when the field is already null would pass
                // silently, though the constructor prevents that state.
                if (value == this.TargetPort) { return; }
				 
                if (value == null) { throw new System.ArgumentNullException(); }
                
                targetPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }

        /// <summary>
        /// Max number of groups that can join this port simultaniously
        /// </summary>
        public byte MaxGroups
        {
            get { return maxGroups; }
            set
            {
                if (value == this.MaxGroups) { return; }
				
                maxGroups = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxGroups"));
            }
        }
        
        /// <summary>
        /// Reinitializes connection to olt.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;

        }
        /// <summary>
        /// Sends Request, Throws a <see cref="MessageUnpackException"/> if response encounters an error.
        /// </summary>
        public void Get()
        {
            // Wraps TryGet and turns a failed result into an exception; the values are left
            // untouched on failure.
            this.TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends Request, and populates this objects values to the response.
        /// </summary>
        /// <returns><see cref="GetTelbezoGroupNumberMaxRequest.SendResult"/></returns>
        public GetTelbezoGroupNumberMaxRequest.SendResult TryGet()
        {
            var request = new GetTelbezoGroupNumberMaxRequest() 
            {
				TargetPort = this.TargetPort,
            };
            
            var response = request.TrySend(olt);
            if (response.IsSuccess)
            {
				// The port is copied back as well, so a port label normalised by the device
				// replaces the one that was sent.
				this.TargetPort = response.Response.TargetPort;
                this.MaxGroups = response.Response.MaxGroups;
            }
            
            return response;
        }
        /// <summary>
        /// Sends Set, Throws a <see cref="MessageUnpackException"/> if response encounters an error.
        /// </summary>
        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends Set, and populates this objects values to the response.
        /// </summary>
        /// <returns><see cref="SetTelbezoGroupNumberMaxRequest.SendResult"/></returns>
        public SetTelbezoGroupNumberMaxRequest.SendResult TrySet()
        {
            // A set sends both the port and the limit; only the port is read back, because the set
            // response carries no group count.
            var request = new SetTelbezoGroupNumberMaxRequest() 
            {
				TargetPort = this.TargetPort,
                MaxGroups = this.MaxGroups,
            };
            
            var response = request.TrySend(olt);
            if (response.IsSuccess)
            {
				// MaxGroups is kept as sent; a successful set is taken as the device accepting
				// that value.
				this.TargetPort = response.Response.TargetPort;
            }
            
            return response;
        }
        
        /// <summary>
        /// Creates a copy of this object.
        /// </summary>
        /// <returns>A copy of this object</returns>
        public TelbezoGroupNumberMaxUtil Clone()
        {
            var obj = new TelbezoGroupNumberMaxUtil(this.olt);
            // The port label is deep-copied so editing the clone's port does not alter this
            // instance; the connection is shared.
            obj.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();
			obj.MaxGroups = this.MaxGroups;
			

			
            return obj;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Determines whether this instance and another specified <see cref="Ixnedex.Host.Messages.Tip.Persistent.TelbezoGroupNumberMaxUtil"/> object have the same value.
        /// </summary>
        /// <param name="other">The other &lt;see cref="Ixnedex.Host.Messages.Tip.Persistent.TelbezoGroupNumberMaxUtil"&gt; to compare to this one.</param>
        public bool Equals(TelbezoGroupNumberMaxUtil other)
        {
            if (other == null)
            {
                return false;
            }

            // Compares port and limit only; the connection is not part of equality.
            if (this.TargetPort.Equals(other.TargetPort) && this.MaxGroups.Equals(other.MaxGroups)) { return true; }; 

            return false;
        }

        public override void Pack(BinaryWriter writer)
        {
			// Wire layout: the port label as packed by its own type, then one byte of MaxGroups.
			this.TargetPort.Pack(writer);
			writer.Write(this.MaxGroups);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Unpack failures are rethrown with the field name, and the inner failure path is kept
            // so the faulty sub-field can be located.
            try { this.TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader); }
			catch (MessageUnpackException ex) { throw new MessageUnpackException("TargetPort", ex.FailurePath); }
            
			try { this.MaxGroups = reader.ReadByte(); }
            catch (Exception ex) { throw new MessageUnpackException("MaxGroups"); }
        }
    }
}
