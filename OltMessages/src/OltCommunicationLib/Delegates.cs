/*
 * Callback types that take a message or byte frame and return one of the same kind.
 */
namespace OltCommunicationLib
{
  public delegate OltMessages.Message MessageSender(OltMessages.Message m);

  public delegate byte[] TftpFrameSender(byte[] inputFrame);
}
