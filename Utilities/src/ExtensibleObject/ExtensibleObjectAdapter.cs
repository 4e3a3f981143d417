namespace Utilities.ExtensibleObject
{
    /// <summary>
    /// Makes a value that is not an ExtensibleObject (e.g. a message structure) one: the single
    /// member Value is compared, cloned and saved by the rules of ExtensibleObject.
    /// </summary>
    public class ExtensibleObjectAdapter<T> : ExtensibleObject
        where T : class, new()
    {
        public T Value { get; set; }

        public ExtensibleObjectAdapter()
            : this(new T())
        {
        }

        public ExtensibleObjectAdapter(T value)
        {
            Value = value;
        }
    }
}
