/*
 * Base for classification clauses. Each clause starts with a one-byte Field selector, followed by
 * data that depends on the clause kind. StaticUnpack reads the selector when the kind is not known
 * yet, creates the matching subclass and sets its Field. It then calls UnpackClassifiedFields so
 * the subclass reads the rest. Any unlisted selector gets TelbezoOnuClassifClauseUnknown. Unpack
 * on an existing instance reads in the same order: first the selector, then the subclass data.
 * GetByteLength adds the one selector byte to whatever the subclass counts.
 */
namespace Ixnedex.Host.Messages.Tip.Structures {
	using System;
	using System.IO;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Diagnostics.CodeAnalysis;
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages;
	
	public abstract class TelbezoOnuClassifClauseBase : PackableNotifyBase, ICustomType, IEquatable<TelbezoOnuClassifClauseBase> {
		private TelbezoOnuClassifField field;
		
		public TelbezoOnuClassifClauseBase() {
			// Da is the selector whose value StaticUnpack tests as 0.
			this.field = TelbezoOnuClassifField.Da;
		}
		
		/// <summary>
		/// Virtual, so subclasses can change how the selector is read or stored.
		/// </summary>
		public virtual TelbezoOnuClassifField Field {
			get {
				return this.field;
			}
			set {
				if (value == Field) {
					return;
				}
				this.field = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Field"));
			}
		}
		
		/// <summary>
		/// Compares only the selector; a subclass that carries data has to override this for that
		/// data to count.
		/// </summary>
		public virtual bool Equals(TelbezoOnuClassifClauseBase other) {
			if (other == null) {
				return false;
			}

			return this.Field.Equals(other.Field);
		}
		
		public override void Pack(BinaryWriter writer) {
			
			// Only the selector byte is written here. Any bytes counted by GetSpecificByteLength
			// must be written by a subclass override, after this byte, to match the read order in
			// Unpack.
			writer.Write((byte)this.Field);
		}
		
		public abstract object Clone();
		
		public override void Unpack(BinaryReader reader) {
			// The selector must be read before the classified fields because it comes first on the
			// wire.
			this.UnpackCommonFields(ref reader);
			this.UnpackClassifiedFields(reader);
		}
		
		protected void UnpackCommonFields(ref BinaryReader reader) {
			try {
				// Goes through the Field setter, so PropertyChanged is raised when the read value
				// differs from the current one.
				this.Field = (TelbezoOnuClassifField)reader.ReadByte();
			}
			catch (Exception) {
				// A missing byte or other read error is reported as an unpack failure of "Field".
				throw new MessageUnpackException("Field");
			}
		}
		
