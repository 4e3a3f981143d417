/*
 * Builds, serializes and sends a loopback test request with three parts: a tagged target label, a
 * one-byte loopback location and a parameter block. It also checks that the reply echoes the same
 * target and location. Callers fill the three properties and then call a Send or TrySend overload.
 * Each overload hands the request and a new response object to OltCommunication and wraps the
 * outcome in SendResult, whose constructor runs the echo check. Pack and Unpack write and read the
 * fields in the same order (target, location, parameters), and GetByteLength must agree with that
 * layout.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using ICloneable = System.ICloneable;
using IPackable = Utilities.IPackable;

namespace Ixnedex.Host.Messages.Tip
{
	public class IntegratedLoopbackTestRequest : PackableNotifyBase, IMessageRequest, IHasByteLength, ICloneable, IEquatable<IntegratedLoopbackTestRequest>
	{
		private TaggedLabelBase target;
		private LoopbackLocation loc;
		private LoopbackTestRequestParams testInfo;

		#region Construction
		public IntegratedLoopbackTestRequest()
		{
			// Every field starts non-null, so the setters' comparisons and Pack, Equals and Clone
			// can dereference them without checks. Loc starts at the enum's zero value.
			target = new TaggedLabelUnknown();
			loc = (LoopbackLocation)0;
			testInfo = new LoopbackTestRequestParams();
		}

		/// <summary>
		/// Chains to the default constructor first so each setter compares against an initialized
		/// field; a null target or testInfo then throws ArgumentNullException.
		/// </summary>
		public IntegratedLoopbackTestRequest(TaggedLabelBase target, LoopbackLocation loc, LoopbackTestRequestParams testInfo) : this()
		{
			Target = target;
			Loc = loc;
			TestInfo = testInfo;
		}
		#endregion

		#region Properties
		public TaggedLabelBase Target
		{
			get { return target; }
			set
			{
				// Assigning the current value returns before the null check and raises no
				// PropertyChanged event.
				if (value == Target) return;
				if (value == null) throw new ArgumentNullException();
				target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}

		public LoopbackLocation Loc
		{
			get { return loc; }
			set
			{
				if (value == Loc) return;
				loc = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Loc"));
			}
		}

		public LoopbackTestRequestParams TestInfo
		{
			get { return testInfo; }
			set
			{
				if (value == TestInfo) return;
				if (value == null) throw new ArgumentNullException();
				testInfo = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TestInfo"));
			}
		}
		#endregion

		#region IMessagePart
		/// <summary>
		/// Explicit implementation, so the message ID is reachable only through an IMessagePart
		/// reference.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return 0x0052; }
		}
		#endregion

		#region Public Send Methods
		/// <summary>
		/// TrySend leaves error results for the caller to inspect, but SendResult's constructor can
		/// still throw IDFieldMismatchException when a successful reply carries a different target
		/// or location.
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new IntegratedLoopbackTestResponse()));
		}

		/// <summary>
		/// Same as TrySend, then calls ThrowErrorExceptions on the result before returning it.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			var result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new IntegratedLoopbackTestResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new IntegratedLoopbackTestResponse(), timeoutMs));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		#endregion

		#region Public Methods
		public bool Equals(IntegratedLoopbackTestRequest other)
		{
			if (ReferenceEquals(other, null)) return false;
			return Target.Equals(other.Target)
				&& Loc.Equals(other.Loc)
				&& TestInfo.Equals(other.TestInfo);
		}

		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
			writer.Write((byte)Loc);
			TestInfo.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Target is replaced by a new instance from StaticUnpack and raises
				// PropertyChanged when it differs. TestInfo below is unpacked in place into the
				// existing object, so no TestInfo event is raised.
				Target = TaggedLabelBase.StaticUnpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				// Each wrapper puts the field name in front of the inner FailurePath, so a failure
				// inside a nested structure reports its full path.
				throw new MessageUnpackException("Target", ex.FailurePath);
			}
			try
			{
				// ReadByte throws at end of stream, hence the broad catch; the cast does not check
				// that the byte is a defined LoopbackLocation.
				Loc = (LoopbackLocation)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Loc");
			}
			try
			{
				TestInfo.Unpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("TestInfo", ex.FailurePath);
			}
		}

		/// <summary>
		/// Example: a target that reports 4 bytes gives 4 + 1 + 9 = 14. TestInfo is counted as a
		/// fixed 9 bytes, so any change to its packed size must be mirrored here.
		/// </summary>
		public virtual int GetByteLength()
		{
			int length = 0;
			length += Target.GetByteLength();
			length += 1; // Loc
			length += 9; // TestInfo
			return length;
		}

		/// <summary>
		/// Deep copy: Target and TestInfo are cloned so the copy shares no mutable parts with this
		/// request. Target.Clone returns object, hence the cast.
		/// </summary>
		public IntegratedLoopbackTestRequest Clone()
		{
			var c = new IntegratedLoopbackTestRequest();
			c.Target = (TaggedLabelBase)Target.Clone();
			c.Loc = Loc;
			c.TestInfo = TestInfo.Clone();
			return c;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// Only successful replies are checked, and only Target and Loc are compared; the
				// TestInfo parameters are not.
				if (IsSuccess)
				{
					if (!Request.Target.Equals(Response.Target))
					{
						throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
					}
					if (!Request.Loc.Equals(Response.Loc))
					{
						throw new IDFieldMismatchException(string.Format("ID field mismatch! Loc value was {0}, is now {1}", Request.Loc, Response.Loc));
					}
				}
			}

			/// <summary>
			/// Typed views of the base Request and Response, cast to this message's request and
			/// response types.
			/// </summary>
			public new IntegratedLoopbackTestRequest Request { get { return (IntegratedLoopbackTestRequest)base.Request; } }

			public new IntegratedLoopbackTestResponse Response { get { return (IntegratedLoopbackTestResponse)base.Response; } }
		}
	}
}
