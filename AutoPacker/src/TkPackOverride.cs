/*
 * Lets a type pack itself, given the sender, message type and mask.
 */
using System.IO;

namespace AutoPacker
{
	public interface TkPackOverride
	{
		void Pack(SendingUtil sender, BinaryWriter b, MessageTypes t, MessageTypes mask);
	}
}
