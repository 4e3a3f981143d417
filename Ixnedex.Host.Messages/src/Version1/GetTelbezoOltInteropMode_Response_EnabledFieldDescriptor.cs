/*
 * Exposes the Boolean Enabled flag of a GetTelbezoOltInteropMode response as a named field,
 * getting and setting it directly on the response passed in.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	class GetTelbezoOltInteropMode_Response_EnabledFieldDescriptor : FieldDescriptor<Boolean, GetTelbezoOltInteropModeResponseBase>
	{
		public GetTelbezoOltInteropMode_Response_EnabledFieldDescriptor()
			: base("Enabled", "Enabled", "TELBEZO interop mode enabled on this OLT")
		{
		}

		public override Boolean GetValue(GetTelbezoOltInteropModeResponseBase parent)
		{
			return parent.Enabled;
		}

		/// <summary>
		/// Nothing is checked here; the flag is handed to the parent as is.
		/// </summary>
		public override void SetValue(GetTelbezoOltInteropModeResponseBase parent, Boolean value)
		{
			parent.Enabled = value;
		}
	}
}
