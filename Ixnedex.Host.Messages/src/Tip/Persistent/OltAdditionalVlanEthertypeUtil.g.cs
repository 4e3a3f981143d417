using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// A germ that performs the GetOltAdditionalVlanEthertype request.
	/// </summary>
	
	public class OltAdditionalVlanEthertypeUtil : PackableNotifyBase, ICloneable, IEquatable<OltAdditionalVlanEthertypeUtil>
    {
		private OltCommunication olt;
		
		private ushort cvlanEtherType;
		private bool useCvlanUp;
		private bool useCvlanDown;
		private ushort svlanEtherType;

		public OltAdditionalVlanEthertypeUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);
			
			CvlanEtherType = 0;
			UseCvlanUp = false;
			UseCvlanDown = false;
			SvlanEtherType = 0;
		}

		public OltAdditionalVlanEthertypeUtil() : this((OltCommunication)null) {}

		#region Public Properties
		
		public ushort CvlanEtherType
		{
			get { return cvlanEtherType; }
			set
			{
				if(value == CvlanEtherType) return;
				
				cvlanEtherType = value;
				OnPropertyChanged(new PropertyChangedEventArgs("CvlanEtherType"));
			}
		}
		
		public bool UseCvlanUp
		{
			get { return useCvlanUp; }
			set
			{
				if(value == UseCvlanUp) return;
				
				useCvlanUp = value;
				OnPropertyChanged(new PropertyChangedEventArgs("UseCvlanUp"));
			}
		}
		
		public bool UseCvlanDown
		{
			get { return useCvlanDown; }
			set
			{
				if(value == UseCvlanDown) return;
				
				useCvlanDown = value;
				OnPropertyChanged(new PropertyChangedEventArgs("UseCvlanDown"));
			}
		}
		
		public ushort SvlanEtherType
		{
			get { return svlanEtherType; }
			set
			{
				if(value == SvlanEtherType) return;
				
				svlanEtherType = value;
				OnPropertyChanged(new PropertyChangedEventArgs("SvlanEtherType"));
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

		public GetOltAdditionalVlanEthertypeRequest.SendResult TryGet()
		{
			var request = new GetOltAdditionalVlanEthertypeRequest();
			var result = request.TrySend(olt);
			if(result.IsSuccess)
			{
				CvlanEtherType = result.Response.CvlanEtherType;
				UseCvlanUp = result.Response.UseCvlanUp;
				UseCvlanDown = result.Response.UseCvlanDown;
				SvlanEtherType = result.Response.SvlanEtherType;
			}
			return result;
		}

		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}

		public SetOltAdditionalVlanEthertypeRequest.SendResult TrySet()
		{
			var request = new SetOltAdditionalVlanEthertypeRequest();
			request.CvlanEtherType = CvlanEtherType;
			request.UseCvlanUp = UseCvlanUp;
			request.UseCvlanDown = UseCvlanDown;
			request.SvlanEtherType = SvlanEtherType;
			var result = request.TrySend(olt);
			return result;
		}

		public OltAdditionalVlanEthertypeUtil Clone()
		{
			var tmp = new OltAdditionalVlanEthertypeUtil(olt);
			tmp.CvlanEtherType = this.CvlanEtherType;
			tmp.UseCvlanUp = this.UseCvlanUp;
			tmp.UseCvlanDown = this.UseCvlanDown;
			tmp.SvlanEtherType = this.SvlanEtherType;
			return tmp;
		}
		object ICloneable.Clone() { return Clone(); }
		
		/// <summary>
		/// Provides an equality comparison between two instances
		/// of OltAdditionalVlanEthertypeUtil.  Returns <c>true</c>
		/// if the property values of the two instances are equal.  This method
		/// is useful for creating collections of OltAdditionalVlanEthertypeUtil
		/// instances, as the collection will use this method to check
		/// equality between the items in the collection.
		/// </summary>
		/// <param name="other">
		/// The OltAdditionalVlanEthertypeUtil to compare to.
		/// </param>
		/// <returns>
		/// <c>true</c> if the property values are the same; <c>false</c> if otherwise.
		/// </returns>
		public bool Equals(OltAdditionalVlanEthertypeUtil other)
		{
			if(other == null) return false;
			return
				CvlanEtherType.Equals(other.CvlanEtherType) &&
				UseCvlanUp.Equals(other.UseCvlanUp) &&
				UseCvlanDown.Equals(other.UseCvlanDown) &&
				SvlanEtherType.Equals(other.SvlanEtherType) &&
				true;
		}
		#endregion

        #region Packable Methods

        public override void Pack(BinaryWriter writer)
        {
            writer.Write(CvlanEtherType);
            writer.Write(UseCvlanUp);
            writer.Write(UseCvlanDown);
            writer.Write(SvlanEtherType);
        }

        public override void Unpack(BinaryReader reader)
        {
            try { CvlanEtherType = reader.ReadUInt16(); } catch(Exception) { throw new MessageUnpackException("CvlanEtherType"); }
            try { UseCvlanUp = reader.ReadBoolean(); } catch(Exception) { throw new MessageUnpackException("UseCvlanUp"); }
            try { UseCvlanDown = reader.ReadBoolean(); } catch(Exception) { throw new MessageUnpackException("UseCvlanDown"); }
            try { SvlanEtherType = reader.ReadUInt16(); } catch(Exception) { throw new MessageUnpackException("SvlanEtherType"); }
        }

        #endregion
    }
}
