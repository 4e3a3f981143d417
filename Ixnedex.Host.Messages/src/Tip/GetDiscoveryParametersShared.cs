using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Get Discovery Parameters message - Port field descriptor.
	/// </summary>
	/// <remarks>
	/// Get discovery parameters for specific EPON port
	/// </remarks>
	internal class GetDiscoveryParameters_IDField_PortFieldDescriptor
		: FieldDescriptor<PortLabel, GetDiscoveryParametersRequestBase, GetDiscoveryParametersResponseBase>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="GetDiscoveryParameters_IDField_PortFieldDescriptor"/>
		/// class.
		/// </summary>
		public GetDiscoveryParameters_IDField_PortFieldDescriptor()
			: base("Port", "Port", "OLT EPON port to control")
		{
		}

		#endregion

		#region IFieldDescriptor<PortLabel,GetDiscoveryParametersRequestBase> Members

		/// <summary>
		/// Gets value from corresponding structure field.
		/// </summary>
		/// <param name="parent">Structure to read.</param>
		/// <returns>Field value.</returns>
		public override PortLabel GetValue(GetDiscoveryParametersRequestBase parent)
		{
			// The port field is shared by request and response, so the same label is read back
			// from either side.
			return parent.Port;
		}

		/// <summary>
		/// Sets value to corresponding structure field.
		/// </summary>
		/// <param name="parent">Structure to modify.</param>
		/// <param name="value">Field value to set.</param>
		public override void SetValue(GetDiscoveryParametersRequestBase parent, PortLabel value)
		{
			parent.Port = value;
		}
		#endregion
		#region IFieldDescriptor<PortLabel,GetDiscoveryParametersResponseBase> Members

		/// <summary>
		/// Gets value from corresponding structure field.
		/// </summary>
		/// <param name="parent">Structure to read.</param>
		/// <returns>Field value.</returns>
		public override PortLabel GetValue(GetDiscoveryParametersResponseBase parent)
		{
			// Reading the port from the response lets the caller check it against the port that
			// was asked for.
			return parent.Port;
		}

		/// <summary>
		/// Sets value to corresponding structure field.
		/// </summary>
		/// <param name="parent">Structure to modify.</param>
		/// <param name="value">Field value to set.</param>
		public override void SetValue(GetDiscoveryParametersResponseBase parent, PortLabel value)
		{
			parent.Port = value;
		}
		#endregion
	}
	/// <summary>
	/// Get Discovery Parameters message - Period field descriptor.
	/// </summary>
	/// <remarks>
	/// Discovery period in ms
	/// </remarks>
	internal class GetDiscoveryParameters_Response_PeriodFieldDescriptor
		: FieldDescriptor<ushort, GetDiscoveryParametersResponseBase>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="GetDiscoveryParameters_Response_PeriodFieldDescriptor"/>
		/// class.
		/// </summary>
		public GetDiscoveryParameters_Response_PeriodFieldDescriptor()
			: base("Period", "Period", "Discovery period in ms")
		{
		}

		#endregion
		#region Verification

		/// <summary>
		/// Gets whether the field defines a minimum value.
		/// </summary>
		/// <value><c>true</c> if minumum value is defined; otherwise, <c>false</c>.
		/// </value>
		public override bool HasMinimumValue
		{
			get
			{
				// Enabling the minimum makes the framework reject periods below MinimumValue.
				return true;
			}
		}

		/// <summary>
		/// Gets the minimum value, if defined.
		/// </summary>
		/// <value>Minimum value; <c>null</c> if not defined.</value>
		public override ushort MinimumValue
		{
			get
			{
				// The smallest period accepted is 10 ms, matching the check in
				// DiscoveryParametersUtil.Period.
				return (ushort)10;
			}
		}

		/// <summary>
		/// Gets whether the field defines a maximum value.
		/// </summary>
		/// <value><c>true</c> if maximum value is defined; otherwise, <c>false</c>.
		/// </value>
		public override bool HasMaximumValue
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Gets the maximum value, if defined.
		/// </summary>
		/// <value>Maximum value; <c>null</c> if not defined.</value>
		public override ushort MaximumValue
		{
			get
			{
				// 65530 is kept a little below ushort.MaxValue (65535); the util setter rejects
				// anything above it.
				return (ushort)65530;
			}
		}

		#endregion
		#region Default Value

		/// <summary>
		/// Gets whether the field defines a default value.
		/// </summary>
		/// <value><c>true</c> if the default value is defined; otherwise, <c>false</c>.
		/// </value>
		public override bool HasDefaultValue
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Gets the default value.
		/// </summary>
		/// <value>Default value; <c>null</c> if not defined.</value>
		public override ushort DefaultValue
		{
			get
			{
				// The default is 1000 ms, the same value the util constructor assigns, so both
				// start from equal values.
				ushort value = (ushort)1000;
				return value;
			}
		}

		#endregion
		#region IFieldDescriptor<ushort,GetDiscoveryParametersResponseBase> Members

		/// <summary>
		/// Gets value from corresponding structure field.
		/// </summary>
		/// <param name="parent">Structure to read.</param>
		/// <returns>Field value.</returns>
		public override ushort GetValue(GetDiscoveryParametersResponseBase parent)
		{
			return parent.Period;
		}

		/// <summary>
		/// Sets value to corresponding structure field.
		/// </summary>
		/// <param name="parent">Structure to modify.</param>
		/// <param name="value">Field value to set.</param>
		public override void SetValue(GetDiscoveryParametersResponseBase parent, ushort value)
		{
			parent.Period = value;
		}
		#endregion
	}
	/// <summary>
	/// Get Discovery Parameters message - Grant Length field descriptor.
	/// </summary>
	/// <remarks>
	/// Discovery grant length in bytes
	/// </remarks>
	internal class GetDiscoveryParameters_Response_GrantLengthFieldDescriptor
		: FieldDescriptor<uint, GetDiscoveryParametersResponseBase>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="GetDiscoveryParameters_Response_GrantLengthFieldDescriptor"/>
		/// class.
		/// </summary>
		public GetDiscoveryParameters_Response_GrantLengthFieldDescriptor()
			: base("GrantLength", "Grant Length", "Discovery grant length in bytes")
		{
		}

		#endregion
		#region Verification

		/// <summary>
		/// Gets whether the field defines a minimum value.
		/// </summary>
		/// <value><c>true</c> if minumum value is defined; otherwise, <c>false</c>.
		/// </value>
		public override bool HasMinimumValue
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Gets the minimum value, if defined.
		/// </summary>
		/// <value>Minimum value; <c>null</c> if not defined.</value>
		public override uint MinimumValue
		{
			get
			{
				// Grant lengths below 84 bytes are out of range; this matches the check in
				// DiscoveryParametersUtil.GrantLength.
				return (uint)84;
			}
		}

		/// <summary>
		/// Gets whether the field defines a maximum value.
		/// </summary>
		/// <value><c>true</c> if maximum value is defined; otherwise, <c>false</c>.
		/// </value>
		public override bool HasMaximumValue
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Gets the maximum value, if defined.
		/// </summary>
		/// <value>Maximum value; <c>null</c> if not defined.</value>
		public override uint MaximumValue
		{
			get
			{
				// The upper bound 131070 is larger than a ushort can hold, which is why the field
				// is a uint.
				return (uint)131070;
			}
		}

		#endregion
		#region Default Value

		/// <summary>
		/// Gets whether the field defines a default value.
		/// </summary>
		/// <value><c>true</c> if the default value is defined; otherwise, <c>false</c>.
		/// </value>
		public override bool HasDefaultValue
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Gets the default value.
		/// </summary>
		/// <value>Default value; <c>null</c> if not defined.</value>
		public override uint DefaultValue
		{
			get
			{
				// The default of 16319 bytes matches the util constructor, so a fresh util and a
				// default descriptor agree.
				uint value = (uint)16319;
				return value;
			}
		}

		#endregion
		#region IFieldDescriptor<uint,GetDiscoveryParametersResponseBase> Members

		/// <summary>
		/// Gets value from corresponding structure field.
		/// </summary>
		/// <param name="parent">Structure to read.</param>
		/// <returns>Field value.</returns>
		public override uint GetValue(GetDiscoveryParametersResponseBase parent)
		{
			return parent.GrantLength;
		}

		/// <summary>
		/// Sets value to corresponding structure field.
		/// </summary>
		/// <param name="parent">Structure to modify.</param>
		/// <param name="value">Field value to set.</param>
		public override void SetValue(GetDiscoveryParametersResponseBase parent, uint value)
		{
			parent.GrantLength = value;
		}
		#endregion
	}
}
