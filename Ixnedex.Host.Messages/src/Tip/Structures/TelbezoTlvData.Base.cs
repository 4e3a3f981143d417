using System;
using System.ComponentModel;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Base for version-specific TELBEZO TLV data. The first byte is always the extension version, and
	/// subclasses handle the bytes that follow.
	/// </summary>
	public abstract class TelbezoTlvDataBase : PackableNotifyBase, ICustomType, IBytePackable, IHasByteLength, ICloneable, IEquatable<TelbezoTlvDataBase>
	{
		private TelbezoVersion telbezoExtVer;

		/// <summary>
		/// Creates a new TelbezoTlvDataBase
		/// </summary>
		public TelbezoTlvDataBase()
		{
			telbezoExtVer = default(TelbezoVersion);
		}

		/// <summary>
		/// Gets and sets the TELBEZO extension version
		/// </summary>
		public virtual TelbezoVersion TelbezoExtVer
		{
			get { return telbezoExtVer; }
			set
			{
				if (value == TelbezoExtVer)
					return;
				telbezoExtVer = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TelbezoExtVer"));
			}
		}

		#region ICustomType Members

        /// <summary>
        /// Unpacks this object's members from the given <paramref name="reader"/>.
        /// </summary>
        /// <exception cref="MessageFramework.MessageUnpackException">If there was a problem unpacking</exception>
        public override void Unpack(BinaryReader reader)
		{
            // The version byte is read first, then the subclass reads the rest, in the same order
            // that Pack writes them.
            UnpackCommonFields(ref reader);

            UnpackClassifiedFields(reader);
		}
        /// <summary>
        /// Does the unpacking of common fields.
        /// </summary>
        /// <param name="reader">Reader containing data to unpack. Will be moved right past the common fields.</param>
        /// <exception cref="MessageFramework.MessageUnpackException">Throws when problem unpacking.</exception>
        protected void UnpackCommonFields(ref BinaryReader reader)
        {
            try
            {
                TelbezoExtVer = (TelbezoVersion)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TelbezoExtVer");
            }

        }
        /// <summary>
        /// Unpacks data that is determined by the parent object.
        /// </summary>
        protected abstract void UnpackClassifiedFields(BinaryReader reader);

        /// <summary>
        /// Reads the version byte and builds the matching subclass. Any unrecognised version falls
        /// back to TelbezoTlvDataUnknown, so unpacking does not fail on it.
        /// </summary>
        public static TelbezoTlvDataBase StaticUnpack(BinaryReader reader)
        {

            var telbezoExtVer = default(TelbezoVersion);
            try
            {
                telbezoExtVer = (TelbezoVersion)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TelbezoExtVer");
            }
            
            
            if ((telbezoExtVer == TelbezoVersion.Telbezo21))
            		{
                var ret = new TelbezoTlvData21();
                // The version is set before the fields are read, so the instance matches the byte
                // that was read.
                ret.TelbezoExtVer = telbezoExtVer;
            	ret.UnpackClassifiedFields(reader);
    				return ret;
            		}
            if ((telbezoExtVer == TelbezoVersion.Telbezo20))
				{
                var ret = new TelbezoTlvData20();
                ret.TelbezoExtVer = telbezoExtVer;
				ret.UnpackClassifiedFields(reader);
				return ret;
				}
            
				// The unknown type reads no further bytes, so any payload after the version stays
				// in the reader.
				var ret2 = new TelbezoTlvDataUnknown();
                ret2.TelbezoExtVer = telbezoExtVer;
				ret2.UnpackClassifiedFields(reader);
				return ret2;
        }

		#endregion

		#region IBytePackable Members

		/// <summary>
		/// Packs this object's members into the given <paramref name="writer"/>.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
            // Pack TelbezoExtVer
            writer.Write((byte)TelbezoExtVer);
            
        }

		/// <summary>
		/// Returns calculated size of packed data
		/// </summary>
        /// <remarks>
        /// This does not include classified fields!
        /// </remarks>
	    protected int GetCommonByteLength()
		{
			var length = 0;
			// Only the single version byte. For example, the total for TelbezoTlvDataUnknown is 1 plus
			// 0, which is 1.
			length += 1; // TelbezoExtVer
			return length;
		}
        #endregion


        #region IHasByteLength Members

        /// <summary>
        /// Returns calculated size of packed data
        /// </summary>
        public int GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }
        /// <summary>
        /// Returns calculated size of packed specific data.
        /// </summary>
        protected abstract int GetSpecificByteLength();
        #endregion
		#region ICloneable Members

        /// <summary>
        /// Clone method
        /// </summary>
        /// <returns>An exact copy of the object, is not set to readonly: can alter values.</returns>
        public abstract object Clone();
        #endregion
        #region IEquatable<TelbezoTlvData> Members

        /// <summary>
        /// Determines whether the specified <see cref="TelbezoTlvDataBase"/> is equal to this instance.
        /// </summary>
        public virtual bool Equals(TelbezoTlvDataBase other)
        {
            if (other == null)
                return false;
			// Compares only the version. Subclasses add their own fields and a type check.
			if (!TelbezoExtVer.Equals(other.TelbezoExtVer))
				return false;
			return true;
        }

		#endregion
    }
}
