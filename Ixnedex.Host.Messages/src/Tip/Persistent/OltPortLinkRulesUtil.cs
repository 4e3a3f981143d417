using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// Utility class for the  Get OLT Port/Link Rules, Set OLT Port/Link Rules, and Delete OLT Port/Link Rules Messages.
	/// </summary>
	public class OltPortLinkRulesUtil : PackableNotifyBase, IEquatable<OltPortLinkRulesUtil>, ICloneable
	{
		OltCommunication olt;

		/// <summary>
		/// Default Constructor for OltPortLinkRulesUtil
		/// </summary>
		/// <param name="olt">The OLT that we will communicate with.</param>
		/// <remarks>You can also specify null as an OLT to begin with</remarks>
		public OltPortLinkRulesUtil(OltCommunication olt)
		{
			// A null connection is accepted here. Get, Set and Delete need a real one set first,
			// through this constructor or ReInitializeOltConnection.
			ReInitializeOltConnection(olt);
			target = new TaggedLabelUnknown();
			param = new OltGlobalRuleParams();
		}

		/// <summary>
		/// Non-communicating constructor
		/// </summary>
		public OltPortLinkRulesUtil() : this(null) { }

		#region Target
		private TaggedLabelBase target;
		/// <summary>
		/// OLT port/OLT link to which the rules apply
		/// </summary>
		public TaggedLabelBase Target
		{
			get
			{
				return target;
			}

			set
			{
				if (value == Target)
					return;

				if (value == null)
					throw new ArgumentNullException();

				target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}
		#endregion

		#region Param
		private OltGlobalRuleParams param;
		/// <summary>
		/// Rule parameters body
		/// </summary>
		public OltGlobalRuleParams Param
		{
			get
			{
				return param;
			}

			set
			{
				// Assigning the same value raises no event, and null throws. The Get, Set and
				// Delete methods below rely on Param never being null.
				if (value == Param)
					return;

				if (value == null)
					throw new ArgumentNullException();

				param = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Param"));
			}
		}
		#endregion

		/// <summary>
		/// Reinitialize the utility object to use a new OltConnection.
		/// </summary>
		/// <param name="olt">The OltCommunication object to use when talking to the OLT. </param>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			// Only swaps the connection. Target and Param keep their current values.
			this.olt = olt;
		}

		/// <summary>
		/// Sends a Get OLT Port/Link Rules message with the
		/// appropriate Get OLT Port/Link Rules Request structure.
		/// </summary>
		/// <exception cref="MessageSendException">The specified message could not be sent.</exception>
		/// <exception cref="ErrorResponseException">The OLT responded with an error message when we tried to send the request.</exception>
		/// <exception cref="InvalidResponseException">The OLT responded with an invalid Response.</exception>
		public void Get()
		{
			TryGet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Sends a Get OLT Port/Link Rules message with the appropriate Get OLT Port/Link
		/// Rules Request structure.
		/// </summary>
		/// <returns>A GetOltPortLinkRulesRequest.SendResult containing the results of the request.</returns>
		public GetOltPortLinkRulesRequest.SendResult TryGet()
		{
			GetOltPortLinkRulesRequest request = new GetOltPortLinkRulesRequest();
			// The request is given this object's own Target instance, not a copy.
			request.Target = Target;

			GetOltPortLinkRulesRequest.SendResult retr = request.TrySend(olt);
			if (retr.IsSuccess)
			{
				// Runs only on success. The response's instances are taken over directly, so this
				// object now shares them with retr.Response.
				Target = retr.Response.Target;
				Param = retr.Response.Param;
			}

			return retr;
		}

		/// <summary>
		/// Sends a Set OLT Port/Link Rules message with the
		/// appropriate Set OLT Port/Link Rules Request structure.
		/// </summary>
		/// <exception cref="MessageSendException">The specified message could not be sent.</exception>
		/// <exception cref="ErrorResponseException">The OLT responded with an error message when we tried to send the request.</exception>
		/// <exception cref="InvalidResponseException">The OLT responded with an invalid Response.</exception>
		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Sends a Set OLT Port/Link Rules message with the appropriate Set OLT Port/Link
		/// Rules Request structure.
		/// </summary>
		/// <returns>A SetOltPortLinkRulesRequest.SendResult containing the results of the request.</returns>
		public SetOltPortLinkRulesRequest.SendResult TrySet()
		{
			// Target and Param are shared with the request, not copied, so changing them before
			// the send completes changes what is sent.
			SetOltPortLinkRulesRequest request = new SetOltPortLinkRulesRequest();
			request.Target = Target;
			request.Param = Param;

			SetOltPortLinkRulesRequest.SendResult retr = request.TrySend(olt);
			if (retr.IsSuccess)
			{
				// Only Target is read back. Param keeps the value that was sent.
				Target = retr.Response.Target;
			}

			return retr;
		}

		/// <summary>
		/// Sends a Delete OLT Port/Link Rules message with the
		/// appropriate Delete OLT Port/Link Rules Request structure.
		/// </summary>
		/// <exception cref="MessageSendException">The specified message could not be sent.</exception>
		/// <exception cref="ErrorResponseException">The OLT responded with an error message when we tried to send the request.</exception>
		/// <exception cref="InvalidResponseException">The OLT responded with an invalid Response.</exception>
		public void Delete()
		{
			TryDelete().ThrowErrorExceptions();
		}

		/// <summary>
		/// Sends a Delete OLT Port/Link Rules message with the appropriate Delete OLT Port/Link
		/// Rules Request structure.
		/// </summary>
		/// <returns>A DeleteOltPortLinkRulesRequest.SendResult containing the results of the request.</returns>
		public DeleteOltPortLinkRulesRequest.SendResult TryDelete()
		{
			DeleteOltPortLinkRulesRequest request = new DeleteOltPortLinkRulesRequest();
			request.Target = Target;
			// The delete request sends the current Param as well as Target.
			request.Param = Param;

			DeleteOltPortLinkRulesRequest.SendResult retr = request.TrySend(olt);
			if (retr.IsSuccess)
			{
				Target = retr.Response.Target;
			}

			return retr;
		}

		public OltPortLinkRulesUtil Clone()
		{
			// The clone uses the same connection object, but its Target and Param are deep copies.
			OltPortLinkRulesUtil retr = new OltPortLinkRulesUtil(olt);

			retr.Target = (TaggedLabelBase)Target.Clone();
			retr.Param = Param.Clone();

			return retr;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		public bool Equals(OltPortLinkRulesUtil other)
		{
			if ((object)other == null) return false;
			// The connection is not part of equality. Two objects match if their rule data
			// matches, whichever OLT they use.
			return
				Target.Equals(other.Target)
			 && Param.Equals(other.Param);
		}

		/// <summary>
		/// Writes a OltPortLinkRulesUtil message to a binary writer.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
			// Same wire layout as GetOltPortLinkRulesResponseBase: Target, then Param.
			Param.Pack(writer);
		}

		/// <summary>
		/// Unpacks a OltPortLinkRulesUtil message from a binary reader.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				Target = TaggedLabelBase.StaticUnpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException(@"Target", ex.FailurePath);
			}
			try
			{
				// Param is filled in place and gets no PropertyChanged, which matches the
				// response's behaviour.
				Param.Unpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException(@"Param", ex.FailurePath);
			}
		}
	} // class OltPortLinkRulesUtil
} // namespace Ixnedex.Host.Messages.Tip.Persistent
