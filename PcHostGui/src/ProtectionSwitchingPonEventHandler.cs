/*
 * Declares the handler signature for protection switching PON events with sender and arguments.
 */
namespace PcHostGui
{
    public delegate void ProtectionSwitchingPonEventHandler(object sender, ProtectionSwitchingPonEventArgs e);
}
