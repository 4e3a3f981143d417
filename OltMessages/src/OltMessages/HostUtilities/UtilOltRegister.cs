/*
 * Caches one OLT register address and value: Commit writes the pair through ProvOlt, and Refresh
 * reads the register at the current address and replaces both fields with the reply.
 */
using Ixnedex.Host.Messages;
using OltCommunicationLib;
using Utilities;
using AutoPacker;

namespace OltMessages.HostUtilities
{
	public class UtilOltRegister : UtilityBase
	{
		private uint register;
		private uint val;

		public uint Register { get { return register; } set { register = value; } }
		public uint Val { get { return val; } set { val = value; } }
		public void Commit() { ProvOlt.SetOltRegister(register, val); }
		public void Refresh() { var o = ProvOlt.GetOltRegister(register); this.register = o.register; this.val = o.val; }
	}
}
