/*
 * Holds twenty-five unsigned 64-bit link counters that can be edited with change notification,
 * compared, copied, and written to or read from a binary stream. Descriptor classes expose those
 * counters by name for generic field access. Each counter lives in a private field behind a
 * property whose setter stores a new value and calls OnPropertyChanged. The second constructor,
 * Clone, Unpack and the descriptors' SetValue all write through these setters, so they raise the
 * same notifications. Pack, Unpack, GetByteLength and the descriptor list all follow one shared
 * counter order, which gives a 200-byte packed record.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
	/// <summary>
	/// The wire layout is the order Pack uses: OctetsTransferred first and ErrFrameSecSummary last,
	/// each as eight bytes. Adding, removing or reordering a counter means changing Pack, Unpack,
	/// GetByteLength, Equals, Clone and the descriptor list together, or packed data stops
	/// round-tripping.
	/// </summary>
	public class LinkStatisticsParams : PackableNotifyBase, ICustomType, IEquatable<LinkStatisticsParams>
	{

		/// <summary>
		/// Sets each backing field to zero directly, bypassing the setters, so building an empty
		/// instance raises no change notifications. The fields already hold zero as ulong defaults,
		/// so the result matches a freshly allocated object.
		/// </summary>
		public LinkStatisticsParams()
		{
			octetsTransferred = 0;
			totalFramesTransferred = 0;
			unicastFramesTransferred = 0;
			broadcastFramesTransferred = 0;
			multicastFramesTransferred = 0;
			crc32Errors = 0;
			undersizeFrames = 0;
			oversizeFrames = 0;
			b64OctetFrames = 0;
			b65to127OctetFrames = 0;
			b128to255OctetFrames = 0;
			b256to511OctetFrames = 0;
			b512to1023OctetFrames = 0;
			b1024to1518OctetFrames = 0;
			b1519orMoreOctetFrames = 0;
			framesDropped = 0;
			octetsDropped = 0;
			octetsDelayed = 0;
			octetsGranted = 0;
			octetsGrantedButUnused = 0;
			maxDelay = 0;
			lineCodeViolations = 0;
			errFrameSecs = 0;
			errFramePeriod = 0;
			errFrameSecSummary = 0;
		}

		/// <summary>
		/// Chains to the zeroing constructor first, then assigns every argument through its
		/// property. An argument that differs from zero goes through OnPropertyChanged, while a
		/// zero argument returns early in the setter. The argument order matches the wire order, so
		/// values read one after another from a packed record rebuild the same object.
		/// </summary>
		public LinkStatisticsParams(ulong octetsTransferred, ulong totalFramesTransferred, ulong unicastFramesTransferred, ulong broadcastFramesTransferred, ulong multicastFramesTransferred, ulong crc32Errors, ulong undersizeFrames, ulong oversizeFrames, ulong b64OctetFrames, ulong b65to127OctetFrames, ulong b128to255OctetFrames, ulong b256to511OctetFrames, ulong b512to1023OctetFrames, ulong b1024to1518OctetFrames, ulong b1519orMoreOctetFrames, ulong framesDropped, ulong octetsDropped, ulong octetsDelayed, ulong octetsGranted, ulong octetsGrantedButUnused, ulong maxDelay, ulong lineCodeViolations, ulong errFrameSecs, ulong errFramePeriod, ulong errFrameSecSummary)
			: this()
		{
			OctetsTransferred = octetsTransferred;
			TotalFramesTransferred = totalFramesTransferred;
			UnicastFramesTransferred = unicastFramesTransferred;
			BroadcastFramesTransferred = broadcastFramesTransferred;
			MulticastFramesTransferred = multicastFramesTransferred;
			Crc32Errors = crc32Errors;
			UndersizeFrames = undersizeFrames;
			OversizeFrames = oversizeFrames;
			B64OctetFrames = b64OctetFrames;
			B65to127OctetFrames = b65to127OctetFrames;
			B128to255OctetFrames = b128to255OctetFrames;
			B256to511OctetFrames = b256to511OctetFrames;
			B512to1023OctetFrames = b512to1023OctetFrames;
			B1024to1518OctetFrames = b1024to1518OctetFrames;
			B1519orMoreOctetFrames = b1519orMoreOctetFrames;
			FramesDropped = framesDropped;
			OctetsDropped = octetsDropped;
			OctetsDelayed = octetsDelayed;
			OctetsGranted = octetsGranted;
			OctetsGrantedButUnused = octetsGrantedButUnused;
			MaxDelay = maxDelay;
			LineCodeViolations = lineCodeViolations;
			ErrFrameSecs = errFrameSecs;
			ErrFramePeriod = errFramePeriod;
			ErrFrameSecSummary = errFrameSecSummary;
		}


		/// <summary>
		/// This is the pattern for every counter property; the twenty-four that follow repeat it
		/// with their own backing field and name.
		/// </summary>
		public ulong OctetsTransferred
		{
			get => octetsTransferred;
			set
			{
				// Compares against the current value first, so writing 5 over 5 neither touches
				// the field nor reaches OnPropertyChanged; only real changes are reported.
				if(value == OctetsTransferred) return;
				octetsTransferred = value;
				// Fires after the field is updated, so a handler that reads OctetsTransferred sees
				// the new value; nameof keeps the reported name in step with the property name.
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(OctetsTransferred)));
			}
		}

		public ulong TotalFramesTransferred
		{
			get => totalFramesTransferred;
			set
			{
				if(value == TotalFramesTransferred) return;
				totalFramesTransferred = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(TotalFramesTransferred)));
			}
		}

		public ulong UnicastFramesTransferred
		{
			get => unicastFramesTransferred;
			set
			{
				if(value == UnicastFramesTransferred) return;
				unicastFramesTransferred = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(UnicastFramesTransferred)));
			}
		}

		public ulong BroadcastFramesTransferred
		{
			get => broadcastFramesTransferred;
			set
			{
				if(value == BroadcastFramesTransferred) return;
				broadcastFramesTransferred = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(BroadcastFramesTransferred)));
			}
		}

		public ulong MulticastFramesTransferred
		{
			get => multicastFramesTransferred;
			set
			{
				if(value == MulticastFramesTransferred) return;
				multicastFramesTransferred = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(MulticastFramesTransferred)));
			}
		}

		public ulong Crc32Errors
		{
			get => crc32Errors;
			set
			{
				if(value == Crc32Errors) return;
				crc32Errors = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Crc32Errors)));
			}
		}

		public ulong UndersizeFrames
		{
			get => undersizeFrames;
			set
			{
				if(value == UndersizeFrames) return;
				undersizeFrames = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(UndersizeFrames)));
			}
		}

		public ulong OversizeFrames
		{
			get => oversizeFrames;
			set
			{
				if(value == OversizeFrames) return;
				oversizeFrames = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(OversizeFrames)));
			}
		}

		/// <summary>
		/// The B-prefixed counters are size buckets named by octet ranges: 64, 65 to 127, 128 to
		/// 255, 256 to 511, 512 to 1023, 1024 to 1518, and 1519 or more. In the wire layout they
		/// sit in that ascending order as the ninth through fifteenth values, at offsets 64 through
		/// 112.
		/// </summary>
		public ulong B64OctetFrames
		{
			get => b64OctetFrames;
			set
			{
				if(value == B64OctetFrames) return;
				b64OctetFrames = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(B64OctetFrames)));
			}
		}

		public ulong B65to127OctetFrames
		{
			get => b65to127OctetFrames;
			set
			{
				if(value == B65to127OctetFrames) return;
				b65to127OctetFrames = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(B65to127OctetFrames)));
			}
		}

		public ulong B128to255OctetFrames
		{
			get => b128to255OctetFrames;
			set
			{
				if(value == B128to255OctetFrames) return;
				b128to255OctetFrames = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(B128to255OctetFrames)));
			}
		}

		public ulong B256to511OctetFrames
		{
			get => b256to511OctetFrames;
			set
			{
				if(value == B256to511OctetFrames) return;
				b256to511OctetFrames = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(B256to511OctetFrames)));
			}
		}

		public ulong B512to1023OctetFrames
		{
			get => b512to1023OctetFrames;
			set
			{
				if(value == B512to1023OctetFrames) return;
				b512to1023OctetFrames = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(B512to1023OctetFrames)));
			}
		}

		public ulong B1024to1518OctetFrames
		{
			get => b1024to1518OctetFrames;
			set
			{
				if(value == B1024to1518OctetFrames) return;
				b1024to1518OctetFrames = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(B1024to1518OctetFrames)));
			}
		}

		public ulong B1519orMoreOctetFrames
		{
			get => b1519orMoreOctetFrames;
			set
			{
				if(value == B1519orMoreOctetFrames) return;
				b1519orMoreOctetFrames = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(B1519orMoreOctetFrames)));
			}
		}

		/// <summary>
		/// FramesDropped is the sixteenth value on the wire, at byte offset (16 - 1) x 8 = 120 in a
		/// packed record.
		/// </summary>
		public ulong FramesDropped
		{
			get => framesDropped;
			set
			{
				if(value == FramesDropped) return;
				framesDropped = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(FramesDropped)));
			}
		}

		public ulong OctetsDropped
		{
			get => octetsDropped;
			set
			{
				if(value == OctetsDropped) return;
				octetsDropped = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(OctetsDropped)));
			}
		}

		public ulong OctetsDelayed
		{
			get => octetsDelayed;
			set
			{
				if(value == OctetsDelayed) return;
				octetsDelayed = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(OctetsDelayed)));
			}
		}

		public ulong OctetsGranted
		{
			get => octetsGranted;
			set
			{
				if(value == OctetsGranted) return;
				octetsGranted = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(OctetsGranted)));
			}
		}

		public ulong OctetsGrantedButUnused
		{
			get => octetsGrantedButUnused;
			set
			{
				if(value == OctetsGrantedButUnused) return;
				octetsGrantedButUnused = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(OctetsGrantedButUnused)));
			}
		}

		/// <summary>
		/// MaxDelay is the twenty-first value, at byte offset 160.
		/// </summary>
		public ulong MaxDelay
		{
			get => maxDelay;
			set
			{
				if(value == MaxDelay) return;
				maxDelay = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(MaxDelay)));
			}
		}

		public ulong LineCodeViolations
		{
			get => lineCodeViolations;
			set
			{
				if(value == LineCodeViolations) return;
				lineCodeViolations = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(LineCodeViolations)));
			}
		}

		public ulong ErrFrameSecs
		{
			get => errFrameSecs;
			set
			{
				if(value == ErrFrameSecs) return;
				errFrameSecs = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(ErrFrameSecs)));
			}
		}

		public ulong ErrFramePeriod
		{
			get => errFramePeriod;
			set
			{
				if(value == ErrFramePeriod) return;
				errFramePeriod = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(ErrFramePeriod)));
			}
		}

		/// <summary>
		/// ErrFrameSecSummary is the last counter, at offset 192, and fills the record up to byte
		/// 200.
		/// </summary>
		public ulong ErrFrameSecSummary
		{
			get => errFrameSecSummary;
			set
			{
				if(value == ErrFrameSecSummary) return;
				errFrameSecSummary = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(ErrFrameSecSummary)));
			}
		}

		/// <summary>
		/// Compares all twenty-five counters in wire order. The &amp;&amp; chain stops at the first
		/// mismatch, so two instances that differ only in OctetsTransferred are rejected after a
		/// single comparison.
		/// </summary>
		public bool Equals(LinkStatisticsParams other)
		{
			// A null argument yields false rather than an exception.
			if(other == null) return false;
			// ulong.Equals is plain numeric equality, the same as comparing each pair with ==,
			// with no tolerance involved.
			return OctetsTransferred.Equals(other.OctetsTransferred) &&
				TotalFramesTransferred.Equals(other.TotalFramesTransferred) &&
				UnicastFramesTransferred.Equals(other.UnicastFramesTransferred) &&
				BroadcastFramesTransferred.Equals(other.BroadcastFramesTransferred) &&
				MulticastFramesTransferred.Equals(other.MulticastFramesTransferred) &&
				Crc32Errors.Equals(other.Crc32Errors) &&
				UndersizeFrames.Equals(other.UndersizeFrames) &&
				OversizeFrames.Equals(other.OversizeFrames) &&
				B64OctetFrames.Equals(other.B64OctetFrames) &&
				B65to127OctetFrames.Equals(other.B65to127OctetFrames) &&
				B128to255OctetFrames.Equals(other.B128to255OctetFrames) &&
				B256to511OctetFrames.Equals(other.B256to511OctetFrames) &&
				B512to1023OctetFrames.Equals(other.B512to1023OctetFrames) &&
				B1024to1518OctetFrames.Equals(other.B1024to1518OctetFrames) &&
				B1519orMoreOctetFrames.Equals(other.B1519orMoreOctetFrames) &&
				FramesDropped.Equals(other.FramesDropped) &&
				OctetsDropped.Equals(other.OctetsDropped) &&
				OctetsDelayed.Equals(other.OctetsDelayed) &&
				OctetsGranted.Equals(other.OctetsGranted) &&
				OctetsGrantedButUnused.Equals(other.OctetsGrantedButUnused) &&
				MaxDelay.Equals(other.MaxDelay) &&
				LineCodeViolations.Equals(other.LineCodeViolations) &&
				ErrFrameSecs.Equals(other.ErrFrameSecs) &&
				ErrFramePeriod.Equals(other.ErrFramePeriod) &&
				ErrFrameSecSummary.Equals(other.ErrFrameSecSummary);
		}
		/// <summary>
		/// Writes the counters in fixed order with BinaryWriter.Write(ulong), which emits eight
		/// little-endian bytes per value, for exactly 200 bytes in total. Unpack must read the same
		/// sequence, and GetByteLength must report the same total.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			// Offset 0: a value of 1 goes out as the byte 01 followed by seven 00 bytes.
			writer.Write(OctetsTransferred);
			writer.Write(TotalFramesTransferred);
			writer.Write(UnicastFramesTransferred);
			writer.Write(BroadcastFramesTransferred);
			writer.Write(MulticastFramesTransferred);
			writer.Write(Crc32Errors);
			writer.Write(UndersizeFrames);
			writer.Write(OversizeFrames);
			writer.Write(B64OctetFrames);
			writer.Write(B65to127OctetFrames);
			writer.Write(B128to255OctetFrames);
			writer.Write(B256to511OctetFrames);
			writer.Write(B512to1023OctetFrames);
			writer.Write(B1024to1518OctetFrames);
			writer.Write(B1519orMoreOctetFrames);
			writer.Write(FramesDropped);
			writer.Write(OctetsDropped);
			writer.Write(OctetsDelayed);
			writer.Write(OctetsGranted);
			writer.Write(OctetsGrantedButUnused);
			writer.Write(MaxDelay);
			writer.Write(LineCodeViolations);
			writer.Write(ErrFrameSecs);
			writer.Write(ErrFramePeriod);
			// This last write ends the record at byte 200.
			writer.Write(ErrFrameSecSummary);
		}

		/// <summary>
		/// Produces an independent copy by constructing an empty instance and copying each counter
		/// through its setter. Because ulong values are copied by value, later changes to either
		/// object do not affect the other.
		/// </summary>
		public LinkStatisticsParams Clone()
		{
			// Starting from the zeroing constructor means the copying setters only reach
			// OnPropertyChanged for counters that are nonzero in the source.
			var clone = new LinkStatisticsParams();
			clone.OctetsTransferred = OctetsTransferred;
			clone.TotalFramesTransferred = TotalFramesTransferred;
			clone.UnicastFramesTransferred = UnicastFramesTransferred;
			clone.BroadcastFramesTransferred = BroadcastFramesTransferred;
			clone.MulticastFramesTransferred = MulticastFramesTransferred;
			clone.Crc32Errors = Crc32Errors;
			clone.UndersizeFrames = UndersizeFrames;
			clone.OversizeFrames = OversizeFrames;
			clone.B64OctetFrames = B64OctetFrames;
			clone.B65to127OctetFrames = B65to127OctetFrames;
			clone.B128to255OctetFrames = B128to255OctetFrames;
			clone.B256to511OctetFrames = B256to511OctetFrames;
			clone.B512to1023OctetFrames = B512to1023OctetFrames;
			clone.B1024to1518OctetFrames = B1024to1518OctetFrames;
			clone.B1519orMoreOctetFrames = B1519orMoreOctetFrames;
			clone.FramesDropped = FramesDropped;
			clone.OctetsDropped = OctetsDropped;
			clone.OctetsDelayed = OctetsDelayed;
			clone.OctetsGranted = OctetsGranted;
			clone.OctetsGrantedButUnused = OctetsGrantedButUnused;
			clone.MaxDelay = MaxDelay;
			clone.LineCodeViolations = LineCodeViolations;
			clone.ErrFrameSecs = ErrFrameSecs;
			clone.ErrFramePeriod = ErrFramePeriod;
			clone.ErrFrameSecSummary = ErrFrameSecSummary;
			return clone;
		}

		/// <summary>
		/// Returns the packed size by adding eight bytes per counter, one line per field in wire
		/// order: 25 x 8 = 200. The result does not depend on the current values, because every
		/// counter has a fixed width.
		/// </summary>
		public int GetByteLength()
		{
			int length = 0;
			// This first line is OctetsTransferred; each following line adds the next counter in
			// the order Pack writes them, ending with ErrFrameSecSummary.
			length += 8;
			length += 8;
			length += 8;
			length += 8;
			length += 8;
			length += 8;
			length += 8;
			length += 8;
			length += 8;
			length += 8;
			length += 8;
			length += 8;
			length += 8;
			length += 8;
			length += 8;
			length += 8;
			length += 8;
			length += 8;
			length += 8;
			length += 8;
			length += 8;
			length += 8;
			length += 8;
			length += 8;
			length += 8;
			// Must equal the number of bytes Pack writes; a caller that sizes a buffer or skips a
			// record by this value would fall out of step if a counter were added without a
			// matching line here.
			return length;
		}

		/// <summary>
		/// Reads the counters back in the order Pack wrote them and assigns each through its
		/// setter, so changed values raise notifications as they arrive. Fields are overwritten one
		/// by one, so a failure partway through leaves the earlier counters with new values and the
		/// later ones with their old values. For example, a stream with 100 bytes left yields
		/// twelve full values, OctetsTransferred through B256to511OctetFrames. The thirteenth read
		/// then fails, raising MessageUnpackException with B512to1023OctetFrames.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			// Each read has its own try, so the thrown MessageUnpackException carries the name of
			// the exact counter that could not be read. The original exception, such as the
			// EndOfStreamException that ReadUInt64 throws when the stream runs out, is not passed
			// on.
			try
			{
				OctetsTransferred = reader.ReadUInt64();
			}
			catch (Exception)
			{ 
				// Only the counter name is handed to the new exception; the cause and the stream
				// position are dropped.
				throw new MessageUnpackException("OctetsTransferred"); 
			}
			try 
			{
				TotalFramesTransferred = reader.ReadUInt64();
			}
			catch (Exception)
			{ 
				throw new MessageUnpackException("TotalFramesTransferred"); 
			}
			try 
			{
				UnicastFramesTransferred = reader.ReadUInt64();
			}
			catch (Exception)
			{ 
				throw new MessageUnpackException("UnicastFramesTransferred"); 
			}
			try 
			{
				BroadcastFramesTransferred = reader.ReadUInt64();
			}
			catch (Exception)
			{ 
				throw new MessageUnpackException("BroadcastFramesTransferred"); 
			}
			try 
			{
				MulticastFramesTransferred = reader.ReadUInt64();
			}
			catch (Exception)
			{ 
				throw new MessageUnpackException("MulticastFramesTransferred"); 
			}
			try 
			{
				Crc32Errors = reader.ReadUInt64();
			}
			catch (Exception)
			{ 
				throw new MessageUnpackException("Crc32Errors"); 
			}
			try 
			{
				UndersizeFrames = reader.ReadUInt64();
			}
			catch (Exception)
			{ 
				throw new MessageUnpackException("UndersizeFrames"); 
			}
			try 
			{
				OversizeFrames = reader.ReadUInt64();
			}
			catch (Exception)
			{ 
				throw new MessageUnpackException("OversizeFrames"); 
			}
			try 
			{
				B64OctetFrames = reader.ReadUInt64();
			}
			catch (Exception)
			{ 
				throw new MessageUnpackException("B64OctetFrames"); 
			}
			try 
			{
				B65to127OctetFrames = reader.ReadUInt64();
			}
			catch (Exception)
			{ 
				throw new MessageUnpackException("B65to127OctetFrames"); 
			}
			try 
			{
				B128to255OctetFrames = reader.ReadUInt64();
			}
			catch (Exception)
			{ 
				throw new MessageUnpackException("B128to255OctetFrames"); 
			}
			try 
			{
				B256to511OctetFrames = reader.ReadUInt64();
			}
			catch (Exception)
			{ 
				throw new MessageUnpackException("B256to511OctetFrames"); 
			}
			try 
			{
				B512to1023OctetFrames = reader.ReadUInt64();
			}
			catch (Exception)
			{ 
				throw new MessageUnpackException("B512to1023OctetFrames"); 
			}
			try 
			{
				B1024to1518OctetFrames = reader.ReadUInt64();
			}
			catch (Exception)
			{ 
				throw new MessageUnpackException("B1024to1518OctetFrames"); 
			}
			try 
			{
				B1519orMoreOctetFrames = reader.ReadUInt64();
			}
			catch (Exception)
			{ 
				throw new MessageUnpackException("B1519orMoreOctetFrames"); 
			}
			try 
			{
				FramesDropped = reader.ReadUInt64();
			}
			catch (Exception)
			{ 
				throw new MessageUnpackException("FramesDropped"); 
			}
			try 
			{
				OctetsDropped = reader.ReadUInt64();
			}
			catch (Exception)
			{ 
				throw new MessageUnpackException("OctetsDropped"); 
			}
			try 
			{
				OctetsDelayed = reader.ReadUInt64();
			}
			catch (Exception)
			{ 
				throw new MessageUnpackException("OctetsDelayed"); 
			}
			try 
			{
				OctetsGranted = reader.ReadUInt64();
			}
			catch (Exception)
			{ 
				throw new MessageUnpackException("OctetsGranted"); 
			}
			try 
			{
				OctetsGrantedButUnused = reader.ReadUInt64();
			}
			catch (Exception)
			{ 
				throw new MessageUnpackException("OctetsGrantedButUnused"); 
			}
			try 
			{
				MaxDelay = reader.ReadUInt64();
			}
			catch (Exception)
			{ 
				throw new MessageUnpackException("MaxDelay"); 
			}
			try 
			{
				LineCodeViolations = reader.ReadUInt64();
			}
			catch (Exception)
			{ 
				throw new MessageUnpackException("LineCodeViolations"); 
			}
			try 
			{
				ErrFrameSecs = reader.ReadUInt64();
			}
			catch (Exception)
			{ 
				throw new MessageUnpackException("ErrFrameSecs"); 
			}
			try 
			{
				ErrFramePeriod = reader.ReadUInt64();
			}
			catch (Exception)
			{ 
				throw new MessageUnpackException("ErrFramePeriod"); 
			}
			try 
			{
				// This is the final read; after it succeeds, the reader has advanced 200 bytes
				// from where Unpack started.
				ErrFrameSecSummary = reader.ReadUInt64();
			}
			catch (Exception)
			{ 
				throw new MessageUnpackException("ErrFrameSecSummary"); 
			}
		}
		/// <summary>
		/// Serves callers holding the object as ICloneable and forwards to the typed Clone, so both
		/// paths give the same copy, returned as object.
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Backing fields, declared in the same order as the wire layout. The parameterless
		/// constructor zeroes them directly, while the other members of this class write them
		/// through the properties.
		/// </summary>
		private ulong octetsTransferred;
		private ulong totalFramesTransferred;
		private ulong unicastFramesTransferred;
		private ulong broadcastFramesTransferred;
		private ulong multicastFramesTransferred;
		private ulong crc32Errors;
		private ulong undersizeFrames;
		private ulong oversizeFrames;
		private ulong b64OctetFrames;
		private ulong b65to127OctetFrames;
		private ulong b128to255OctetFrames;
		private ulong b256to511OctetFrames;
		private ulong b512to1023OctetFrames;
		private ulong b1024to1518OctetFrames;
		private ulong b1519orMoreOctetFrames;
		private ulong framesDropped;
		private ulong octetsDropped;
		private ulong octetsDelayed;
		private ulong octetsGranted;
		private ulong octetsGrantedButUnused;
		private ulong maxDelay;
		private ulong lineCodeViolations;
		private ulong errFrameSecs;
		private ulong errFramePeriod;
		private ulong errFrameSecSummary;
	}

	/// <summary>
	/// Describes the structure to the message framework with an identifier, a display name, a
	/// description and the Statistics category, plus its list of per-field accessors.
	/// </summary>
	class LinkStatisticsParamsDescriptor : StructureDescriptor<LinkStatisticsParams>
	{
		public LinkStatisticsParamsDescriptor()
			: base("LinkStatisticsParams", "Link Statistics Params", "Logical link statistics information",Categories.Statistics)
		{
		}

		/// <summary>
		/// Builds a new array of twenty-five field descriptors on every call, one per counter and
		/// in wire order. Callers that enumerate by position therefore see the sequence Pack
		/// writes, and each call hands back fresh descriptor objects.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new LinkStatisticsParams_OctetsTransferredFieldDescriptor(),
				new LinkStatisticsParams_TotalFramesTransferredFieldDescriptor(),
				new LinkStatisticsParams_UnicastFramesTransferredFieldDescriptor(),
				new LinkStatisticsParams_BroadcastFramesTransferredFieldDescriptor(),
				new LinkStatisticsParams_MulticastFramesTransferredFieldDescriptor(),
				new LinkStatisticsParams_Crc32ErrorsFieldDescriptor(),
				new LinkStatisticsParams_UndersizeFramesFieldDescriptor(),
				new LinkStatisticsParams_OversizeFramesFieldDescriptor(),
				new LinkStatisticsParams_B64OctetFramesFieldDescriptor(),
				new LinkStatisticsParams_B65to127OctetFramesFieldDescriptor(),
				new LinkStatisticsParams_B128to255OctetFramesFieldDescriptor(),
				new LinkStatisticsParams_B256to511OctetFramesFieldDescriptor(),
				new LinkStatisticsParams_B512to1023OctetFramesFieldDescriptor(),
				new LinkStatisticsParams_B1024to1518OctetFramesFieldDescriptor(),
				new LinkStatisticsParams_B1519orMoreOctetFramesFieldDescriptor(),
				new LinkStatisticsParams_FramesDroppedFieldDescriptor(),
				new LinkStatisticsParams_OctetsDroppedFieldDescriptor(),
				new LinkStatisticsParams_OctetsDelayedFieldDescriptor(),
				new LinkStatisticsParams_OctetsGrantedFieldDescriptor(),
				new LinkStatisticsParams_OctetsGrantedButUnusedFieldDescriptor(),
				new LinkStatisticsParams_MaxDelayFieldDescriptor(),
				new LinkStatisticsParams_LineCodeViolationsFieldDescriptor(),
				new LinkStatisticsParams_ErrFrameSecsFieldDescriptor(),
				new LinkStatisticsParams_ErrFramePeriodFieldDescriptor(),
				new LinkStatisticsParams_ErrFrameSecSummaryFieldDescriptor()
			};
		}
    }

	/// <summary>
	/// Accessor for one counter: GetValue reads and SetValue writes the property on a given
	/// LinkStatisticsParams instance. Edits made through the descriptor therefore raise the same
	/// notifications as direct assignments. The descriptor classes below follow this same shape.
	/// </summary>
	class LinkStatisticsParams_OctetsTransferredFieldDescriptor : FieldDescriptor<ulong, LinkStatisticsParams>
	{
		/// <summary>
		/// The three base arguments are the property name, a spaced-out label and a description;
		/// here the label and description carry the same text.
		/// </summary>
		public LinkStatisticsParams_OctetsTransferredFieldDescriptor()
			: base("OctetsTransferred", "Octets Transferred", "Octets Transferred")
		{
		}

		/// <summary>
		/// Reads straight from the instance passed in; the descriptor keeps no state of its own, so
		/// one descriptor can serve any number of instances.
		/// </summary>
		public override ulong GetValue(LinkStatisticsParams parent)
		{
			return parent.OctetsTransferred;
		}

		/// <summary>
		/// Assigns through the property, so setting the value it already holds returns early and
		/// raises no notification.
		/// </summary>
		public override void SetValue(LinkStatisticsParams parent, ulong value)
		{
			parent.OctetsTransferred = value;
		}
	}

	/// <summary>
	/// Same pattern for TotalFramesTransferred, the second value in the packed record, at offset 8.
	/// </summary>
	class LinkStatisticsParams_TotalFramesTransferredFieldDescriptor : FieldDescriptor<ulong, LinkStatisticsParams>
	{
		public LinkStatisticsParams_TotalFramesTransferredFieldDescriptor()
			: base("TotalFramesTransferred", "Total Frames Transferred", "Total Frames Transferred")
		{
		}

		public override ulong GetValue(LinkStatisticsParams parent)
		{
			return parent.TotalFramesTransferred;
		}

		public override void SetValue(LinkStatisticsParams parent, ulong value)
		{
			parent.TotalFramesTransferred = value;
		}
	}

	/// <summary>
	/// Accessor for UnicastFramesTransferred, wire offset 16.
	/// </summary>
	class LinkStatisticsParams_UnicastFramesTransferredFieldDescriptor : FieldDescriptor<ulong, LinkStatisticsParams>
	{
		public LinkStatisticsParams_UnicastFramesTransferredFieldDescriptor()
			: base("UnicastFramesTransferred", "Unicast Frames Transferred", "Unicast Frames Transferred")
		{
		}

		public override ulong GetValue(LinkStatisticsParams parent)
		{
			return parent.UnicastFramesTransferred;
		}

		public override void SetValue(LinkStatisticsParams parent, ulong value)
		{
			parent.UnicastFramesTransferred = value;
		}
	}

	/// <summary>
	/// Accessor for BroadcastFramesTransferred, wire offset 24.
	/// </summary>
	class LinkStatisticsParams_BroadcastFramesTransferredFieldDescriptor : FieldDescriptor<ulong, LinkStatisticsParams>
	{
		public LinkStatisticsParams_BroadcastFramesTransferredFieldDescriptor()
			: base("BroadcastFramesTransferred", "Broadcast Frames Transferred", "Broadcast Frames Transferred")
		{
		}

		public override ulong GetValue(LinkStatisticsParams parent)
		{
			return parent.BroadcastFramesTransferred;
		}

		public override void SetValue(LinkStatisticsParams parent, ulong value)
		{
			parent.BroadcastFramesTransferred = value;
		}
	}

	/// <summary>
	/// Accessor for MulticastFramesTransferred, wire offset 32.
	/// </summary>
	class LinkStatisticsParams_MulticastFramesTransferredFieldDescriptor : FieldDescriptor<ulong, LinkStatisticsParams>
	{
		public LinkStatisticsParams_MulticastFramesTransferredFieldDescriptor()
			: base("MulticastFramesTransferred", "Multicast Frames Transferred", "Mulitcast Frames Transferred")
		{
		}

		public override ulong GetValue(LinkStatisticsParams parent)
		{
			return parent.MulticastFramesTransferred;
		}

		public override void SetValue(LinkStatisticsParams parent, ulong value)
		{
			parent.MulticastFramesTransferred = value;
		}
	}

	/// <summary>
	/// Accessor for Crc32Errors, wire offset 40; its description writes the name in capitals as
	/// CRC32.
	/// </summary>
	class LinkStatisticsParams_Crc32ErrorsFieldDescriptor : FieldDescriptor<ulong, LinkStatisticsParams>
	{
		public LinkStatisticsParams_Crc32ErrorsFieldDescriptor()
			: base("Crc32Errors", "Crc32 Errors", "CRC32 Errors")
		{
		}

		public override ulong GetValue(LinkStatisticsParams parent)
		{
			return parent.Crc32Errors;
		}

		public override void SetValue(LinkStatisticsParams parent, ulong value)
		{
			parent.Crc32Errors = value;
		}
	}

	/// <summary>
	/// Accessor for UndersizeFrames, wire offset 48.
	/// </summary>
	class LinkStatisticsParams_UndersizeFramesFieldDescriptor : FieldDescriptor<ulong, LinkStatisticsParams>
	{
		public LinkStatisticsParams_UndersizeFramesFieldDescriptor()
			: base("UndersizeFrames", "Undersize Frames", "Undersize Frames")
		{
		}

		public override ulong GetValue(LinkStatisticsParams parent)
		{
			return parent.UndersizeFrames;
		}

		public override void SetValue(LinkStatisticsParams parent, ulong value)
		{
			parent.UndersizeFrames = value;
		}
	}

	/// <summary>
	/// Accessor for OversizeFrames, wire offset 56, the last counter before the size buckets that
	/// start with B64OctetFrames.
	/// </summary>
	class LinkStatisticsParams_OversizeFramesFieldDescriptor : FieldDescriptor<ulong, LinkStatisticsParams>
	{
		public LinkStatisticsParams_OversizeFramesFieldDescriptor()
			: base("OversizeFrames", "Oversize Frames", "Oversize Frames")
		{
		}

		public override ulong GetValue(LinkStatisticsParams parent)
		{
			return parent.OversizeFrames;
		}

		/// <summary>
		/// Like the other SetValue methods here, this passes the value to the setter unchecked, so
		/// any ulong from 0 to 18446744073709551615 is accepted.
		/// </summary>
		public override void SetValue(LinkStatisticsParams parent, ulong value)
		{
			parent.OversizeFrames = value;
		}
	}
}
