/*
 * Wraps one management object as the ManagementObject branch of a variable descriptor. The
 * constructor fixes Branch through the overridden setter. Pack writes the base part and then the
 * management object, and UnpackClassifiedFields replaces the object with the result of
 * TelbezoManagementObjectBase.StaticUnpack. Equality, cloning and the length hook all defer to the
 * wrapped object.
 */
using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TelbezoVarDescriptorManagementObject : TelbezoVarDescriptorBase, IEquatable<TelbezoVarDescriptorManagementObject>
    {
        /// <summary>
        /// The field is named value, so inside the Value setter the implicit parameter hides it and
        /// the field must be reached as this.value.
        /// </summary>
        private TelbezoManagementObjectBase value;
        
        public TelbezoVarDescriptorManagementObject()
        : base() {
            // Starts as TelbezoManagementObjectUnknown; the setter later rejects null.
            this.value = new TelbezoManagementObjectUnknown();
            Branch = TelbezoBranch.ManagementObject;
        }
        
        public TelbezoVarDescriptorManagementObject(TelbezoManagementObjectBase value)
        : this() {
            this.Value = value;
        }
        
        public TelbezoManagementObjectBase Value {
            // A getter has no parameter, so value here is the field.
            get { return value; }
            set {
                // Here value is the setter's parameter. An unchanged value returns before the null
                // check and raises no event.
                if (value == Value) {
                    return;
                }
                
                if (value == null) {
                    throw new ArgumentNullException ();
                }
                
                this.value = value;
                OnPropertyChanged (new PropertyChangedEventArgs ("Value"));
            }
        }
        /// <summary>
        /// The setter checks the value and stores it in the base. Any value other than
        /// ManagementObject throws.
        /// </summary>
        public override TelbezoBranch Branch {
            get { return base.Branch; }
            set {
                if (value != TelbezoBranch.ManagementObject) {
                    throw new MessageFrameworkOperationException(
                        "Classifier value cannot be changed from ManagementObject");
                }
                base.Branch = value;
            }
        }

        #region IEquatable<TelbezoVarDescriptorManagementObject> Members

        public bool Equals(TelbezoVarDescriptorManagementObject other)
        {
            if (other == null) {
                return false;
            }
            
            // Short-circuits: the wrapped objects are compared only when the base parts match.
            return base.Equals (other) && Value.Equals (other.Value);
        }
        
        #endregion
        
        #region TelbezoVarDescriptorBase Overrides

        /// <summary>
        /// Null or any other descriptor type gives false; this class and its subclasses go to the
        /// typed Equals.
        /// </summary>
        public override bool Equals(TelbezoVarDescriptorBase other) {
            return other != null
                && typeof (TelbezoVarDescriptorManagementObject).IsAssignableFrom (other.GetType ())
                && Equals ((TelbezoVarDescriptorManagementObject) other);
        }
                
        public override void Pack(BinaryWriter writer) {
            base.Pack (writer);
            Value.Pack (writer);
        }
        
        #endregion
        
        #region TelbezoVarDescriptorManagementObject Methods

        public TelbezoVarDescriptorManagementObject CloneSpecific()
        {
            TelbezoVarDescriptorManagementObject other = new TelbezoVarDescriptorManagementObject();
            // Clones the wrapped object and casts the result back to the base type. Branch comes
            // from the new instance's constructor.
            other.Value = (TelbezoManagementObjectBase)Value.Clone ();
        
            return other;
        }
        
        #endregion
        
        #region TelbezoVarDescriptorBase Hooks

        protected override int GetSpecificByteLength()
        {
            int result = 0;
            
            // Counts only the wrapped object's length.
            result += Value.GetByteLength ();
        
            return result;
        }
        
        /// <summary>
        /// Only MessageUnpackException is caught. It is rethrown under the name Value carrying the
        /// inner FailurePath, and other exceptions pass through unchanged.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try {
                Value = TelbezoManagementObjectBase.StaticUnpack (reader);
            } catch (MessageUnpackException e) {
                throw new MessageUnpackException("Value", e.FailurePath);
            }
        }
        #endregion
        
        #region ICloneable Members

        public override object Clone()
        {
            return CloneSpecific ();
        }
        #endregion
    }
}
