using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;

using FrameworkBrowsable = System.ComponentModel.BrowsableAttribute;
using FrameworkCategory = System.ComponentModel.CategoryAttribute;
using FrameworkDescription = System.ComponentModel.DescriptionAttribute;
using FrameworkDisplayName = System.ComponentModel.DisplayNameAttribute;
using FrameworkUiHint = System.ComponentModel.EditorAttribute;
using IConvert = System.IConvertible;
using IFormat = System.IFormattable;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>Generated message part</summary>
	/// <remarks>
	/// Message header:
	/// <code>
	/// // Tip
	/// // 0xAD
	/// message DeleteL3StaticIP {
	///	target: MacAddress = 0
	///	ip: IpAddress = 1
	///	vid: UInt16 = 2
	/// }</code>
	/// </remarks>
	[FrameworkCategory(@"Tip")]
	public sealed class DeleteL3StaticIPRequest
		: PackableBase,
			IMessageRequest,
			IEquatable<DeleteL3StaticIPRequest>
	{
		private MacAddress target;
		private IpAddress ip;
		private UInt16 vid;

		/// <summary>Constructor</summary>
		public DeleteL3StaticIPRequest()
		{
			target = new MacAddress();
			ip = new IpAddress();
			vid = 0;
		}

		/// <summary>Constructor</summary>
		public DeleteL3StaticIPRequest(MacAddress target, IpAddress ip, ushort vid)
			: this()
		{
			Target = target;
			Ip = ip;
			Vid = vid;
		}

		/// <summary>Target OLT logical link</summary>
		[FrameworkBrowsable(true)]
		[FrameworkCategory(@"Fields")]
		[FrameworkDescription(@"Target OLT logical link")]
		[FrameworkDisplayName(@"Target")]
		public MacAddress Target
		{
			get { return target; }
			set
			{
				// Null is refused so Pack, Equals and Clone can use the field without a null
				// check.
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				target = value;
			}
		}

		/// <summary>Static IP address</summary>
		[FrameworkBrowsable(true)]
		[FrameworkCategory(@"Fields")]
		[FrameworkDescription(@"Static IP address")]
		[FrameworkDisplayName(@"IP")]
		public IpAddress Ip
		{
			get { return ip; }
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				ip = value;
			}
		}

		/// <summary>Network VLAN ID</summary>
		[FrameworkBrowsable(true)]
		[FrameworkCategory(@"Fields")]
		[FrameworkDescription(@"Network VLAN ID")]
		[FrameworkDisplayName(@"Vid")]
		public UInt16 Vid
		{
			get { return vid; }
			set { vid = value; }
		}

		UInt16 IMessagePart.MessageID
		{
			get { return 0xAD; }
		}

		/// <summary>Sends the request to the specified OLT logical link</summary>
		/// <param name="olt">Communication pipe to use</param>
		/// <returns>Send operation result</returns>
		/// <exception cref="ArgumentNullException">When <paramref name="olt"/> is null</exception>
		/// <exception cref="ArgumentException">When <paramref name="olt"/> is not Registered</exception>
		public SendResult Send(OltCommunication olt)
		{
			// An empty response is handed over so the pipe has an object to fill; SendResult then
			// checks that its target matches.
			return new SendResult(olt.Send(this, new DeleteL3StaticIPResponse()));
		}

		/// <summary>Sends the request to the specified OLT logical link</summary>
		/// <param name="olt">Communication pipe to use</param>
		/// <param name="timeout">Timeout for response</param>
		/// <returns>Send operation result</returns>
		/// <exception cref="ArgumentNullException">When <paramref name="olt"/> is null</exception>
		/// <exception cref="ArgumentException">When <paramref name="olt"/> is not Registered</exception>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new DeleteL3StaticIPResponse(), timeout));
		}

		/// <summary>Sends the request to the specified OLT logical link</summary>
		/// <param name="olt">Communication pipe to use</param>
		/// <param name="timeoutMs">Timeout for response in milliseconds, or -1 to wait indefinitely</param>
		/// <returns>Send operation result</returns>
		/// <exception cref="ArgumentNullException">When <paramref name="olt"/> is null</exception>
		/// <exception cref="ArgumentException">When <paramref name="olt"/> is not Registered</exception>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new DeleteL3StaticIPResponse(), timeoutMs));
		}

		/// <summary>Performs logical equality check against another message of the same type</summary>
		/// <param name="other">Other message to compare to</param>
		public bool Equals(DeleteL3StaticIPRequest other)
		{
			if (other == null)
			{
				return false;
			}

			// Field-by-field compare; two requests with the same target, IP and VLAN are equal
			// even when they are different objects.
			return target.Equals(other.target) && ip.Equals(other.ip) && vid.Equals(other.vid);
		}

		/// <summary>
		/// Packs this object into the specified <see cref="BinaryWriter"/>
		/// </summary>
		/// <param name="writer"><see cref="BinaryWriter"/> to write to.</param>
		/// <exception cref="IOException">
		/// If <paramref name="writer"/> throws an <see cref="IOException"/>, it
		/// is passed back to the caller.
		/// </exception>
		public override void Pack(BinaryWriter writer)
		{
			target.Pack(writer);
			ip.Pack(writer);
			// BinaryWriter writes the UInt16 little-endian in 2 bytes.
			writer.Write(vid);
		}

		/// <summary>
		/// Unpacks this object from the <see cref="BinaryReader"/>
		/// </summary>
		/// <param name="reader"><see cref="BinaryReader"/> to read from.</param>
		/// <exception cref="IOException">
		/// If <paramref name="reader"/> throws an <see cref="IOException"/>, it
		/// is passed back to the caller.
		/// </exception>
		public override void Unpack(BinaryReader reader)
		{
			// Reads in place into the existing target and IP objects, in the same order as Pack.
			target.Unpack(reader);
			ip.Unpack(reader);
			// Goes through the property; for a value type this is the same as setting the field.
			Vid = reader.ReadUInt16();
		}

		/// <summary>Gets the length of the packed blob of data representing this object</summary>
		/// <returns>Length in bytes</returns>
		public int GetByteLength()
		{
			// Fixed size: 6 bytes of target, 4 of IP and 2 of VLAN, 12 in all.
			int result;
			result = 0;

			result += 6;
			result += 4;
			result += 2;
			;

			return result;
		}

		/// <summary>Performs a shallow copy from this object to a new one.</summary>
		/// <returns>New object, never null</returns>
		public DeleteL3StaticIPRequest Clone()
		{
			DeleteL3StaticIPRequest result;
			result = new DeleteL3StaticIPRequest();

			// Target and IP are cloned through their own Clone, so the copy does not share them
			// with this request.
			result.Target = Target.Clone();
			result.Ip = Ip.Clone();
			result.Vid = Vid;

			return result;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>Converts back to <see cref="SetL3StaticIPRequest"/></summary>
		/// <remarks>This is used by the framework to provide conversion among message types</remarks>
		/// <returns>Converted message</returns>
		public SetL3StaticIPRequest ToSetRequest()
		{
			SetL3StaticIPRequest result;
			result = new SetL3StaticIPRequest();

			result.Target = Target.Clone();
			result.Ip = Ip.Clone();
			result.Vid = Vid;

			return result;
		}

		/// <summary>
		/// Typed view of the send result; it throws when a successful response names a different
		/// target than the request.
		/// </summary>
		public sealed class SendResult
			: SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// The check is made only on success, since a failed exchange may leave the
				// response unfilled.
				if (IsSuccess && !Request.Target.Equals(Response.Target))
				{
					throw new IDFieldMismatchException
						(
						String.Format
							(
							"ID field mismatch! Target value was {0}, is now {1}",
							Request.Target,
							Response.Target
							)
						);
				}
			}

			public new DeleteL3StaticIPRequest Request
			{
				get { return (DeleteL3StaticIPRequest) base.Request; }
			}

			public new DeleteL3StaticIPResponse Response
			{
				get { return (DeleteL3StaticIPResponse) base.Response; }
			}
		}
	}

	/// <summary>Generated message part</summary>
	/// <remarks>
	/// Message header:
	/// <code>
	/// // Tip
	/// // 0xAD
	/// message DeleteL3StaticIP {
	///	target: MacAddress = 0
	/// }</code>
	/// </remarks>
	[FrameworkCategory(@"Tip")]
	public sealed class DeleteL3StaticIPResponse
		: PackableBase,
			IMessageResponse,
			IEquatable<DeleteL3StaticIPResponse>
	{
		/// <summary>
		/// The delete response carries only the target, so it packs to 6 bytes.
		/// </summary>
		private MacAddress target;

		/// <summary>Constructor</summary>
		public DeleteL3StaticIPResponse()
		{
			target = new MacAddress();
		}

		/// <summary>Target OLT logical link</summary>
		[FrameworkBrowsable(true)]
		[FrameworkCategory(@"Fields")]
		[FrameworkDescription(@"Target OLT logical link")]
		[FrameworkDisplayName(@"Target")]
		public MacAddress Target
		{
			get { return target; }
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				target = value;
			}
		}

		UInt16 IMessagePart.MessageID
		{
			get { return 0xAD; }
		}

		/// <summary>Performs logical equality check against another message of the same type</summary>
		/// <param name="other">Other message to compare to</param>
		public bool Equals(DeleteL3StaticIPResponse other)
		{
			if (other == null)
			{
				return false;
			}

			return target.Equals(other.target);
		}

		/// <summary>
		/// Packs this object into the specified <see cref="BinaryWriter"/>
		/// </summary>
		/// <param name="writer"><see cref="BinaryWriter"/> to write to.</param>
		/// <exception cref="IOException">
		/// If <paramref name="writer"/> throws an <see cref="IOException"/>, it
		/// is passed back to the caller.
		/// </exception>
		public override void Pack(BinaryWriter writer)
		{
			// Layout is the target alone; Unpack and GetByteLength follow it.
			target.Pack(writer);
		}

		/// <summary>
		/// Unpacks this object from the <see cref="BinaryReader"/>
		/// </summary>
		/// <param name="reader"><see cref="BinaryReader"/> to read from.</param>
		/// <exception cref="IOException">
		/// If <paramref name="reader"/> throws an <see cref="IOException"/>, it
		/// is passed back to the caller.
		/// </exception>
		public override void Unpack(BinaryReader reader)
		{
			target.Unpack(reader);
		}

		/// <summary>Gets the length of the packed blob of data representing this object</summary>
		/// <returns>Length in bytes</returns>
		public int GetByteLength()
		{
			// Only the 6-byte target is counted.
			int result;
			result = 0;

			result += 6;
			;

			return result;
		}

		/// <summary>Performs a shallow copy from this object to a new one.</summary>
		/// <returns>New object, never null</returns>
		public DeleteL3StaticIPResponse Clone()
		{
			DeleteL3StaticIPResponse result;
			result = new DeleteL3StaticIPResponse();

			result.Target = Target.Clone();

			return result;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>Converts back to <see cref="SetL3StaticIPResponse"/></summary>
		/// <remarks>This is used by the framework to provide conversion among message types</remarks>
		/// <returns>Converted message</returns>
		public SetL3StaticIPResponse ToSetResponse()
		{
			SetL3StaticIPResponse result;
			result = new SetL3StaticIPResponse();

			result.Target = Target.Clone();

			return result;
		}
	}
}
