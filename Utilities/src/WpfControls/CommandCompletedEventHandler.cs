/*
 * Event handler signature receiving the sender and CommandCompletedEventArgs.
 */
namespace Utilities.WpfControls
{
    public delegate void CommandCompletedEventHandler(object sender, CommandCompletedEventArgs e);
    
}
