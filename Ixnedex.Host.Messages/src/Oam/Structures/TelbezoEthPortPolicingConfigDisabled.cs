using System;
using System.IO;
using System.Resources;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// The disabled port-policing setting. It has no fields beyond those in the base; the
    /// classifier is fixed to Disabled.
    /// </summary>
    [LanguageAgnostic]
    public class TelbezoEthPortPolicingConfigDisabled : 
        TelbezoEthPortPolicingConfigBase, 
        IEquatable<TelbezoEthPortPolicingConfigDisabled>
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the 
        /// <see cref="TelbezoEthPortPolicingConfigDisabled"/> class.
        /// </summary>
        public TelbezoEthPortPolicingConfigDisabled()
        {
            // The base value is set directly, because the overridden setter below never stores
            // anything.
            base.Enabled = TelbezoEthPortPolicingEnable.Disabled;
        }
        #endregion
        #region Properties
        #region Enabled
        /// <summary>
        /// The classifier can't be changed. Setting it to Disabled does nothing, and any other
        /// value throws.
        /// </summary>
        public override TelbezoEthPortPolicingEnable Enabled
        {
            get { return base.Enabled; }
            set
            {
                if (value != TelbezoEthPortPolicingEnable.Disabled)
                {
                    throw new MessageFrameworkOperationException(
                        "Classifier value cannot be changed from Disabled");
                }

                else { }
            }
        }


        #endregion
        #endregion

        
        #region Equality
        /// <summary>
        /// Determines whether the specified 
        /// <see cref="TelbezoEthPortPolicingConfigDisabled"/> is equal to this instance.
        /// </summary>
        /// <param name="other">
        /// The other<see cref="TelbezoEthPortPolicingConfigDisabled"/> to compare 
        /// to this instance.
        /// </param>
        /// <returns>
        /// True if <paramref name="other"/> contains the equal values as this 
        /// instance.
        /// </returns>
        public bool Equals(TelbezoEthPortPolicingConfigDisabled other)
        {
            if ((object)other == null)
            {
                return false;
            }
            // There are no fields of its own, so equality depends only on the base.
            if (!base.Equals(other))
            {
                return false;
            }

            return true;
        }

        public override bool Equals(
            TelbezoEthPortPolicingConfigBase other)
        {
            // Only this type or a subclass can be equal to it.
            if ((object)other == null ||
                false ==
                typeof(TelbezoEthPortPolicingConfigDisabled).IsAssignableFrom(((object)other).GetType()))
            {
                return false;
            }
            return
                Equals((TelbezoEthPortPolicingConfigDisabled)(object)other);
        }
        #endregion
        
        /// <summary>
        /// Writes the <see cref="TelbezoEthPortPolicingConfigDisabled"/>'s values to the given 
        /// <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">
        /// <see cref="BinaryWriter"/> which to write <see cref="TelbezoEthPortPolicingConfigDisabled"/> to.
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
            // Nothing follows the base fields on the wire.
            base.Pack(writer);
        }
        
        /// <summary>
        /// Creates a copy of this 
        /// <see cref="TelbezoEthPortPolicingConfigDisabled"/> and returns it as the
        /// concrete type.
        /// </summary>
        /// <returns>
        /// A copy of this 
        /// <see cref="TelbezoEthPortPolicingConfigDisabled"/> as 
        /// the concrete type.
        /// </returns>
        #region CloneSpecific()
        public TelbezoEthPortPolicingConfigDisabled CloneSpecific()
        {
            // A new instance already holds everything this type has, so nothing is copied.
            TelbezoEthPortPolicingConfigDisabled clone =
                new TelbezoEthPortPolicingConfigDisabled();
            
            return clone; 
        }
        #endregion
        
        /// <summary>
        /// No bytes beyond the base.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int result = 0;
            
            return result;
        }
        
        /// <summary>
        /// Nothing follows the classifier, so nothing is read.
        /// </summary>
        protected override void 
        UnpackClassifiedFields(BinaryReader reader)
        {            
        }
        
        /// <summary>
        /// Creates a copy of this 
        /// <see cref="TelbezoEthPortPolicingConfigDisabled"/>.
        /// </summary>
        /// <returns>
        /// A copy of this 
        /// <see cref="TelbezoEthPortPolicingConfigDisabled"/>.
        /// </returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
        
    }
}
