/*
 * Carries TELBEZO ONU authentication data for the LOID-and-password type: a fixed 24-byte LOID and
 * a fixed 12-byte password. The constructor pins the inherited Type to LoidPassword, and the
 * override keeps it there. Pack writes the base class's fields first, then the LOID bytes, then
 * the password bytes. UnpackClassifiedFields reads the two lists back in that same order into the
 * existing lists, and GetSpecificByteLength reports their 36 bytes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Authentication info for TELBEZO authentication using a LOID and password.
	/// </summary>
	public class TelbezoOnuAuthRequestInfoLoid : TelbezoOnuAuthRequestInfo, IEquatable<TelbezoOnuAuthRequestInfoLoid>
	{
		#region data members

		/// <summary>
		/// Holds exactly 24 entries, and the setter accepts only replacements with the same bounds.
		/// </summary>
		private BoundedList<byte> loid;
		private BoundedList<byte> password;
		#endregion

		#region constructors
		/// <summary>
		/// Default constructor.
		/// </summary>
		public TelbezoOnuAuthRequestInfoLoid()
		{
			this.loid = new BoundedList<byte>(24, 24);
			this.password = new BoundedList<byte>(12, 12);
			// Set through base.Type because this class's Type setter stores nothing.
			base.Type = TelbezoOnuAuthenticationType.LoidPassword;
		}

		/// <summary>
		/// Partial-data constructor.
		/// </summary>
		public TelbezoOnuAuthRequestInfoLoid(IList<byte> loid, IList<byte> password)
			: this()
		{
			Loid.SetEntries(loid);
			Password.SetEntries(password);
		}
		#endregion

		#region properties
		/// <summary>
		/// The LOID.
		/// </summary>
		public BoundedList<byte> Loid
		{
			get { return loid; }
			set
			{
				if (value == Loid)
					return;
				if (value == null)
					throw new ArgumentNullException();

				if (value.MinimumEntries != loid.MinimumEntries ||
					value.MaximumEntries != loid.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

				loid = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Loid"));
			}
		}

		/// <summary>
		/// The password.
		/// </summary>
		public BoundedList<byte> Password
		{
			get { return password; }
			set
			{
				if (value == Password)
					return;
				if (value == null)
					throw new ArgumentNullException();

				if (value.MinimumEntries != password.MinimumEntries ||
					value.MaximumEntries != password.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

				password = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Password"));
			}
		}

		/// <summary>
		/// This structures's authentication type.
		/// </summary>
		public override TelbezoOnuAuthenticationType Type
		{
			get { return base.Type; }
			set
			{
				// Any other value throws. LoidPassword itself is accepted but not stored, since
				// the constructor already set it.
				if (value != TelbezoOnuAuthenticationType.LoidPassword)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from LoidPassword");
			}
		}
		#endregion

		#region equality overloads and methods
		public bool Equals(TelbezoOnuAuthRequestInfoLoid other)
		{
			if (other == null) return false;
			// Combines the base comparison with an entry-by-entry comparison of both lists.
			bool equalSoFar = base.Equals(other);
			equalSoFar &= Loid.EntriesEqual(other.Loid);
			equalSoFar &= Password.EntriesEqual(other.Password);
			return equalSoFar;
		}

		public override bool Equals(TelbezoOnuAuthRequestInfo other)
		{
			if (other == null) return false;
			// Rejects other TelbezoOnuAuthRequestInfo subclasses before the cast, so a mismatch
			// returns false instead of throwing.
			if (!typeof(TelbezoOnuAuthRequestInfoLoid).IsAssignableFrom(other.GetType())) return false;
			return Equals((TelbezoOnuAuthRequestInfoLoid)other);
		}
		#endregion

		#region IPackable Members

		public override void Pack(BinaryWriter writer) // IPackable
		{
			// The base fields are written first, so the LOID bytes follow them in the packed
			// output.
			base.Pack(writer);
			for (int i = 0; i < Loid.Count; i++)
				writer.Write(Loid[i]);
			for (int i = 0; i < Password.Count; i++)
				writer.Write(Password[i]);
		}

		#endregion



		/// <summary>
		/// Specific cloning method. This provides special functionality as it returns the type of
		/// the object instead of an object.
		/// </summary>
		public TelbezoOnuAuthRequestInfoLoid CloneSpecific() 
		{
			TelbezoOnuAuthRequestInfoLoid result;
			result = new TelbezoOnuAuthRequestInfoLoid();
			// Assigned through the setters, so the cloned lists must keep the 24- and 12-entry
			// bounds or an ArgumentException is thrown.
			result.Loid = this.Loid.Clone();
			result.Password = this.Password.Clone();
			return result;
		}

		protected override int GetSpecificByteLength()
		{
			int count = 0;
			// 24 + 12 gives 36 bytes for this subtype, a fixed count that does not depend on the
			// list contents.
			count += 24; // loid
			count += 12; // password
			return count;
		}

		protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
		{
			// loid, byte, repeated
			try {
				// Overwrites each of the existing 24 entries in place, so the list keeps its
				// bounds and no PropertyChanged is raised for Loid.
				for (int i = 0; i < Loid.Count; i++)
					Loid[i] = reader.ReadByte();
			} catch (Exception) {
				// Any failure while reading reports the Loid field, and bytes already read stay in
				// the list.
				throw new MessageUnpackException("Loid");
			}
			// password, byte, repeated
			try {
				for (int i = 0; i < Password.Count; i++)
					Password[i] = reader.ReadByte();
			} catch (Exception) {
				throw new MessageUnpackException("Password");
			}
		}

		#region ICloneable Members

		public override object Clone() // ICloneable
		{
			// Returns CloneSpecific's result typed as object.
			return CloneSpecific();
		}
		#endregion
	}
}
