/*
 * Declares an event handler signature receiving the sender and BitmapEditorNameEventArgs.
 */
namespace Utilities.Editors
{
    public delegate void BitmapEditorNameEventHandler(object sender, BitmapEditorNameEventArgs e);

}
