namespace Ixnedex.Host.Messages.Version1
{
}
