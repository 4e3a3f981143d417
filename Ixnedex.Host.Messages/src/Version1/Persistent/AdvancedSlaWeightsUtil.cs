using System;
using System.ComponentModel;
using System.IO;
#if !SILVERLIGHT
#endif
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Enumerations;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    public class AdvancedSlaWeightsUtil : PackableNotifyBase, ICloneable, IEquatable<AdvancedSlaWeightsUtil>
	{
		OltCommunication olt;
		private LogLink target;
		private Direction dir;
		private UInt16 dbaTokens;
		private UInt16 minTokens;
		private UInt16 maxTokens;
		private Boolean forceReport;

		public AdvancedSlaWeightsUtil(OltCommunication olt) {
			ReInitializeOltConnection(olt);
			target = new LogLink();
			dir = Direction.Upstream;
			dbaTokens = 0;
			minTokens = 0;
			maxTokens = 0;
			forceReport = false;
		}

		public AdvancedSlaWeightsUtil()
			: this((OltCommunication)null) {

		}

		public LogLink Target
		{
			get { return target; }
			set
			{
				if (value == this.Target) return;
				if (value == null) throw new ArgumentNullException();
				target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}

		public Direction Dir
		{
			get { return dir; }
			set
			{
				if (value == this.Dir) return; 
				dir = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Dir"));
			}
		}

		public UInt16 DbaTokens
		{
			get { return dbaTokens; }
			set
			{
				if (value == this.DbaTokens) return; 
				dbaTokens = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DbaTokens"));
			}
		}

		public UInt16 MinTokens
		{
			get { return minTokens; }
			set
			{
				if (value == this.MinTokens) return; 
				minTokens = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MinTokens"));
			}
		}

		public UInt16 MaxTokens
		{
			get { return maxTokens; }
			set
			{
				if (value == this.MaxTokens) return; 
				maxTokens = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MaxTokens"));
			}
		}

		public Boolean ForceReport
		{
			get { return forceReport; }
			set
			{
				if (value == this.ForceReport) return; 
				forceReport = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ForceReport"));
			}
		}

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

		public void Get()
		{
			TryGet().ThrowErrorExceptions();
		}

		public GetAdvancedSlaWeightsRequest.SendResult TryGet()
		{
			GetAdvancedSlaWeightsRequest req = new GetAdvancedSlaWeightsRequest();
			req.Target = Target;
			req.Dir = Dir;
			GetAdvancedSlaWeightsRequest.SendResult res = req.TrySend(this.olt);
			if (res.IsSuccess)
			{
				Target = res.Response.Target;
				Dir = res.Response.Dir;
				DbaTokens = res.Response.DbaTokens;
				MinTokens = res.Response.MinTokens;
				MaxTokens = res.Response.MaxTokens;
				ForceReport = res.Response.ForceReport;
			}
			return res;
		}

		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}

		public SetAdvancedSlaWeightsRequest.SendResult TrySet()
		{
			SetAdvancedSlaWeightsRequest req = new SetAdvancedSlaWeightsRequest();
			req.Target = Target;
			req.Dir = Dir;
			req.DbaTokens = DbaTokens;
			req.MinTokens = MinTokens;
			req.MaxTokens = MaxTokens;
			req.ForceReport = ForceReport;
			SetAdvancedSlaWeightsRequest.SendResult res = req.TrySend(this.olt);
			if (res.IsSuccess)
			{
				Target = res.Response.Target;
				Dir = res.Response.Dir;
			}
			return res;
		}

		public new AdvancedSlaWeightsUtil Clone()
		{
			AdvancedSlaWeightsUtil clone = new AdvancedSlaWeightsUtil(this.olt);
			clone.Target = this.Target.Clone();
			clone.Dir = this.Dir;
			clone.DbaTokens = this.DbaTokens;
			clone.MinTokens = this.MinTokens;
			clone.MaxTokens = this.MaxTokens;
			clone.ForceReport = this.ForceReport;
			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#region IEquatable<AdvancedSlaWeightsUtil> Members

		public bool Equals(AdvancedSlaWeightsUtil other)
		{
			if ((Object)other == null) return false;
			return 
			this.Target.Equals(other.Target) &&
			this.Dir.Equals(other.Dir) &&
			this.DbaTokens.Equals(other.DbaTokens) &&
			this.MinTokens.Equals(other.MinTokens) &&
			this.MaxTokens.Equals(other.MaxTokens) &&
			this.ForceReport.Equals(other.ForceReport) &&
			true;
		}

		#endregion

		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
			writer.Write((byte)Dir);
			writer.Write((UInt16)DbaTokens);
			writer.Write((UInt16)MinTokens);
			writer.Write((UInt16)MaxTokens);
			writer.Write((Byte)(ForceReport ? 1 : 0));
		}

		public override void Unpack(BinaryReader reader)
		{
			try { this.Target.Unpack(reader); }
			catch (MessageUnpackException umex)
			{
				throw new MessageUnpackException("Target", umex.FailurePath);
			}

			try { this.Dir = (Direction)reader.ReadByte(); }
			catch (Exception ex) { throw new MessageUnpackException("Dir"); }

			try { this.DbaTokens = reader.ReadUInt16(); }
			catch (Exception ex) { throw new MessageUnpackException("DbaTokens"); }

			try { this.MinTokens = reader.ReadUInt16(); }
			catch (Exception ex) { throw new MessageUnpackException("MinTokens"); }

			try { this.MaxTokens = reader.ReadUInt16(); }
			catch (Exception ex) { throw new MessageUnpackException("MaxTokens"); }

			try { this.ForceReport = reader.ReadBoolean(); }
			catch (Exception ex) { throw new MessageUnpackException("ForceReport"); }
		}
	}
}
