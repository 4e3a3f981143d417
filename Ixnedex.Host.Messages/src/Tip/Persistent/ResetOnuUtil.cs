using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Reset ONU util
    /// </summary>
    public class ResetOnuUtil : PackableNotifyBase, ICloneable, IEquatable<ResetOnuUtil>
    {
        /// <summary>
        /// May be null when the parameterless constructor is used; it must be set through
        /// ReInitializeOltConnection before TrySend.
        /// </summary>
        private OltCommunication olt;

        /// <summary>
        /// Always non-null: created in the constructor and the setter rejects null.
        /// </summary>
        private MacAddress toReset;
        
        /// <summary>
        /// Create a new ResetOnuUtil, passing an OLT communications object.
        /// </summary>
        /// <param name="olt">OLT to send through</param>
        public ResetOnuUtil(OltCommunication olt)
        {
            // Routed through the same method used for reconnecting, so the stored connection is
            // set in one place only.
            ReInitializeOltConnection(olt);
            
            this.toReset = new MacAddress();
        }
        
        /// <summary>
        /// Create a new ResetOnuUtil without an OLT communications object.
        /// </summary>
        public ResetOnuUtil()
            : this(null)
        {
        }
        
        /// <summary>
        /// MAC to reset
        /// </summary>
        public MacAddress ToReset
        {
            get { return toReset; }
            set
            {
                if (value == ToReset) return;
                if (value == null) throw new ArgumentNullException();
                
                toReset = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ToReset"));
            }
        }

        /// <summary>
        /// Replace the current OLT connection object. Provided to allow the working object
        /// to be persisted across connections.
        /// </summary>
        /// <param name="olt">OLT to send through</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        
        /// <summary>
        /// Send a "Reset ONU" message to the currently connected OLT.
        /// 
        /// If the current OltCommunication object has an ExceptionMode of either "ThrowAll" or
        /// "ThrowBasic", this will throw an exception if the message could not be sent.
        /// 
        /// If ExceptionMode is "LastResult", this may be inspected after this method.
        /// </summary>
        public void Send()
        {
            TrySend().ThrowErrorExceptions();
        }
        
        /// <summary>
        /// Send a "Reset ONU" message to the currently connected OLT.
        /// 
        /// This method will not throw an exception if the message could not be sent, or if the
        /// message was not acknowledged. Instead, you will be given a SendResult type, which may
        /// be queried to find out more information on why the message failed. This result is identical
        /// to the SendResult member of the request instance.
        /// </summary>
        /// <returns>A SendResult that can be interrogated for further information.</returns>
        public ResetOnuRequest.SendResult TrySend()
        {
            ResetOnuRequest request = new ResetOnuRequest();
            // The request receives this object's MAC instance by reference, not a clone.
            request.ToReset = this.ToReset;
            
            ResetOnuRequest.SendResult result = request.TrySend(olt);
            
            // After success the echoed MAC is stored back; SendResult has already verified it
            // equals the one sent.
            if (result.IsSuccess)
            {
            	this.ToReset = result.Response.ToReset;
            }
            
            return result;
        }
        
        /// <summary>
        /// Delegate to Clone()
        /// </summary>
        object ICloneable.Clone()
        {
        	return Clone();
        }
        
        /// <summary>
        /// Return a deep copy of this object.
        /// </summary>
        public ResetOnuUtil Clone()
        {
        	// The clone shares the connection object but gets its own copy of the MAC.
        	ResetOnuUtil clone = new ResetOnuUtil(olt);
        	clone.ToReset = this.ToReset.Clone();

        	return clone;
        }
        
        
        #region IEquatable implementation
        /// <summary>
        /// Test for equality with other ResetOnuUtil objects (ignores CLI Context objects)
        /// </summary>
        /// <param name="other">Object to test against</param>
        /// <returns>True if equal (ignoring CLI context info)</returns>
        public bool Equals(ResetOnuUtil other)
        {
            if (other == null) return false;
            
            // Only the MAC is compared; the connection object is ignored.
            if (!this.ToReset.Equals(other.ToReset)) return false;
            

            return true;
        }
        
        #endregion
        
        /// <summary>
        /// Packing function
        /// </summary>
        /// <param name="writer">BinaryWriter object to pack into</param>
        public override void Pack(BinaryWriter writer)
        {
            ToReset.Pack(writer);

        }
        
        /// <summary>
        /// Unpack function
        /// </summary>
        /// <param name="reader">BinaryReader object to unpack from</param>
        public override void Unpack(BinaryReader reader)
        {
            // Any read failure is reported under the single field name "ToReset".
            try { ToReset.Unpack(reader); }
            catch(Exception) { throw new MessageUnpackException("ToReset"); }

        }
 
        
        
    }
}
