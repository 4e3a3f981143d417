/*
 * Event handler signature receiving the sender and SpinnerValueChangedEventArgs.
 */
namespace Utilities
{
    public delegate void SpinnerValueChangedEventHandler(object sender, SpinnerValueChangedEventArgs e);
}
