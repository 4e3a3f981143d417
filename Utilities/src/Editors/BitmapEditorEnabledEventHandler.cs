/*
 * Declares an event handler signature receiving the sender and BitmapEditorEnabledEventArgs.
 */
namespace Utilities.Editors
{
    public delegate void BitmapEditorEnabledEventHandler(object sender, BitmapEditorEnabledEventArgs e);
}
