using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// A germ that performs the GetOltRstpPassThroughStatsLegacy request.
	/// </summary>
	
	public class GetOltRstpPassThroughStatsLegacyUtil : PackableNotifyBase, ICloneable, IEquatable<GetOltRstpPassThroughStatsLegacyUtil>
    {
		private OltCommunication olt;
		
		private PortLabel target;
		private bool resetOnRead;
		private PassThroughStatsParams param;

		public GetOltRstpPassThroughStatsLegacyUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);
			
			target = new PortLabel();
			resetOnRead = false;
			param = new PassThroughStatsParams();
		}

		public GetOltRstpPassThroughStatsLegacyUtil() : this((OltCommunication)null) {}

		#region Public Properties
		
		public PortLabel Target
		{
			get { return target; }
			set
			{
				if(value == Target) return;
				if(value == null) throw new ArgumentNullException();
				
				target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}
		
		public bool ResetOnRead
		{
			get { return resetOnRead; }
			set
			{
				if(value == ResetOnRead) return;
				
				resetOnRead = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ResetOnRead"));
			}
		}
		
		public PassThroughStatsParams Param
		{
			get { return param; }
			set
			{
				if(value == Param) return;
				if(value == null) throw new ArgumentNullException();
				
				param = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Param"));
			}
		}
		#endregion

		#region Public Methods

		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		public void Get()
		{
			TryGet().ThrowErrorExceptions();
		}

		public GetOltRstpPassThroughStatsLegacyRequest.SendResult TryGet()
		{
			var request = new GetOltRstpPassThroughStatsLegacyRequest();
			request.Target = Target;
			request.ResetOnRead = ResetOnRead;
			var result = request.TrySend(olt);
			if(result.IsSuccess)
			{
				Target = result.Response.Target;
				Param = result.Response.Param;
			}
			return result;
		}

		public GetOltRstpPassThroughStatsLegacyUtil Clone()
		{
			var tmp = new GetOltRstpPassThroughStatsLegacyUtil(olt);
			tmp.Target = this.Target.Clone();
			tmp.ResetOnRead = this.ResetOnRead;
			tmp.Param = this.Param.Clone();
			return tmp;
		}
		object ICloneable.Clone() { return Clone(); }
		
		/// <summary>
		/// Provides an equality comparison between two instances
		/// of GetOltRstpPassThroughStatsLegacyUtil.  Returns <c>true</c>
		/// if the property values of the two instances are equal.  This method
		/// is useful for creating collections of GetOltRstpPassThroughStatsLegacyUtil
		/// instances, as the collection will use this method to check
		/// equality between the items in the collection.
		/// </summary>
		/// <param name="other">
		/// The GetOltRstpPassThroughStatsLegacyUtil to compare to.
		/// </param>
		/// <returns>
		/// <c>true</c> if the property values are the same; <c>false</c> if otherwise.
		/// </returns>
		public bool Equals(GetOltRstpPassThroughStatsLegacyUtil other)
		{
			if(other == null) return false;
			return
				Target.Equals(other.Target) &&
				ResetOnRead.Equals(other.ResetOnRead) &&
				Param.Equals(other.Param) &&
				true;
		}
		#endregion

        #region Packable Methods

        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
            writer.Write(ResetOnRead);
            Param.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try { Target.Unpack(reader); } catch(Exception) { throw new MessageUnpackException("Target"); }
            try { ResetOnRead = reader.ReadBoolean(); } catch(Exception) { throw new MessageUnpackException("ResetOnRead"); }
            try { Param.Unpack(reader); } catch(MessageUnpackException ex) { throw new MessageUnpackException("Param",ex.FailurePath); }
        }

        #endregion
    }
}
