/*
 * Two generic getter signatures: one takes no argument, the other maps one argument to a result.
 */
namespace Utilities
{
    #region ValueGetter
    public delegate T ValueGetter<T>();
    #endregion

    #region ValueGetter1
    public delegate TReturn ValueGetter<TArg, TReturn>(TArg obj);

    #endregion
}