		/// <summary>
		/// Factory for reading a clause whose kind is known only from its first byte. The selector
		/// is consumed here and never passed to the subclass, so each branch sets Field itself
		/// before the subclass reads the rest.
		/// </summary>
		public static TelbezoOnuClassifClauseBase StaticUnpack(BinaryReader reader) {
			// The starting value only satisfies definite assignment; the catch always throws, so
			// it is never used.
			TelbezoOnuClassifField field = TelbezoOnuClassifField.Da;
			try {
				field = (TelbezoOnuClassifField)reader.ReadByte();
			}
			catch (Exception) {
				throw new MessageUnpackException("Field");
			}
			
			// Compares against the literal 0, which is Da. Example: a selector byte of 3 fails
			// this test and the next two, matches VlanId, and a TelbezoOnuClassifClauseVlanId then
			// reads its own bytes from the same reader.
			if (field == 0) {
				TelbezoOnuClassifClauseDa unpacked0 = new TelbezoOnuClassifClauseDa();
				unpacked0.Field = field;
				unpacked0.UnpackClassifiedFields(reader);
				return unpacked0;
			}
			
			if (field == TelbezoOnuClassifField.Sa) {
				TelbezoOnuClassifClauseSa unpacked1 = new TelbezoOnuClassifClauseSa();
				unpacked1.Field = field;
				unpacked1.UnpackClassifiedFields(reader);
				return unpacked1;
			}
			
			if (field == TelbezoOnuClassifField.VlanPri) {
				TelbezoOnuClassifClauseVlanPri unpacked2 = new TelbezoOnuClassifClauseVlanPri();
				unpacked2.Field = field;
				unpacked2.UnpackClassifiedFields(reader);
				return unpacked2;
			}
			
			if (field == TelbezoOnuClassifField.VlanId) {
				TelbezoOnuClassifClauseVlanId unpacked3 = new TelbezoOnuClassifClauseVlanId();
				unpacked3.Field = field;
				unpacked3.UnpackClassifiedFields(reader);
				return unpacked3;
			}
			
			if (field == TelbezoOnuClassifField.EthType) {
				TelbezoOnuClassifClauseEthType unpacked4 = new TelbezoOnuClassifClauseEthType();
				unpacked4.Field = field;
				unpacked4.UnpackClassifiedFields(reader);
				return unpacked4;
			}
			
			if (field == TelbezoOnuClassifField.DestIp) {
				TelbezoOnuClassifClauseDestIp unpacked5 = new TelbezoOnuClassifClauseDestIp();
				unpacked5.Field = field;
				unpacked5.UnpackClassifiedFields(reader);
				return unpacked5;
			}
			
			if (field == TelbezoOnuClassifField.SourceIp) {
				TelbezoOnuClassifClauseSourceIp unpacked6 = new TelbezoOnuClassifClauseSourceIp();
				unpacked6.Field = field;
				unpacked6.UnpackClassifiedFields(reader);
				return unpacked6;
			}
			
			if (field == TelbezoOnuClassifField.IpType) {
				TelbezoOnuClassifClauseIpType unpacked7 = new TelbezoOnuClassifClauseIpType();
				unpacked7.Field = field;
				unpacked7.UnpackClassifiedFields(reader);
				return unpacked7;
			}
			
			if (field == TelbezoOnuClassifField.IpTos) {
				TelbezoOnuClassifClauseIpTos unpacked8 = new TelbezoOnuClassifClauseIpTos();
				unpacked8.Field = field;
				unpacked8.UnpackClassifiedFields(reader);
				return unpacked8;
			}
			
			if (field == TelbezoOnuClassifField.IpPrec) {
				TelbezoOnuClassifClauseIpPrec unpacked9 = new TelbezoOnuClassifClauseIpPrec();
				unpacked9.Field = field;
				unpacked9.UnpackClassifiedFields(reader);
				return unpacked9;
			}
			
			if (field == TelbezoOnuClassifField.SourcePort) {
				TelbezoOnuClassifClauseSourcePort unpacked10 = new TelbezoOnuClassifClauseSourcePort();
				unpacked10.Field = field;
				unpacked10.UnpackClassifiedFields(reader);
				return unpacked10;
			}
			
			if (field == TelbezoOnuClassifField.DestPort) {
				TelbezoOnuClassifClauseDestPort unpacked11 = new TelbezoOnuClassifClauseDestPort();
				unpacked11.Field = field;
				unpacked11.UnpackClassifiedFields(reader);
				return unpacked11;
			}
			
			if (field == TelbezoOnuClassifField.IpVer) {
				TelbezoOnuClassifClauseIpVer unpacked12 = new TelbezoOnuClassifClauseIpVer();
				unpacked12.Field = field;
				unpacked12.UnpackClassifiedFields(reader);
				return unpacked12;
			}
			
			if (field == TelbezoOnuClassifField.IpFlowLabel) {
				TelbezoOnuClassifClauseIpFlowLabel unpacked13 = new TelbezoOnuClassifClauseIpFlowLabel();
				unpacked13.Field = field;
				unpacked13.UnpackClassifiedFields(reader);
				return unpacked13;
			}
			
			if (field == TelbezoOnuClassifField.DstIpv6) {
				TelbezoOnuClassifClauseDstIpv6 unpacked14 = new TelbezoOnuClassifClauseDstIpv6();
				unpacked14.Field = field;
				unpacked14.UnpackClassifiedFields(reader);
				return unpacked14;
			}
			
			if (field == TelbezoOnuClassifField.SrcIpv6) {
				TelbezoOnuClassifClauseSrcIpv6 unpacked15 = new TelbezoOnuClassifClauseSrcIpv6();
				unpacked15.Field = field;
				unpacked15.UnpackClassifiedFields(reader);
				return unpacked15;
			}
			
			if (field == TelbezoOnuClassifField.DstIpv6Pre) {
				TelbezoOnuClassifClauseDstIpv6Pre unpacked16 = new TelbezoOnuClassifClauseDstIpv6Pre();
				unpacked16.Field = field;
				unpacked16.UnpackClassifiedFields(reader);
				return unpacked16;
			}
			
			if (field == TelbezoOnuClassifField.SrcIpv6Pre) {
				TelbezoOnuClassifClauseSrcIpv6Pre unpacked17 = new TelbezoOnuClassifClauseSrcIpv6Pre();
				unpacked17.Field = field;
				unpacked17.UnpackClassifiedFields(reader);
				return unpacked17;
			}
			
			if (field == TelbezoOnuClassifField.NxtHdr) {
				TelbezoOnuClassifClauseNxtHdr unpacked18 = new TelbezoOnuClassifClauseNxtHdr();
				unpacked18.Field = field;
				unpacked18.UnpackClassifiedFields(reader);
				return unpacked18;
			}
			
			// Any byte not matched above, for example 19 or 200, still yields a clause: the raw
			// value is cast to the enum and kept in Field, and the Unknown subclass reads whatever
			// follows.
			TelbezoOnuClassifClauseUnknown unpackedUnknown = new TelbezoOnuClassifClauseUnknown();
			unpackedUnknown.Field = field;
			unpackedUnknown.UnpackClassifiedFields(reader);
			return unpackedUnknown;
		}
		
		protected int GetCommonByteLength() {
			int length = 0;
			// The selector byte written by Pack.
			length += 1;

			return length;
		}
		
		protected abstract int GetSpecificByteLength();
		
		/// <summary>
		/// Example: a subclass reporting 6 specific bytes gives 1 + 6 = 7.
		/// </summary>
		public int GetByteLength() {
			return this.GetCommonByteLength() + this.GetSpecificByteLength();
		}
		
		/// <summary>
		/// Called after the selector has been consumed, by Unpack or by StaticUnpack, so an
		/// override reads only the bytes that follow the selector.
		/// </summary>
		protected abstract void UnpackClassifiedFields(BinaryReader reader);
	}
}
