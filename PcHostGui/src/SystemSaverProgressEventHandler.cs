/*
 * Declares the handler signature that receives system saver progress event arguments.
 */
namespace PcHostGui
{
    public delegate void SystemSaverProgressEventHandler(object sender, SystemSaverProgressEventArgs e);

}
