using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Reset ONU
    /// 
    /// Performs a hardware reset of the specified ONU. This can be used on downstream ONU's as well.
    /// </summary>
    public class ResetOnuResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<ResetOnuResponse>
    {
        /// <summary>
        /// Always non-null: created in the constructor and the setter rejects null.
        /// </summary>
        private MacAddress toReset;
        
        /// <summary>
        /// Create a new ResetOnuResponse with default values
        /// </summary>
        public ResetOnuResponse()
        {
            this.toReset = new MacAddress();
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
        
        #region IMessagePart implementation
        UInt16 IMessagePart.MessageID
        {
            // Shares the ID 0x53 with ResetOnuRequest; the two are a request/reply pair.
            get { return 0x53; }
        }
        #endregion

        
        #region IEquatable implementation
        /// <summary>
        /// Test for equality with other ResetOnuResponse objects (ignores CLI Context objects)
        /// </summary>
        /// <param name="other">Object to test against</param>
        /// <returns>True if equal (ignoring CLI context info)</returns>
        public bool Equals(ResetOnuResponse other)
        {
            if (other == null) return false;
            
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
            // Packs the same 6-byte MAC layout as the request, since the reply echoes it back.
            ToReset.Pack(writer);

        }
        
        /// <summary>
        /// Unpack function
        /// </summary>
        /// <param name="reader">BinaryReader object to unpack from</param>
        public override void Unpack(BinaryReader reader)
        {
            try { ToReset.Unpack(reader); }
            catch(Exception) { throw new MessageUnpackException("ToReset"); }

        }
        
		/// <summary>
		/// Returns the summed length of all of the fields in an unpacked state.
		/// </summary>
		public virtual int GetByteLength()
		{
			int ret = 0;
			
			// A MAC address occupies 6 bytes when packed.
			ret += 6; // ToReset
			return ret;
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
        public ResetOnuResponse Clone()
        {
        	ResetOnuResponse clone = new ResetOnuResponse();
        	// Cloned so the copy shares no MAC instance with this response.
        	clone.ToReset = this.ToReset.Clone();

        	return clone;
        }
    }
}
