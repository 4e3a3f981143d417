/*
 * Keeps a local copy of one statistic threshold, addressed by Target, Dir and Stat and holding its
 * StatsThreshold value, tied to an OLT connection. TryGet and TrySet each copy all four local
 * values into a GetStatisticThresholdRequest or SetStatisticThresholdRequest, send it, and on
 * success copy all four back from the reply; Get and Set also call ThrowErrorExceptions on the
 * result. The properties raise PropertyChanged only when a value changes. Pack and Unpack write
 * and read the four fields in one fixed order, which must stay the same in both.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
	public class StatisticThresholdUtil : Ixnedex.Host.MessageFramework.PackableNotifyBase, ICloneable, IEquatable<StatisticThresholdUtil>
	{
		private OltCommunicationLib.OltCommunication olt;

		private Ixnedex.Host.Messages.Version1.Structures.TaggedLabel target;

		private Ixnedex.Host.Messages.Version1.Structures.Direction dir;

		private Ixnedex.Host.Messages.Version1.Structures.StatId stat;

		private Ixnedex.Host.Messages.Version1.Structures.StatsThreshold thresh;

		public Ixnedex.Host.Messages.Version1.Structures.TaggedLabel Target
		{
			get
			{
				return this.target;
			}
			set
			{
				if (value == this.Target)
				{
					return;
				}
				this.target = value;
				this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Target"));
			}
		}

		public Ixnedex.Host.Messages.Version1.Structures.Direction Dir
		{
			get
			{
				return this.dir;
			}
			set
			{
				if (value == this.Dir)
				{
					return;
				}
				this.dir = value;
				this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Dir"));
			}
		}

		public Ixnedex.Host.Messages.Version1.Structures.StatId Stat
		{
			get
			{
				return this.stat;
			}
			set
			{
				if (value == this.Stat)
				{
					return;
				}
				this.stat = value;
				this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Stat"));
			}
		}

		public Ixnedex.Host.Messages.Version1.Structures.StatsThreshold Thresh
		{
			get
			{
				return this.thresh;
			}
			set
			{
				if (value == this.Thresh)
				{
					return;
				}
				// Among these four setters, only Thresh rejects null.
				if(value == null)
				{ throw new System.ArgumentNullException(); }
				this.thresh = value;
				this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Thresh"));
			}
		}

		public StatisticThresholdUtil(OltCommunicationLib.OltCommunication olt)
		{
			this.ReInitializeOltConnection(olt);
			// The defaults are an empty target, upstream, stat ID 0 and a new threshold; the
			// caller sets Target, Dir and Stat to pick which threshold Get reads.
			this.target = Ixnedex.Host.Messages.Version1.Structures.TaggedLabel.Empty;
			this.dir = Version1.Structures.Direction.Upstream;
			this.stat = ((Ixnedex.Host.Messages.Version1.Structures.StatId)(0));
			this.thresh = new Ixnedex.Host.Messages.Version1.Structures.StatsThreshold();
		}

		public StatisticThresholdUtil()
			: this(null)
		{
		}
		
		public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
		{
			this.olt = olt;
		}
		
		public void Get()
		{
			this.TryGet().ThrowErrorExceptions();
		}
		
		public GetStatisticThresholdRequest.SendResult TryGet()
		{
			// The request carries the current Thresh as well as the three addressing fields.
			GetStatisticThresholdRequest request = new GetStatisticThresholdRequest();
			request.Target = this.Target;
			request.Dir = this.Dir;
			request.Stat = this.Stat;
			request.Thresh = this.Thresh;
			GetStatisticThresholdRequest.SendResult result = request.TrySend(olt);
			// On success all four fields are overwritten from the reply, raising events only where
			// values differ; a failed send leaves them as they were.
			if (result.IsSuccess)
			{
				this.Target = result.Response.Target;
				this.Dir = result.Response.Dir;
				this.Stat = result.Response.Stat;
				this.Thresh = result.Response.Thresh;
			}
			return result;
		}

		public void Set()
		{
			this.TrySet().ThrowErrorExceptions();
		}
		
		public SetStatisticThresholdRequest.SendResult TrySet()
		{
			SetStatisticThresholdRequest request = new SetStatisticThresholdRequest();
			request.Target = this.Target;
			request.Dir = this.Dir;
			request.Stat = this.Stat;
			request.Thresh = this.Thresh;
			SetStatisticThresholdRequest.SendResult result = request.TrySend(olt);
			// Reading the reply back means the local copy holds what the OLT returned, not only
			// what was sent.
			if (result.IsSuccess)
			{
				this.Target = result.Response.Target;
				this.Dir = result.Response.Dir;
				this.Stat = result.Response.Stat;
				this.Thresh = result.Response.Thresh;
			}
			return result;
		}

		public StatisticThresholdUtil Clone()
		{
			StatisticThresholdUtil result = new StatisticThresholdUtil(this.olt);
			result.Target = this.Target;
			result.Dir = this.Dir;
			result.Stat = this.Stat;
			// Thresh is cloned so the copy owns its threshold; Target, Dir and Stat are assigned
			// directly.
			result.Thresh = this.Thresh.Clone();
			return result;
		}

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

		public bool Equals(StatisticThresholdUtil other)
		{
			if(other == null)
			{
				return false;
			}
			// The connection is not compared; two objects match when all four fields are equal.
			return this.Target.Equals(other.Target) && this.Dir.Equals(other.Dir) && this.Stat.Equals(other.Stat) && this.Thresh.Equals(other.Thresh);
		}

		public override void Pack(System.IO.BinaryWriter writer)
		{
			// Target, Dir and Stat each go out as a single byte by cast, then Thresh packs itself;
			// Unpack reads in this same order.
			writer.Write((byte)(this.Target));
			writer.Write((byte)(this.Dir));
			writer.Write((byte)(this.Stat));
			this.Thresh.Pack(writer);
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
			try
			{
				// Each one-byte read has its own try so the exception names the field that failed;
				// for example, a stream that ends after two bytes fails at Stat.
				this.Target = ((Ixnedex.Host.Messages.Version1.Structures.TaggedLabel)(reader.ReadByte()));
			}
			catch(Exception)
			{
				throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Target");
			}
			try
			{
				this.Dir = ((Ixnedex.Host.Messages.Version1.Structures.Direction)(reader.ReadByte()));
			}
			catch(Exception)
			{
				throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Dir");
			}
			try
			{
				this.Stat = ((Ixnedex.Host.Messages.Version1.Structures.StatId)(reader.ReadByte()));
			}
			catch(Exception)
			{
				throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Stat");
			}
			try
			{
				// Only MessageUnpackException is caught here; it is rethrown naming Thresh while
				// keeping the inner failure path.
				this.Thresh.Unpack(reader);
			}
			catch(Ixnedex.Host.MessageFramework.MessageUnpackException e)
			{
				throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Thresh", e.FailurePath);
			}
		}
	}
}
