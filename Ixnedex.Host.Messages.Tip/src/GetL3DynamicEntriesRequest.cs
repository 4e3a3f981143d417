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
	/// // 0xAE
	/// message GetL3DynamicEntries {
	///	target: MacAddress = 0
	/// }</code>
	/// </remarks>
	[FrameworkCategory(@"Tip")]
	public sealed class GetL3DynamicEntriesRequest
		: PackableBase,
			IMessageRequest,
			IEquatable<GetL3DynamicEntriesRequest>
	{
		/// <summary>
		/// Request 0xAE names only the target link.
		/// </summary>
		private MacAddress target;

		/// <summary>Constructor</summary>
		public GetL3DynamicEntriesRequest()
		{
			target = new MacAddress();
		}

		/// <summary>Constructor</summary>
		public GetL3DynamicEntriesRequest(MacAddress target)
			: this()
		{
			Target = target;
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
				// Null is refused so Pack and Equals never meet a null target.
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				target = value;
			}
		}

		UInt16 IMessagePart.MessageID
		{
			get { return 0xAE; }
		}

		/// <summary>Sends the request to the specified OLT logical link</summary>
		/// <param name="olt">Communication pipe to use</param>
		/// <returns>Send operation result</returns>
		/// <exception cref="ArgumentNullException">When <paramref name="olt"/> is null</exception>
		/// <exception cref="ArgumentException">When <paramref name="olt"/> is not Registered</exception>
		public SendResult Send(OltCommunication olt)
		{
			// The empty response object is filled by the pipe; SendResult then compares the
			// targets.
			return new SendResult(olt.Send(this, new GetL3DynamicEntriesResponse()));
		}

		/// <summary>Sends the request to the specified OLT logical link</summary>
		/// <param name="olt">Communication pipe to use</param>
		/// <param name="timeout">Timeout for response</param>
		/// <returns>Send operation result</returns>
		/// <exception cref="ArgumentNullException">When <paramref name="olt"/> is null</exception>
		/// <exception cref="ArgumentException">When <paramref name="olt"/> is not Registered</exception>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetL3DynamicEntriesResponse(), timeout));
		}

		/// <summary>Sends the request to the specified OLT logical link</summary>
		/// <param name="olt">Communication pipe to use</param>
		/// <param name="timeoutMs">Timeout for response in milliseconds, or -1 to wait indefinitely</param>
		/// <returns>Send operation result</returns>
		/// <exception cref="ArgumentNullException">When <paramref name="olt"/> is null</exception>
		/// <exception cref="ArgumentException">When <paramref name="olt"/> is not Registered</exception>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetL3DynamicEntriesResponse(), timeoutMs));
		}

		/// <summary>Performs logical equality check against another message of the same type</summary>
		/// <param name="other">Other message to compare to</param>
		public bool Equals(GetL3DynamicEntriesRequest other)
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
			// The wire form is the 6-byte target alone, matching GetByteLength.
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
			int result;
			result = 0;

			// Target only, so 6 bytes.
			result += 6;
			;

			return result;
		}

		/// <summary>Performs a shallow copy from this object to a new one.</summary>
		/// <returns>New object, never null</returns>
		public GetL3DynamicEntriesRequest Clone()
		{
			GetL3DynamicEntriesRequest result;
			result = new GetL3DynamicEntriesRequest();

			// The copy gets its own target through Clone rather than sharing it.
			result.Target = Target.Clone();

			return result;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		public sealed class SendResult
			: SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// Applied only on success; a mismatched target raises IDFieldMismatchException
				// from the constructor, so no result is returned.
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

			public new GetL3DynamicEntriesRequest Request
			{
				get { return (GetL3DynamicEntriesRequest) base.Request; }
			}

			public new GetL3DynamicEntriesResponse Response
			{
				get { return (GetL3DynamicEntriesResponse) base.Response; }
			}
		}
	}
}
