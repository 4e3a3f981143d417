// Stand-in for the outside DevAge component library that ships with SourceGrid (not served by
// NuGet). Written from the project's callers: the arguments of an editor's value conversion.
using System;

namespace DevAge.ComponentModel
{
	public enum ConvertingStatus
	{
		/// <summary>Not converted yet: the default conversion still runs.</summary>
		Converting,
		/// <summary>Value holds the final value.</summary>
		Completed,
		/// <summary>The value cannot be converted.</summary>
		Error,
	}

	/// <summary>A value on its way to DestinationType.</summary>
	public class ConvertingObjectEventArgs : EventArgs
	{
		public ConvertingObjectEventArgs(object value, Type destinationType)
		{
			Value = value;
			DestinationType = destinationType;
			ConvertingStatus = ConvertingStatus.Converting;
		}

		public object Value { get; set; }
		public Type DestinationType { get; private set; }
		public ConvertingStatus ConvertingStatus { get; set; }
	}
}
