using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region TelbezoDbaProvGetRequest
    /// <summary>
    /// Defines the TelbezoDbaProvGetRequest container
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TelbezoDbaProvGetRequest : TelbezoDbaProvBase, IEquatable<TelbezoDbaProvGetRequest>
    {
        #region Members and Accessors
        public override TelbezoDbaOpCode DbaCode
        {
            get { return base.DbaCode; }
            set
            {
                // GetRequest is fixed at opcode 0. Assigning 0 is accepted but has no effect, and
                // any other value throws.
                if ((byte)value != 0)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from GetRequest");
                }
            }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Initializes a new TelbezoDbaProvGetRequest
        /// </summary>
        public TelbezoDbaProvGetRequest():base()
        {
            // The value is set through base because this class's own setter never stores anything.
            base.DbaCode = TelbezoDbaOpCode.GetRequest;
        }
        #endregion
        #region Class Methods
        /// <summary>
        /// Indicates if other is equal to the current instance of TelbezoDbaProvGetRequest
        /// </summary>
        public bool Equals(TelbezoDbaProvGetRequest other)
        {
            if (other == null)
            {
                return false;
            }
            return(
                base.Equals(other));
        }
        /// <summary>
        /// Indicates if other is equal to the current instance of TelbezoDbaProvBase
        /// </summary>
        public override bool Equals(TelbezoDbaProvBase other)
        {
            return this.Equals(other as TelbezoDbaProvGetRequest);
        }
        #endregion
        #region PackableNotifyBase Methods
        /// <summary>
        /// Packs the full length of the TelbezoDbaProvGetRequest class to the specified BinaryWriter
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // A get request is only the opcode byte, with no payload.
            base.Pack(writer);
        }
        #endregion
        #region ICloneable Members
        /// <summary>
        /// Clones a TelbezoDbaProvGetRequest
        /// </summary>
        public TelbezoDbaProvGetRequest CloneSpecific()
        {
            // The type has no state beyond its fixed opcode, so a new instance is an exact copy.
            TelbezoDbaProvGetRequest newObj = new TelbezoDbaProvGetRequest();
            return newObj;
        }
        #endregion
        #region Internal
        /// <summary>
        /// Gets the length of the contents of the TelbezoDbaProvGetRequest specfic to this instance
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            // The request carries nothing after the opcode.
            int length = 0;
            return length;
        }
        /// <summary>
        /// Assumes the BinaryReader is at the position of the TelbezoDbaProvGetRequest
        /// specific fields, and reads them out to the current TelbezoDbaProvGetRequest instance
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
        }
        #endregion
        /// <summary>
        /// Clones a TelbezoDbaProvGetRequest - Called by Clone, and implements ICloneable interface, intended to be overridden
        /// to allow child types to return an instance of the correct type
        /// </summary>
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }
    #endregion
}
