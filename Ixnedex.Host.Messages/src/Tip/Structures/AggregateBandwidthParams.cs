/*
 * Holds the aggregate bandwidth limit, maximum burst size and a bounded list of service classes,
 * and converts them to and from a byte stream in a fixed order: 4-byte bandwidth, 2-byte burst,
 * 1-byte entry count, then each service class. Unpack rebuilds the list by reading the count first
 * and then that many entries, mirroring Pack. The descriptor classes expose each field by name to
 * the message framework for reading and, except for the derived count, for writing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.IO;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip.Structures
{
   public class AggregateBandwidthParams : PackableNotifyBase, ICustomType, ICloneable, IEquatable<AggregateBandwidthParams>
   {
      private uint aggBw;
      private ushort maxBurst;
      private BoundedList<AggregateServiceClass> serviceClasses;

      /// <summary>
      /// Starts with an empty list so the other constructors, which chain here, can call AddRange
      /// on it.
      /// </summary>
      public AggregateBandwidthParams()
      {
         aggBw = 0;
         maxBurst = 0;
         this.serviceClasses = new BoundedList<AggregateServiceClass>();
      }

      public AggregateBandwidthParams(UInt32 aggBw, ushort maxBurst, IEnumerable<AggregateServiceClass> serviceClasses)
         : this()
      {
         this.AggBw = aggBw;
         this.MaxBurst = maxBurst;
         this.ServiceClasses.AddRange(serviceClasses);
      }

      public AggregateBandwidthParams(UInt32 aggBw, ushort maxBurst, params AggregateServiceClass[] serviceClasses)
         : this()
      {
         this.AggBw = aggBw;
         this.MaxBurst = maxBurst;
         this.ServiceClasses.AddRange(serviceClasses);
      }

      public UInt32 AggBw
      {
         get
         {
            return aggBw;
         }

         set
         {
            // Returns early on an unchanged value so PropertyChanged fires only on a real change;
            // MaxBurst and ServiceClasses follow the same rule.
            if (value == this.AggBw)
               return;

            this.aggBw = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("AggBw"));
         }
      }

      public ushort MaxBurst
      {
         get
         {
            return maxBurst;
         }

         set
         {
            if (value == this.MaxBurst)
               return;

            this.maxBurst = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("MaxBurst"));
         }
      }

      /// <summary>
      /// Derived from the list rather than stored, so it cannot drift from the entries that Pack
      /// writes; it is the value written as the count byte.
      /// </summary>
      public byte ServiceClassesCount
      {
         get
         {
            return (byte)this.ServiceClasses.Count;
         }
      }

      public BoundedList<AggregateServiceClass> ServiceClasses
      {
         get
         {
            return serviceClasses;
         }

         set
         {
            if (value == this.ServiceClasses)
               return;

            if (value == null)
               throw new ArgumentNullException();

            // A replacement list must have the same MinimumEntries and MaximumEntries as the
            // current one, so the bounds set by the default constructor stay in force.
            if (value.MinimumEntries != this.serviceClasses.MinimumEntries ||
               value.MaximumEntries != this.serviceClasses.MaximumEntries)
               throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

            this.serviceClasses = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("ServiceClasses"));
         }
      }

      public bool Equals(AggregateBandwidthParams other)
      {
         if ((object)other == null)
            return false;

         // EntriesEqual compares the two lists by their entries, so two instances holding separate
         // but matching lists compare equal.
         return
            this.AggBw.Equals(other.AggBw) &&
            this.MaxBurst.Equals(other.MaxBurst) &&
            this.ServiceClasses.EntriesEqual(other.ServiceClasses);
      }

      public override void Pack(BinaryWriter writer)
      {
         writer.Write(this.AggBw);
         writer.Write(this.MaxBurst);
         writer.Write(this.ServiceClassesCount);
         // Each entry packs itself straight after the count byte, so Unpack can read them back
         // with no separators.
         for (int i = 0; i < this.ServiceClasses.Count; i++)
         {
            this.ServiceClasses[i].Pack(writer);
         }
      }

      #region ICloneable


      /// <summary>
      /// The list is cloned and assigned through the ServiceClasses setter, so the cloned list's
      /// bounds must match those of the new instance's default list or the setter throws.
      /// </summary>
      public AggregateBandwidthParams Clone()
      {
         AggregateBandwidthParams result = new AggregateBandwidthParams();
         result.AggBw = this.AggBw;
         result.MaxBurst = this.MaxBurst;
         result.ServiceClasses = ServiceClasses.Clone();
         return result;
      }

      #endregion

      /// <summary>
      /// Counts 4 + 2 + 1 bytes of fixed fields plus six bytes per service class; for example,
      /// three entries give 7 + 18 = 25 bytes.
      /// </summary>
      public int GetByteLength()
      {
         int length = 0;

         length += 4;
         length += 2;
         length += 1;
         length += (6 * ServiceClasses.Count);

         return length;
      }

      public override void Unpack(BinaryReader reader)
      {
         // Each read is wrapped separately so a short or failed stream is reported as a
         // MessageUnpackException naming the field that could not be read.
         try
         {
            this.AggBw = reader.ReadUInt32();
         }
         catch (Exception ex)
         {
            throw new MessageUnpackException("AggBw");
         }
         try
         {
            this.MaxBurst = reader.ReadUInt16();
         }
         catch (Exception ex)
         {
            throw new MessageUnpackException("MaxBurst");
         }
         // The count is held in a local because ServiceClassesCount is derived from the list and
         // cannot be set.
         byte tempServiceClassesCount = 0;
         try
         {
            tempServiceClassesCount = reader.ReadByte();
         }
         catch (Exception ex)
         {
            throw new MessageUnpackException("ServiceClassesCount");
         }
         try
         {
            // Clearing first means unpacking into an instance that already holds entries replaces
            // them instead of appending.
            this.ServiceClasses.Clear();
            // Reads entries until the list reaches the count from the stream; a count of zero
            // leaves the list empty.
            while (ServiceClasses.Count < tempServiceClassesCount)
            {
               AggregateServiceClass entry = new AggregateServiceClass();
               entry.Unpack(reader);
               this.ServiceClasses.Add(entry);
            }
         }
         catch (MessageUnpackException ex)
         {
            // Only entry unpack failures are caught here; they are rethrown with "ServiceClasses"
            // prefixed to the entry's own failure path, and any other exception, such as one
            // raised by Add, passes through unchanged.
            throw new MessageUnpackException("ServiceClasses", ex.FailurePath);
         }
      }

      /// <summary>
      /// The explicit ICloneable implementation returns the same deep copy as the typed Clone
      /// method.
      /// </summary>
      object ICloneable.Clone()
      {
         return this.Clone();
      }
   }

   class AggregateBandwidthParamsDescriptor :
      StructureDescriptor<AggregateBandwidthParams>
   {
      public AggregateBandwidthParamsDescriptor()
         : base("AggregateBandwidthParams", "Aggregate Bandwidth Params",
         "Parameters common to the aggregate bandwidth messages",
         Categories.SlaControl)
      {
      }

      public override IEnumerable<IFieldDescriptor> GetFields()
      {
         // The fields are listed in the same order in which Pack writes them.
         return new IFieldDescriptor[]
         {
            new AggregateBandwidthParams_AggBwFieldDescriptor(),
            new AggregateBandwidthParams_MaxBurstFieldDescriptor(),
            new AggregateBandwidthParams_ServiceClassesCountFieldDescriptor(),
            new AggregateBandwidthParams_ServiceClassesFieldDescriptor(),
         };
      }
   }

   class AggregateBandwidthParams_AggBwFieldDescriptor :
      FieldDescriptor<UInt32, AggregateBandwidthParams>
   {
      public AggregateBandwidthParams_AggBwFieldDescriptor()
         : base("AggBw", "Agg Bw", "Aggregate (overall) bandwidth limit (Kbps)")
      {
      }

      public override UInt32 GetValue(AggregateBandwidthParams parent)
      {
         return parent.AggBw;
      }

      public override void SetValue(AggregateBandwidthParams parent, UInt32 value)
      {
         parent.AggBw = value;
      }
   }

   class AggregateBandwidthParams_MaxBurstFieldDescriptor :
      FieldDescriptor<UInt16, AggregateBandwidthParams>
   {
      public AggregateBandwidthParams_MaxBurstFieldDescriptor()
         : base("MaxBurst", "Max Burst", "Maximum total burst size (KBytes)")
      {
      }

      public override UInt16 GetValue(AggregateBandwidthParams parent)
      {
         return parent.MaxBurst;
      }

      public override void SetValue(AggregateBandwidthParams parent, UInt16 value)
      {
         parent.MaxBurst = value;
      }
   }

   class AggregateBandwidthParams_ServiceClassesCountFieldDescriptor :
      FieldDescriptor<byte, AggregateBandwidthParams>
   {
      public AggregateBandwidthParams_ServiceClassesCountFieldDescriptor()
         : base("ServiceClassesCount", "Service Classes Count", "Number of elements in Service Classes")
      {
      }

      /// <summary>
      /// The count is read-only here because it follows the list length.
      /// </summary>
      public override bool CanSetValue
      {
         get
         {
            return false;
         }
      }

      public override byte GetValue(AggregateBandwidthParams parent)
      {
         return parent.ServiceClassesCount;
      }
   }

   class AggregateBandwidthParams_ServiceClassesFieldDescriptor :
      FieldDescriptor<BoundedList<AggregateServiceClass>, AggregateBandwidthParams>
   {
      public AggregateBandwidthParams_ServiceClassesFieldDescriptor()
         : base("ServiceClasses", "Service Classes",
         "A list of service classes for aggregate bandwidth control on the TK3723")
      {
      }

      public override IListFieldInfo GetListInfo()
      {
         // Names the count field descriptor as the one that reports this list's length.
         return new ListFieldInfo<AggregateServiceClass>(null, null,
            new AggregateBandwidthParams_ServiceClassesCountFieldDescriptor(), null);
      }

      public override BoundedList<AggregateServiceClass> GetValue(AggregateBandwidthParams parent)
      {
         return parent.ServiceClasses;
      }

      public override void SetValue(AggregateBandwidthParams parent, BoundedList<AggregateServiceClass> value)
      {
         parent.ServiceClasses = value;
      }
   }
}
