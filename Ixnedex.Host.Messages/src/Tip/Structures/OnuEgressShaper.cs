using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures

{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("itemplate", "4.2.13262.10")]
    public class OnuEgressShaper : PackableNotifyBase, ICustomType, ICloneable, IEquatable<OnuEgressShaper> {	
	
      private Byte	queueBmp;
        
      private UInt32	maxRate;
        
      private UInt16	burstSize;
        
      private OnuSchedAlgorithm	schedAlgorithm;
        
      private BoundedList<Byte> weights;
        
        
		#region Property Accessors
        
        public Byte	QueueBmp
        {
            get { return queueBmp; }
            set
            {
                if (value == this.QueueBmp) return;
                
                queueBmp = value;

                OnPropertyChanged(new PropertyChangedEventArgs("QueueBmp"));
            }
        }
        
        
        public UInt32	MaxRate
        {
            get { return maxRate; }
            set
            {
                if (value == this.MaxRate) return;
                
                maxRate = value;

                OnPropertyChanged(new PropertyChangedEventArgs("MaxRate"));
            }
        }
        
        
        public UInt16	BurstSize
        {
            get { return burstSize; }
            set
            {
                if (value == this.BurstSize) return;
                
                burstSize = value;

                OnPropertyChanged(new PropertyChangedEventArgs("BurstSize"));
            }
        }
        
        
        public OnuSchedAlgorithm	SchedAlgorithm
        {
            get { return schedAlgorithm; }
            set
            {
                if (value == this.SchedAlgorithm) return;
                
                schedAlgorithm = value;

                OnPropertyChanged(new PropertyChangedEventArgs("SchedAlgorithm"));
            }
        }
        
        
        
        public Byte WeightsCount
        {
            get { return (Byte)Weights.Count; }
        }
        
        public BoundedList<Byte> Weights
        {
            get { return weights; }
            set
            {
                if (ReferenceEquals(value, this.Weights)) return;
                if (value == null) throw new ArgumentNullException();
                if ((value.MinimumEntries != weights.MinimumEntries) || (value.MaximumEntries != weights.MaximumEntries)) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                weights = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Weights"));
            }
        }

        #endregion //Property Accessors

		public OnuEgressShaper() {
            
            queueBmp = 0;
            maxRate = 0;
            burstSize = 0;
            schedAlgorithm = OnuSchedAlgorithm.None;
            weights = new BoundedList<Byte>(-1, 5);
		}
        public OnuEgressShaper(Byte queueBmp, UInt32 maxRate, UInt16 burstSize, OnuSchedAlgorithm schedAlgorithm, IEnumerable<Byte> weights) : this()
        {
            this.QueueBmp = queueBmp;
            this.MaxRate = maxRate;
            this.BurstSize = burstSize;
            this.SchedAlgorithm = schedAlgorithm;
            this.Weights.AddRange(weights);
        }
        public OnuEgressShaper(Byte queueBmp, UInt32 maxRate, UInt16 burstSize, OnuSchedAlgorithm schedAlgorithm, params Byte[] weights) : this()
        {
            this.QueueBmp = queueBmp;
            this.MaxRate = maxRate;
            this.BurstSize = burstSize;
            this.SchedAlgorithm = schedAlgorithm;
            this.Weights.AddRange(weights);
        }

        public bool Equals(OnuEgressShaper other)
        {
			if (((object)other) == null) return false;
            

            if (this.QueueBmp != other.QueueBmp) return false;
            
            if (this.MaxRate != other.MaxRate) return false;
            
            if (this.BurstSize != other.BurstSize) return false;
            
            if (!Equals(this.SchedAlgorithm, other.SchedAlgorithm)) return false;
            
            if (!Weights.EntriesEqual(other.Weights)) return false;
            

            return true;
        }
        public override void Pack(BinaryWriter writer) {
            
            writer.Write(QueueBmp);
            
            writer.Write(MaxRate);
            
            writer.Write(BurstSize);
            
            writer.Write((Byte)SchedAlgorithm);
            
            writer.Write(WeightsCount);
            for(int i = 0; i < Weights.Count; i++)
            {
                writer.Write(Weights[i]);
            }
            
        }
        public OnuEgressShaper Clone() {
            var x = new OnuEgressShaper();

            
            x.QueueBmp = this.QueueBmp;
            
            
            x.MaxRate = this.MaxRate;
            
            
            x.BurstSize = this.BurstSize;
            
            
            x.SchedAlgorithm = this.SchedAlgorithm;
            
            x.Weights = this.Weights.Clone();
            

            return x;
        }

        public Int32 GetByteLength()
        {
			var size = 0;

            
            size++;
            
            size += 4;
            
            size += 2;
            
            size++;
            
            size++;
            
            size += Weights.Count;
            

            return size;
        }
        public override void Unpack(BinaryReader reader) {
            
            try
            {
                QueueBmp = reader.ReadByte();
            }
            catch (Exception)
            {
                
                throw new MessageUnpackException("QueueBmp" );
            }
            
            try
            {
                MaxRate = reader.ReadUInt32();
            }
            catch (Exception)
            {
                
                throw new MessageUnpackException("MaxRate" );
            }
            
            try
            {
                BurstSize = reader.ReadUInt16();
            }
            catch (Exception)
            {
                
                throw new MessageUnpackException("BurstSize" );
            }
            
            try
            {
                SchedAlgorithm = (OnuSchedAlgorithm)reader.ReadByte();
            }
            catch (Exception)
            {
                
                throw new MessageUnpackException("SchedAlgorithm" );
            }
            
			Byte count = 0;
            try
            {
                count = reader.ReadByte();
            }
            catch (Exception)
            {
                
                throw new MessageUnpackException("WeightsCount" );
            }
            
            try
            {
                Weights.Clear();
                while (Weights.Count < count)
                {
                    Byte newItem = reader.ReadByte();
                    Weights.Add(newItem);
                }

            }
            catch (Exception)
            {
                
                throw new MessageUnpackException("Weights" );
            }
            
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }
	}
}
