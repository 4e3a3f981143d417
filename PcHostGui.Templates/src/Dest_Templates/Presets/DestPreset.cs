/*
 * A named preset that holds one DestSet; ToString returns Name, so lists show presets by name.
 */
using Utilities;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.Dest_Templates.Presets
{
	public class DestPreset : ExtensibleObject
	{
		public string Name;
		public bool System;
		public DestSet DestSet = new DestSet();
		public DestPreset(){}
		public override string ToString() {return Name;}
	}
}
