/*
 * Abstract base for this program's own exceptions, derived from System.ApplicationException; both
 * constructors pass the message, and the inner exception if given, straight to the base.
 */
namespace AutoPacker {
  /// <summary>AP固有の例外の規定クラス</summary>
  public abstract class AutoPackerException : System.ApplicationException {
    /// <summary>指定した文字列と指定した内部例外を使用して、AutoPackerException クラスの新しいインスタンスを初期化します。</summary>
    public AutoPackerException (string message, System.Exception innerException) : base (message, innerException) {
      // Empty body: all state is set by the base constructor.
      ;
    }
    /// <summary>指定した文字列を使用して、AutoPackerException クラスの新しいインスタンスを初期化します。</summary>
    public AutoPackerException (string message) : base (message) {
      ;
    }
  }
}
