/*
 * Keeps a local copy of one target's egress shaping parameters and synchronises it with an OLT
 * connection through request and response messages. TryGet sends the current Target and, on
 * success, overwrites both Target and Param from the response. TrySet sends Target and Param and,
 * on success, takes back only Target. Get and Set wrap these two and throw through
 * ThrowErrorExceptions when the send fails. Pack and Unpack write and read Target first, then
 * Param.
 */
#region Using
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.CodeAnalysis;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using System.IO;
using System.ComponentModel.Design.Serialization;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

#endregion

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public class OnuPortEgressShapingUtil : PackableNotifyBase, ICloneable, IEquatable<OnuPortEgressShapingUtil>
	{
		/// <summary>
		/// Connection used by TryGet and TrySet; it stays null after the parameterless constructor
		/// until ReInitializeOltConnection is called.
		/// </summary>
		private OltCommunication olt;
		private TaggedLabelBase target;
		private OnuEgressShapingParams param;

		public OnuPortEgressShapingUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);
			target = new TaggedLabelUnknown();
			param = new OnuEgressShapingParams();
		}

		public OnuPortEgressShapingUtil() : this(null)
		{
		}

		public TaggedLabelBase Target
		{
			get
			{
				return target;
			}
			set
			{
				if(value == Target) return;
				if(value == null) throw new ArgumentNullException();
				target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}

		public OnuEgressShapingParams Param
		{
			get
			{
				return param;
			}
			set
			{
				if(value == Param) return;
				if(value == null) throw new ArgumentNullException();
				param = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Param"));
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

		public GetOnuPortEgressShapingRequest.SendResult TryGet()
		{
			var request = new GetOnuPortEgressShapingRequest();
			request.Target = Target;
			var result = request.TrySend(olt);
			if(result.IsSuccess)
			{
				// These go through the property setters, so PropertyChanged fires only for values
				// that differ by == from the current ones.
				Target = result.Response.Target;
				Param = result.Response.Param;
			}
			return result;
		}

		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}

		public SetOnuPortEgressShapingRequest.SendResult TrySet()
		{
			var request = new SetOnuPortEgressShapingRequest();
			request.Target = Target;
			request.Param = Param;
			var result = request.TrySend(olt);
			if(result.IsSuccess)
			{
				Target = result.Response.Target;
			}
			return result;
		}

		new public OnuPortEgressShapingUtil Clone()
		{
			// The clone shares the same connection object but gets cloned Target and Param, so
			// replacing parts of the copy's parameters does not touch this instance.
			var result = new OnuPortEgressShapingUtil(olt);
			result.Target = (TaggedLabelBase)Target.Clone();
			result.Param = Param.Clone();
			return result;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		public bool Equals(OnuPortEgressShapingUtil other)
		{
			if(ReferenceEquals(other, null)) return false;
			return (Target.Equals(other.Target)) && (Param.Equals(other.Param));
		}

		public override void Pack(System.IO.BinaryWriter writer)
		{
			Target.Pack(writer);
			Param.Pack(writer);
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
			// Target is replaced by the label object that StaticUnpack returns, while Param is
			// read into its existing object. Only MessageUnpackException is caught, and the field
			// name is prefixed to its failure path.
			try { Target = TaggedLabelBase.StaticUnpack(reader); } catch(MessageUnpackException ex) { throw new MessageUnpackException("Target", ex.FailurePath); }
			try { Param.Unpack(reader); } catch(MessageUnpackException ex) { throw new MessageUnpackException("Param", ex.FailurePath); }
		}
	}
}
