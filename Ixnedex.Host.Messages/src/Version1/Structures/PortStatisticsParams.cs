/*
 * Holds one set of 24 unsigned 64-bit port counters and converts them to and from a fixed binary
 * layout. Pack writes the counters in declaration order, Unpack reads them back in that same
 * order, and GetByteLength reports the resulting size of 192 bytes. Every property setter raises a
 * change notification only when the stored value actually changes. Unpack, Clone and the full
 * constructor all assign through these setters, so they raise notifications too. Equals and Clone
 * cover the same 24 counters, so adding a counter means updating the fields, properties, both
 * constructors, Equals, Pack, Unpack, Clone and GetByteLength together.
 */
using System;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{

/// <summary>
/// Mutable counter record that can be packed, unpacked, compared and cloned. Its value semantics
/// come from the 24 counters and nothing else, because the class declares no other state.
/// </summary>
public class PortStatisticsParams: PackableNotifyBase, ICustomType, ICloneable, IEquatable <PortStatisticsParams>
{        
		/// <summary>
		/// Backing fields for the public properties. Their declaration order is the wire order used
		/// by Pack and Unpack. The first field sits at byte offset 0, and each later field starts 8
		/// bytes after the one before it.
		/// </summary>
		private UInt64 octetsTransferred;
		private UInt64 totalFramesTransferred;
		private UInt64 unicastFramesTransferred;
		private UInt64 broadcastFramesTransferred;
		private UInt64 multicastFramesTransferred;
		private UInt64 crc32Errors;
		private UInt64 undersizeFrames;
		private UInt64 oversizeFrames;
		private UInt64 collisions;
		/// <summary>
		/// Seven consecutive b-prefixed counters, from b64OctetFrames to b1519orMoreOctetFrames.
		/// They are fields 9 to 15 in wire order, so they fill bytes 72 to 127 of the packed form.
		/// </summary>
		private UInt64 b64OctetFrames;
		private UInt64 b65to127OctetFrames;
		private UInt64 b128to255OctetFrames;
		private UInt64 b256to511OctetFrames;
		private UInt64 b512to1023OctetFrames;
		private UInt64 b1024to1518OctetFrames;
		private UInt64 b1519orMoreOctetFrames;
		private UInt64 framesDropped;
		private UInt64 octetsDropped;
		private UInt64 octetsDelayed;
		private UInt64 octetsGranted;
		private UInt64 octetsGrantedButUnused;
		private UInt64 crc8errors;
		private UInt64 pauseFrames;
		/// <summary>
		/// Last field in wire order: it occupies bytes 184 to 191, ending the 192-byte layout.
		/// </summary>
		private UInt64 lineCodeViolations;

        /// <summary>
        /// Sets every counter to zero by writing the backing fields directly rather than the
        /// properties. No change notification is raised during default construction.
        /// </summary>
        public PortStatisticsParams()
        {
			octetsTransferred = 0;
			totalFramesTransferred = 0;
			unicastFramesTransferred = 0;
			broadcastFramesTransferred = 0;
			multicastFramesTransferred = 0;
			crc32Errors = 0;
			undersizeFrames = 0;
			oversizeFrames = 0;
			collisions = 0;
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
			crc8errors = 0;
			pauseFrames = 0;
			lineCodeViolations = 0;
        }

		/// <summary>
		/// Chains to the parameterless constructor first, so every field is already zero before the
		/// properties are assigned. The property setters then skip any argument equal to zero. For
		/// example, passing 5 for octetsTransferred and 0 for everything else changes one field and
		/// raises exactly one notification.
		/// </summary>
		public PortStatisticsParams(UInt64 octetsTransferred, UInt64 totalFramesTransferred, UInt64 unicastFramesTransferred, UInt64 broadcastFramesTransferred, UInt64 multicastFramesTransferred, UInt64 crc32Errors, UInt64 undersizeFrames, UInt64 oversizeFrames, UInt64 collisions, UInt64 b64OctetFrames, UInt64 b65to127OctetFrames, UInt64 b128to255OctetFrames, UInt64 b256to511OctetFrames, UInt64 b512to1023OctetFrames, UInt64 b1024to1518OctetFrames, UInt64 b1519orMoreOctetFrames, UInt64 framesDropped, UInt64 octetsDropped, UInt64 octetsDelayed, UInt64 octetsGranted, UInt64 octetsGrantedButUnused, UInt64 crc8errors, UInt64 pauseFrames, UInt64 lineCodeViolations): this ( )
		{
			// Assigns through the properties, not the fields, so each nonzero argument goes
			// through the setter's equality check and notification.
			OctetsTransferred = octetsTransferred;
			TotalFramesTransferred = totalFramesTransferred;
			UnicastFramesTransferred = unicastFramesTransferred;
			BroadcastFramesTransferred = broadcastFramesTransferred;
			MulticastFramesTransferred = multicastFramesTransferred;
			Crc32Errors = crc32Errors;
			UndersizeFrames = undersizeFrames;
			OversizeFrames = oversizeFrames;
			Collisions = collisions;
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
			Crc8errors = crc8errors;
			PauseFrames = pauseFrames;
			LineCodeViolations = lineCodeViolations;
		}

		/// <summary>
		/// Each counter property follows the same pattern: the getter returns the backing field,
		/// and the setter stores and notifies only on a real change. The string passed to
		/// PropertyChangedEventArgs must match the property name exactly for listeners that filter
		/// by name.
		/// </summary>
		public UInt64 OctetsTransferred
		{
			get{ return octetsTransferred; }
			set
			{
				// Returns early when the new value equals the current one. Writing the same value
				// twice therefore raises no notification, and Unpack or Clone raise none for
				// counters that already match.
				if (value == OctetsTransferred) return;
				octetsTransferred = value;
				// Raised only after the field is updated, so a handler that reads the property
				// sees the new value.
				OnPropertyChanged (new PropertyChangedEventArgs("OctetsTransferred"));
			}
		}

		public UInt64 TotalFramesTransferred
		{
			get{ return totalFramesTransferred; }
			set
			{
				if (value == TotalFramesTransferred) return;
				totalFramesTransferred = value;
				OnPropertyChanged (new PropertyChangedEventArgs("TotalFramesTransferred"));
			}
		}

		public UInt64 UnicastFramesTransferred
		{
			get{ return unicastFramesTransferred; }
			set
			{
				if (value == UnicastFramesTransferred) return;
				unicastFramesTransferred = value;
				OnPropertyChanged (new PropertyChangedEventArgs("UnicastFramesTransferred"));
			}
		}

		public UInt64 BroadcastFramesTransferred
		{
			get{ return broadcastFramesTransferred; }
			set
			{
				if (value == BroadcastFramesTransferred) return;
				broadcastFramesTransferred = value;
				OnPropertyChanged (new PropertyChangedEventArgs("BroadcastFramesTransferred"));
			}
		}

		public UInt64 MulticastFramesTransferred
		{
			get{ return multicastFramesTransferred; }
			set
			{
				if (value == MulticastFramesTransferred) return;
				multicastFramesTransferred = value;
				OnPropertyChanged (new PropertyChangedEventArgs("MulticastFramesTransferred"));
			}
		}

		public UInt64 Crc32Errors
		{
			get{ return crc32Errors; }
			set
			{
				if (value == Crc32Errors) return;
				crc32Errors = value;
				OnPropertyChanged (new PropertyChangedEventArgs("Crc32Errors"));
			}
		}

		public UInt64 UndersizeFrames
		{
			get{ return undersizeFrames; }
			set
			{
				if (value == UndersizeFrames) return;
				undersizeFrames = value;
				OnPropertyChanged (new PropertyChangedEventArgs("UndersizeFrames"));
			}
		}

		public UInt64 OversizeFrames
		{
			get{ return oversizeFrames; }
			set
			{
				if (value == OversizeFrames) return;
				oversizeFrames = value;
				OnPropertyChanged (new PropertyChangedEventArgs("OversizeFrames"));
			}
		}

		public UInt64 Collisions
		{
			get{ return collisions; }
			set
			{
				if (value == Collisions) return;
				collisions = value;
				OnPropertyChanged (new PropertyChangedEventArgs("Collisions"));
			}
		}

		/// <summary>
		/// First of the b-prefixed counters, at byte offset 72 in the packed layout.
		/// </summary>
		public UInt64 B64OctetFrames
		{
			get{ return b64OctetFrames; }
			set
			{
				if (value == B64OctetFrames) return;
				b64OctetFrames = value;
				OnPropertyChanged (new PropertyChangedEventArgs("B64OctetFrames"));
			}
		}

		public UInt64 B65to127OctetFrames
		{
			get{ return b65to127OctetFrames; }
			set
			{
				if (value == B65to127OctetFrames) return;
				b65to127OctetFrames = value;
				OnPropertyChanged (new PropertyChangedEventArgs("B65to127OctetFrames"));
			}
		}

		public UInt64 B128to255OctetFrames
		{
			get{ return b128to255OctetFrames; }
			set
			{
				if (value == B128to255OctetFrames) return;
				b128to255OctetFrames = value;
				OnPropertyChanged (new PropertyChangedEventArgs("B128to255OctetFrames"));
			}
		}

		public UInt64 B256to511OctetFrames
		{
			get{ return b256to511OctetFrames; }
			set
			{
				if (value == B256to511OctetFrames) return;
				b256to511OctetFrames = value;
				OnPropertyChanged (new PropertyChangedEventArgs("B256to511OctetFrames"));
			}
		}

		public UInt64 B512to1023OctetFrames
		{
			get{ return b512to1023OctetFrames; }
			set
			{
				if (value == B512to1023OctetFrames) return;
				b512to1023OctetFrames = value;
				OnPropertyChanged (new PropertyChangedEventArgs("B512to1023OctetFrames"));
			}
		}

		public UInt64 B1024to1518OctetFrames
		{
			get{ return b1024to1518OctetFrames; }
			set
			{
				if (value == B1024to1518OctetFrames) return;
				b1024to1518OctetFrames = value;
				OnPropertyChanged (new PropertyChangedEventArgs("B1024to1518OctetFrames"));
			}
		}

		public UInt64 B1519orMoreOctetFrames
		{
			get{ return b1519orMoreOctetFrames; }
			set
			{
				if (value == B1519orMoreOctetFrames) return;
				b1519orMoreOctetFrames = value;
				OnPropertyChanged (new PropertyChangedEventArgs("B1519orMoreOctetFrames"));
			}
		}

		/// <summary>
		/// Counters from FramesDropped onward occupy bytes 128 to 191 of the packed layout.
		/// </summary>
		public UInt64 FramesDropped
		{
			get{ return framesDropped; }
			set
			{
				if (value == FramesDropped) return;
				framesDropped = value;
				OnPropertyChanged (new PropertyChangedEventArgs("FramesDropped"));
			}
		}

		public UInt64 OctetsDropped
		{
			get{ return octetsDropped; }
			set
			{
				if (value == OctetsDropped) return;
				octetsDropped = value;
				OnPropertyChanged (new PropertyChangedEventArgs("OctetsDropped"));
			}
		}

		public UInt64 OctetsDelayed
		{
			get{ return octetsDelayed; }
			set
			{
				if (value == OctetsDelayed) return;
				octetsDelayed = value;
				OnPropertyChanged (new PropertyChangedEventArgs("OctetsDelayed"));
			}
		}

		public UInt64 OctetsGranted
		{
			get{ return octetsGranted; }
			set
			{
				if (value == OctetsGranted) return;
				octetsGranted = value;
				OnPropertyChanged (new PropertyChangedEventArgs("OctetsGranted"));
			}
		}

		public UInt64 OctetsGrantedButUnused
		{
			get{ return octetsGrantedButUnused; }
			set
			{
				if (value == OctetsGrantedButUnused) return;
				octetsGrantedButUnused = value;
				OnPropertyChanged (new PropertyChangedEventArgs("OctetsGrantedButUnused"));
			}
		}

		public UInt64 Crc8errors
		{
			get{ return crc8errors; }
			set
			{
				if (value == Crc8errors) return;
				crc8errors = value;
				OnPropertyChanged (new PropertyChangedEventArgs("Crc8errors"));
			}
		}

		public UInt64 PauseFrames
		{
			get{ return pauseFrames; }
			set
			{
				if (value == PauseFrames) return;
				pauseFrames = value;
				OnPropertyChanged (new PropertyChangedEventArgs("PauseFrames"));
			}
		}

		public UInt64 LineCodeViolations
		{
			get{ return lineCodeViolations; }
			set
			{
				if (value == LineCodeViolations) return;
				lineCodeViolations = value;
				OnPropertyChanged (new PropertyChangedEventArgs("LineCodeViolations"));
			}
		}

        /// <summary>
        /// Value equality over all 24 counters. Two instances are equal only if every counter
        /// matches, and a null argument yields false rather than throwing.
        /// </summary>
        public bool Equals(PortStatisticsParams other)
        {
            // The cast to object compares references directly, so no equality operator on this
            // type takes part in the null check.
            if (((object)other) == null)
            {
                return false;
            }

            // The nested ifs act as a logical AND chain: the return true below runs only when all
            // 24 comparisons succeed in turn.
            if( OctetsTransferred.Equals(other.OctetsTransferred) )
            if( TotalFramesTransferred.Equals(other.TotalFramesTransferred) )
            if( UnicastFramesTransferred.Equals(other.UnicastFramesTransferred) )
            if( BroadcastFramesTransferred.Equals(other.BroadcastFramesTransferred) )
            if( MulticastFramesTransferred.Equals(other.MulticastFramesTransferred) )
            if( Crc32Errors.Equals(other.Crc32Errors) )
            if( UndersizeFrames.Equals(other.UndersizeFrames) )
            if( OversizeFrames.Equals(other.OversizeFrames) )
            if( Collisions.Equals(other.Collisions) )
            if( B64OctetFrames.Equals(other.B64OctetFrames) )
            if( B65to127OctetFrames.Equals(other.B65to127OctetFrames) )
            if( B128to255OctetFrames.Equals(other.B128to255OctetFrames) )
            if( B256to511OctetFrames.Equals(other.B256to511OctetFrames) )
            if( B512to1023OctetFrames.Equals(other.B512to1023OctetFrames) )
            if( B1024to1518OctetFrames.Equals(other.B1024to1518OctetFrames) )
            if( B1519orMoreOctetFrames.Equals(other.B1519orMoreOctetFrames) )
            if( FramesDropped.Equals(other.FramesDropped) )
            if( OctetsDropped.Equals(other.OctetsDropped) )
            if( OctetsDelayed.Equals(other.OctetsDelayed) )
            if( OctetsGranted.Equals(other.OctetsGranted) )
            if( OctetsGrantedButUnused.Equals(other.OctetsGrantedButUnused) )
            if( Crc8errors.Equals(other.Crc8errors) )
            if( PauseFrames.Equals(other.PauseFrames) )
            if( LineCodeViolations.Equals(other.LineCodeViolations) )
            return true;

            // Reached as soon as any counter pair differs, because the chain of ifs ends at that
            // comparison.
            return false;
        }

        /// <summary>
        /// Writes the 24 counters as consecutive UInt64 values, 8 bytes each, giving 192 bytes.
        /// BinaryWriter writes them little-endian, and the order here must match Unpack and the
        /// field descriptors exactly.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
			writer.Write(OctetsTransferred);
			writer.Write(TotalFramesTransferred);
			writer.Write(UnicastFramesTransferred);
			writer.Write(BroadcastFramesTransferred);
			writer.Write(MulticastFramesTransferred);
			writer.Write(Crc32Errors);
			writer.Write(UndersizeFrames);
			writer.Write(OversizeFrames);
			writer.Write(Collisions);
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
			writer.Write(Crc8errors);
			writer.Write(PauseFrames);
			writer.Write(LineCodeViolations);
        }

        /// <summary>
        /// Builds the copy from a zeroed instance and then assigns each counter through its setter.
        /// Because every field is a value type, the copy shares no state with the source. Counters
        /// that are zero in the source leave the copy unchanged and raise no notification on it.
        /// </summary>
        public PortStatisticsParams Clone()
        {
           PortStatisticsParams clone = new PortStatisticsParams();
			clone.OctetsTransferred = OctetsTransferred;
			clone.TotalFramesTransferred = TotalFramesTransferred;
			clone.UnicastFramesTransferred = UnicastFramesTransferred;
			clone.BroadcastFramesTransferred = BroadcastFramesTransferred;
			clone.MulticastFramesTransferred = MulticastFramesTransferred;
			clone.Crc32Errors = Crc32Errors;
			clone.UndersizeFrames = UndersizeFrames;
			clone.OversizeFrames = OversizeFrames;
			clone.Collisions = Collisions;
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
			clone.Crc8errors = Crc8errors;
			clone.PauseFrames = PauseFrames;
			clone.LineCodeViolations = LineCodeViolations;
			return clone;
        }

        /// <summary>
        /// Returns the packed size without packing. It adds 8 bytes for each of the 24 UInt64
        /// counters, so the result is always 192, the same number of bytes Pack writes.
        /// </summary>
        public int GetByteLength()
        {
            int count = 0;

            // One 8-byte step per counter, in the same order as Pack: this first step accounts for
            // OctetsTransferred.
            count += 8;


            count += 8;


            count += 8;


            count += 8;


            count += 8;


            count += 8;


            count += 8;


            count += 8;


            count += 8;


            count += 8;


            count += 8;


            count += 8;


            count += 8;


            count += 8;


            count += 8;


            count += 8;


            count += 8;


            count += 8;


            count += 8;


            count += 8;


            count += 8;


            count += 8;


            count += 8;


            // Last step, for LineCodeViolations, bringing the total to 24 × 8 = 192.
            count += 8;

            // A new counter would need another step here as well as in Pack and Unpack, or the
            // reported size would no longer match the bytes written.
            return count;
        }

        /// <summary>
        /// Reads the 24 counters in the same order Pack wrote them, assigning each through its
        /// property so changed values raise notifications. If a read fails, for example because the
        /// stream ends early, the counters already read keep their new values, and the later ones
        /// keep their previous values.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
			// Each read has its own try block so the resulting MessageUnpackException names the
			// counter whose read failed.
			try
			{
				OctetsTransferred = reader.ReadUInt64();
			} 
			catch (Exception)
			{
				// A failure on this first read means not even 8 bytes were available, and the
				// instance is left entirely unchanged.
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
				Collisions = reader.ReadUInt64();
			} 
			catch (Exception)
			{
				throw new MessageUnpackException("Collisions");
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
				Crc8errors = reader.ReadUInt64();
			} 
			catch (Exception)
			{
				throw new MessageUnpackException("Crc8errors");
			}
			try
			{
				PauseFrames = reader.ReadUInt64();
			} 
			catch (Exception)
			{
				throw new MessageUnpackException("PauseFrames");
			}
			try
			{
				LineCodeViolations = reader.ReadUInt64();
			} 
			catch (Exception)
			{
				// A failure here means 184 bytes were read successfully before the final counter.
				throw new MessageUnpackException("LineCodeViolations");
			}
        }

        /// <summary>
        /// Explicit ICloneable implementation that forwards to the typed Clone. Callers that only
        /// hold an ICloneable get the same copy, returned as object.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
}

}
