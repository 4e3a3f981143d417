using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Holds TLV data for a version that is not recognised. Only the version byte is kept.
	/// </summary>
	public class TelbezoTlvDataUnknown : TelbezoTlvDataBase, IEquatable<TelbezoTlvDataUnknown>
	{
        public TelbezoTlvDataUnknown()
            : base()
            {

                base.TelbezoExtVer = default(TelbezoVersion);
            }
   		/// <summary>
		/// Determines whether the specified <see cref="TelbezoTlvData"/> is equal to this instance.
		/// </summary>
		public bool Equals(TelbezoTlvDataUnknown other)
		{
			if (other == null)
				return false;
			return base.Equals(other);
		}
		/// <summary>
		/// Determines whether the specified <see cref="TelbezoTlvData"/> is equal to this instance.
		/// </summary>
		public override bool Equals(TelbezoTlvDataBase other)
		{
			// The type check keeps this object from being equal to a 2.0 or 2.1 instance that has
			// the same version.
			return other != null && (typeof(TelbezoTlvDataUnknown).IsAssignableFrom(other.GetType())) && Equals((TelbezoTlvDataUnknown)other);
		}
		#region IBytePackable Members

		/// <summary>
		/// Packs this object's members into the given <paramref name="writer"/>.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
            base.Pack(writer);

        }
        public TelbezoTlvDataUnknown CloneSpecific()
        {
            var ret = new TelbezoTlvDataUnknown();
            // The version is copied, so the clone keeps the byte that was unpacked rather than the
            // default.
            ret.TelbezoExtVer = TelbezoExtVer;
            return ret;
        }

		/// <summary>
		/// Returns calculated size of packed data
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			// Always zero, because nothing after the version byte is packed or unpacked.
			var length = 0;
			return length;
		}
		/// <summary>
		/// Unpacks data that is determined by the parent object.
		/// </summary>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
		        
        }

        #endregion
        #region ICloneable Members

        /// <summary>
        /// Clone method
        /// </summary>
        /// <returns>An exact copy of the object, is not set to readonly: can alter values.</returns>
        public override object Clone()
        {



            return CloneSpecific();
        }
        #endregion
	}
}
