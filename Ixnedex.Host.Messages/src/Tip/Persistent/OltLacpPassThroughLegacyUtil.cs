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
	///   An OLT LACP Pass Through (Legacy) Persistent Utility
	/// </summary>
	public class OltLacpPassThroughLegacyUtil : PackableNotifyBase, ICloneable, IEquatable<OltLacpPassThroughLegacyUtil>
	{
		/// <summary>
		/// This may be null after the parameterless constructor; call ReInitializeOltConnection
		/// before Get or Set.
		/// </summary>
		OltCommunication olt;

		/// <summary>
		///   Initialize persistent utility
		/// </summary>
		/// <param name="olt">OLT to communicate to</param>
		public OltLacpPassThroughLegacyUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);

			// Non-null defaults keep Pack, Equals and Clone from failing before the first Get.
			target = new PortLabel();
			param = new PassThroughParams();
		}

		/// <summary>
		///   Initialize persistent utility
		/// </summary>
		public OltLacpPassThroughLegacyUtil() : this((OltCommunication)null) { }

		PortLabel target;
		/// <summary>
		///   Target OLT port
		/// </summary>
		public PortLabel Target
		{
			get { return target; }
			set
			{
				// Equal values are skipped, so no change event fires; a null value throws.
				if (value == Target) return;
				if (value == null) throw new ArgumentNullException();
				target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}

		PassThroughParams param;
		/// <summary>
		///   LACP configuration parameters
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
			TryGet().ThrowErrorExceptions();
		}

		/// <summary>
		///   Get Message
		/// </summary>
		public GetOltLacpPassThroughLegacyRequest.SendResult TryGet()
		{
			GetOltLacpPassThroughLegacyRequest request = new GetOltLacpPassThroughLegacyRequest();
			request.Target = Target;
			var result = request.TrySend(olt);
			if (result.IsSuccess)
			{
				// The fields are updated only when the send succeeds; on failure the local values
				// stay as they were.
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
		public SetOltLacpPassThroughLegacyRequest.SendResult TrySet()
		{
			SetOltLacpPassThroughLegacyRequest request = new SetOltLacpPassThroughLegacyRequest();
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
		public new OltLacpPassThroughLegacyUtil Clone()
		{
			// The copy uses the same connection with cloned field values.
			OltLacpPassThroughLegacyUtil result = new OltLacpPassThroughLegacyUtil(olt);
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
		public bool Equals(OltLacpPassThroughLegacyUtil other)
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
			// Unpack reads in this same order, so the order of these two calls must not change.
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
				// Every exception from Target becomes a MessageUnpackException named "Target";
				// only MessageUnpackException is caught for Param, and its path is extended.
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
