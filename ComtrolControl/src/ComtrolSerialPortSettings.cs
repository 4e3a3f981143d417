namespace ComtrolControl {
 public partial class ComtrolSerialPort {
  /// <summary>
  /// Settings shared by all comtrol ports.
  /// </summary>
  public static class Settings {
   /// <summary>
   /// After a reopen, a second socket error within this many seconds ends the receive thread
   /// instead of reopening again.
   /// </summary>
   public static int SecondsToAttempComtrolPortOpening = 5;
  }
 }
}
