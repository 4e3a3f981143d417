using System;
using System.IO;
using System.ComponentModel;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// Provides a mechanism to send and receive link disable messages.
	/// </summary>
	/// <remarks>
	/// The link disable message disables a link indefinitely or for a specified number of seconds depending on the options field value.
	/// </remarks>
	public class DisableLinkUtil : PackableNotifyBase, ICloneable, IEquatable<DisableLinkUtil>
	{
		#region Invariants
		private OltCommunication olt;
		private Utilities.MacAddress target;

		private LinkEnableOptions options;
		private bool hasOptions;
		#endregion

		#region Setup
		public DisableLinkUtil(OltCommunication olt)
		{
			// The connection may be null, as the parameterless constructor passes null. It must be
			// set before TrySend, which hands it straight to the request.
			this.ReInitializeOltConnection(olt);
			this.target = new Utilities.MacAddress();

			this.options = LinkEnableOptions.DefaultBehavior;

			this.hasOptions = true;
		}

		public DisableLinkUtil() : this(null) { }
		#endregion

		#region Properties
		/// <summary>
		/// Gets or set the Target field.
		/// </summary>
		/// <exception cref="ArgumentNullException">
		/// Thrown setting the property when the value is null.
		/// </exception>
		public Utilities.MacAddress Target
		{
			get { return this.target; }
			set
			{
				if (value == this.Target)
					return;
				if (value == null)
					throw new ArgumentNullException();
				this.target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}

		/// <summary>
		/// Gets or sets the Options field.
		/// </summary>
		public LinkEnableOptions Options
		{
			get { return this.options; }
			set
			{
				if (value == this.Options)
					return;
				this.options = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Options"));
			}
		}

		/// <summary>
		/// Gets or sets whether the options field is present when sending this message.
		/// </summary>
		public bool HasOptions
		{
			get { return this.hasOptions; }
			set { this.hasOptions = value; }
		}

		#endregion
		
		#region Public Methods

		/// <summary>
		/// Replaces the OLT communication connection or sets it to null.
		/// </summary>
		/// <param name="olt">Instance of the OltCommunication object used to communicate with the OLT</param>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		public void Send()
		{
			TrySend().ThrowErrorExceptions();
		}

		public DisableLinkRequest.SendResult TrySend()
		{	
			// A fresh request is built on each send from the current fields, so the wrapper itself
			// is never what goes on the wire.
			DisableLinkRequest request = new DisableLinkRequest();
		
			// The request is given this instance's Target object itself, not a copy.
			request.Target = this.Target;
			request.Options = this.Options;
			request.HasOptions = this.HasOptions;
			
			DisableLinkRequest.SendResult retVal = request.TrySend(olt);
	
			if (retVal.IsSuccess)
			{
			
				// On success, Target takes the reply's value. SendResult has already verified that
				// it equals the request's Target, so this only swaps the instance, and
				// PropertyChanged fires only if the references differ.
				this.Target = retVal.Response.Target;
			
			}
			return retVal;
		}	

		#endregion
		
		#region IClonable Members
		public DisableLinkUtil Clone()
		{
			// The clone shares the same connection object but gets its own copy of Target.
			DisableLinkUtil retVal = new DisableLinkUtil(olt);

			retVal.Target = this.Target.Clone();

			retVal.Options = this.Options;

			retVal.HasOptions = this.HasOptions;

			return retVal;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		#region Equality and Comparison
		public bool Equals(DisableLinkUtil other)
		{
			if (other == null) return false;
			return (
				(this.Target.Equals(other.Target)) &&
				(this.Options.Equals(other.Options)) &&
				(this.HasOptions == other.HasOptions) &&
				true);
		}
		#endregion

		#region Byte Packing
		// For each field, we serialize the data (in little endian format, however we must pay attention to the sizes because we don't want to potentially try and assign 2 bytes to a field that is 1 byte or something silly.
		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
			// Options is omitted when HasOptions is false, leaving just the six Target bytes.
			if (this.HasOptions)
			{
				writer.Write((UInt16)this.Options);
			}
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				Target.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Target");
			}

			try
			{
				// Options is considered present only when two or more bytes remain after Target.
				// Otherwise HasOptions is set false and Options keeps its prior value.
				this.hasOptions = (reader.BaseStream.Length - reader.BaseStream.Position) >= 2;
				if (this.HasOptions)
				{
					this.Options = (LinkEnableOptions)reader.ReadUInt16();
				}

			}
			catch (Exception)
			{
				throw new MessageUnpackException("Options");
			}
		}
		#endregion

	}

}
