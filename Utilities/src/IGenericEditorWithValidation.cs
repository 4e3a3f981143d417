/*
 * Extends the typed editor contract with ValidateValue, which returns a bool result.
 */
namespace Utilities
{
    public interface IGenericEditorWithValidation<T> : IGenericEditor<T>
    {
        bool ValidateValue();
    }
}
