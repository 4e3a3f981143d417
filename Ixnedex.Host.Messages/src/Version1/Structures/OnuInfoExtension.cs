/*
 * Reads and writes a polymorphic record that starts with a two-byte OnuInfoExtensionType code,
 * followed by a layout that the code selects. The base class owns the code: Pack writes it,
 * UnpackCommonFields reads it and GetCommonByteLength counts it. Subclasses supply the remaining
 * bytes through UnpackClassifiedFields and GetSpecificByteLength. StaticUnpack reads the code
 * first, uses it to choose which subclass to build, and then passes the reader on to that
 * subclass.
 */
using System;
using System.ComponentModel;
using System.IO;

using Utilities;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Version1.Structures
{
	public abstract class OnuInfoExtension
	: PackableNotifyBase, ICustomType, IEquatable<OnuInfoExtension>
	{
		private OnuInfoExtensionType extensions;
		public OnuInfoExtension()
		{
			this.extensions = ((OnuInfoExtensionType)(0));
		}
		public virtual OnuInfoExtensionType Extensions
		{
			get
			{
				return this.extensions;
			}
			set
			{
				if (value == this.Extensions)
				{
					return;
				}
				this.extensions = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Extensions"));
			}
		}
		public virtual bool Equals(OnuInfoExtension other)
		{
			if (other == null)
			{
				return false;
			}
			if (!this.Extensions.Equals(other.Extensions))
				return false;
			return true;
		}
		/// <summary>
		/// Writes only the two-byte code, in BinaryWriter's little-endian order; the subclass
		/// fields are not written here.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write((UInt16)this.Extensions);
		}
		public override void Unpack(BinaryReader reader)
		{
			// The code has to be read before the subclass fields, because those fields follow it
			// in the stream.
			this.UnpackCommonFields(ref reader);
			this.UnpackClassifiedFields(reader);
		}
		protected void UnpackCommonFields(ref BinaryReader reader)
		{
			try 
			{
				this.Extensions = (OnuInfoExtensionType)reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw (new MessageUnpackException("Extensions"));
			}
		}
		public static OnuInfoExtension StaticUnpack(BinaryReader reader)
		{
			OnuInfoExtensionType extensions = default(OnuInfoExtensionType);
			try 
			{
				// A failed read, such as when fewer than two bytes remain, is rethrown as
				// MessageUnpackException naming Extensions.
				extensions = (OnuInfoExtensionType)reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw (new MessageUnpackException("Extensions"));
			}
			// Only the Ixnedex code selects a known layout; any other code yields an Unknown
			// record so parsing can continue.
			if (extensions == OnuInfoExtensionType.Ixnedex)
			{
				var ret_ = new OnuInfoExtensionIxnedex();
				ret_.Extensions = extensions;
				ret_.UnpackClassifiedFields(reader);
				return ret_;
			}
			else
			{
				var ret_ = new OnuInfoExtensionUnknown();
				ret_.Extensions = extensions;
				ret_.UnpackClassifiedFields(reader);
				return ret_;
			}
		}
		protected int GetCommonByteLength()
		{
			int ret_ = 0;
			ret_ += 2;
			return ret_;
		}
		public int GetByteLength()
		{
			// The total is the two-byte code plus whatever the subclass reports, so a subclass
			// with three specific bytes gives 5.
			return this.GetCommonByteLength() + this.GetSpecificByteLength();
		}
		protected abstract void UnpackClassifiedFields(BinaryReader reader);
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		public abstract Object Clone();
		protected abstract int GetSpecificByteLength();
	}
}
