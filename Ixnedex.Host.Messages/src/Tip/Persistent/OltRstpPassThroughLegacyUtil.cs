using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	///   An OLT RSTP Pass Through (Legacy) Persistent Utility
	/// </summary>
	public class OltRstpPassThroughLegacyUtil : PackableNotifyBase, ICloneable, IEquatable<OltRstpPassThroughLegacyUtil>
	{
		/// <summary>
		/// This may be null, from the parameterless constructor, until ReInitializeOltConnection is
		/// called; sending before then passes null to TrySend.
		/// </summary>
		OltCommunication olt;

		/// <summary>
		///   Initialize persistent utility
		/// </summary>
		/// <param name="olt">OLT to communicate to</param>
		public OltRstpPassThroughLegacyUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);

			// Target and Param start as fresh objects, so Pack, Unpack, Equals and Clone never see
			// null fields.
			target = new PortLabel();
			param = new PassThroughParams();
		}

		/// <summary>
		///   Initialize persistent utility
		/// </summary>
		public OltRstpPassThroughLegacyUtil() : this((OltCommunication)null) { }

		PortLabel target;
		/// <summary>
		///   Target OLT port
		/// </summary>
		public PortLabel Target
		{
			get { return target; }
			set
			{
				// Assigning the same value returns early and raises no change event; the null
				// check comes second, so a null Target is never stored.
				if (value == Target) return;
				if (value == null) throw new ArgumentNullException();
				target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}

		PassThroughParams param;
		/// <summary>
		///   RSTP configuration parameters
		/// </summary>
		public PassThroughParams Param
		{
			get { return param; }
			set
			{
				if (value == Param) return;
				if (value == null) throw new ArgumentNullException();
				param = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Param"));
			}
		}

		/// <summary>
		///   Connect this untility to new OLT
		/// </summary>
		/// <param name="olt">OLT to connect to</param>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}


		/// <summary>
		///   Get Message
		/// </summary>
		public void Get()
		{
			// TryGet copies the response into this object only on success; Get then throws for any
			// error the result carries.
			TryGet().ThrowErrorExceptions();
		}

		/// <summary>
		///   Get Message
		/// </summary>
		public GetOltRstpPassThroughLegacyRequest.SendResult TryGet()
		{
			GetOltRstpPassThroughLegacyRequest request = new GetOltRstpPassThroughLegacyRequest();
			request.Target = Target;
			var result = request.TrySend(olt);
			if (result.IsSuccess)
			{
				// Both fields are replaced by the OLT's copies, so later changes to this utility
				// do not alter the request that was sent.
				Target = result.Response.Target;
				Param = result.Response.Param;
			}
			return result;
		}

		/// <summary>
		///   Set Message
		/// </summary>
		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}

		/// <summary>
		///   Set Message
		/// </summary>
		public SetOltRstpPassThroughLegacyRequest.SendResult TrySet()
		{
			SetOltRstpPassThroughLegacyRequest request = new SetOltRstpPassThroughLegacyRequest();
			request.Target = Target;
			request.Param = Param;
			var result = request.TrySend(olt);
			if (result.IsSuccess)
			{ 						// consume ID
				Target = result.Response.Target;
			}
			return result;
		}

		/// <summary>
		///   Creates a new object that is a copy of this instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		/// <remarks>
		///   Unlike <see cref="ICloneable.Clone"/>, this is a "smart" method that specifies the return type (not just object).
		/// </remarks>
		public new OltRstpPassThroughLegacyUtil Clone()
		{
			// The clone shares the same OLT connection but gets its own copies of Target and
			// Param.
			OltRstpPassThroughLegacyUtil result = new OltRstpPassThroughLegacyUtil(olt);
			result.Target = Target.Clone();
			result.Param = Param.Clone();
			return result;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		///   Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <returns>
		///   true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
		/// </returns>
		/// <param name="other">An object to compare with this object.</param>
		public bool Equals(OltRstpPassThroughLegacyUtil other)
		{
			if (other == null) return false;
			return Target.Equals(other.Target)
				&& Param.Equals(other.Param);
		}

		/// <summary>
		///   Encodes this object into the specified buffer
		/// </summary>
		/// <param name="writer">Buffer to encode into</param>
		public override void Pack(BinaryWriter writer)
		{
			// Pack and Unpack must stay in the same order, Target first and then Param, or the
			// fields shift in the byte stream.
			Target.Pack(writer);
			Param.Pack(writer);
		}

		/// <summary>
		///   Initializes this object from the specified buffer
		/// </summary>
		/// <param name="reader">Buffer to read from</param>
		/// <exception cref="MessageUnpackException">Unable to unpack message field</exception>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				Target.Unpack(reader);
			}
			catch (Exception)
			{
				// Any Target failure is wrapped with the path "Target"; for Param, only
				// MessageUnpackException is caught, and its failure path is kept with "Param"
				// added in front.
				throw new MessageUnpackException("Target");
			}
			try
			{
				Param.Unpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("Param", ex.FailurePath);
			}
		}
	}
}
