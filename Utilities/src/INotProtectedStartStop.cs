/// <summary>
/// Contract with a start call taking string arguments and a stop call.
/// </summary>
public interface INotProtectedStartStop
{
    void CliStart(string[] args);

    void CliStop();
}
