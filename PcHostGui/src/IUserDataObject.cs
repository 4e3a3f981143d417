/*
 * Declares a contract for objects that convert themselves to and from byte arrays.
 */
namespace PcHostGui

{
    public interface IUserDataObject
    {
        byte[] Serialize();
        void Deserialize(byte[] bytes);
    }
}
