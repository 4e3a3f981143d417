/*
 * Models an action value whose classifier is fixed to MultiLlidAdminControl and whose body is one
 * optional 32-bit LLID count followed by any bytes left unparsed. Whether the count is present
 * depends on the widthCache held by the base class. At 128 or more the count is treated as absent,
 * so Pack, UnpackClassifiedFields, GetSpecificByteLength and Equals all skip it together. Bytes
 * found after the count are kept on unpack and written back on pack.
 */
using System;
using System.Linq;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

using Utilities;
using System.ComponentModel;
using System.Reflection;
using System.IO;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Oam; 
using Ixnedex.Host.Messages.Oam.Structures;




namespace Ixnedex.Host.Messages.Oam.Structures
{
	[Serializable()]
	public class TelbezoExtActionValueMultiLlidAdminControl : TelbezoExtActionValueBase, System.IEquatable<TelbezoExtActionValueMultiLlidAdminControl>
	{



		#region Private fields
		private System.UInt32 numLlids;
		#endregion

		#region Constructors

		public TelbezoExtActionValueMultiLlidAdminControl()
			: base()
		{
			numLlids = (System.UInt32) 0;
			// Assigns through the base setter because the override below only validates the
			// classifier and never stores it.
			base.Leaf = TelbezoLeafExtAction.MultiLlidAdminControl;
		}

		public TelbezoExtActionValueMultiLlidAdminControl(System.UInt32 numLlids)
			: this()
		{
			this.NumLlids = numLlids;
		}

		#endregion

		#region Public properties

		/// <summary>
		/// NumLlids
		/// </summary>
		public System.UInt32 NumLlids
		{
			get {
				return numLlids;
			}
			set {
				// An equal value returns early, so assigning the same count raises no
				// PropertyChanged event.
				if (value == this.NumLlids) return;
				numLlids = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("NumLlids"));
			}
		}

		public Boolean HasNumLlids
		{
			get {
				// A base widthCache of 128 or above marks the count as absent; anything below
				// that, including the default 0, means it is present.
				if ( widthCache >= 128 ) return false; return true;
			}
		}


		/// <summary>
		/// Attribute
		/// </summary>
		public override TelbezoLeafExtAction Leaf 
		{
			get { return base.Leaf; }
			set 
			{
				// Any other classifier throws; the same value is accepted and ignored because
				// base.Leaf already holds it from the constructor.
				if ( value != TelbezoLeafExtAction.MultiLlidAdminControl )
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from MultiLlidAdminControl");
			}
		}
		#endregion

		#region Public methods

		public bool Equals(TelbezoExtActionValueMultiLlidAdminControl other)
		{
			if (other == null)    return false;

			if (base.Equals(other))
			{
				// HasNumLlids is compared as well, so two instances with equal counts are unequal
				// when their widthCache values fall on different sides of 128.
				if (
					this.NumLlids.Equals(other.NumLlids) && this.HasNumLlids == other.HasNumLlids)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns true if the given object is an instance of the same, or derived, message type and is identical to this one in all public properties.
		/// </summary>
		/// <param name="other">object to compare to host instance</param>
		/// <returns>true if each public property in the given message is equal</returns>
		public override bool Equals(TelbezoExtActionValueBase other)
		{
			if (other != null && typeof(TelbezoExtActionValueMultiLlidAdminControl).IsAssignableFrom(other.GetType()))
				return Equals((TelbezoExtActionValueMultiLlidAdminControl)other);
			else
				return false;
		}


		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer); 


			if (HasNumLlids)
				writer.Write( (System.UInt32) NumLlids ); 
			// Unparsed bytes follow the count, so a value read with trailing data repacks to the
			// same bytes.
			foreach (byte b in unparsedBytes)
				writer.Write( b ); 
		}

		public TelbezoExtActionValueMultiLlidAdminControl CloneSpecific()
		{
			TelbezoExtActionValueMultiLlidAdminControl ret = new TelbezoExtActionValueMultiLlidAdminControl();
			ret.NumLlids = this.NumLlids;
			ret.widthCache = this.widthCache;
			// The same read-only collection instance is shared rather than copied; either object
			// can replace it but cannot change it through this reference.
			ret.unparsedBytes = this.unparsedBytes;


			return ret;
		}

		#endregion

		#region Protected methods

		protected override int GetSpecificByteLength()
		{
			int ret = 0; 

			// The UInt32 count takes 4 bytes when present and 0 otherwise.
			if (HasNumLlids)
				ret += 4; 

			return ret;
		} 


		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				// Any read failure, such as fewer than 4 bytes left, becomes a
				// MessageUnpackException naming NumLlids.
				if (HasNumLlids) 
					NumLlids = reader.ReadUInt32();
			}
			catch (Exception) { throw new MessageUnpackException("NumLlids"); }

			// Everything left in the stream after the count is kept so Pack can write it back.
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int) (reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		public override object Clone()
		{
			return CloneSpecific();
		}


		#endregion

	}
}
