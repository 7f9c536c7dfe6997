/*
 * Contract for a component that shows or hides a validation error and holds its text.
 */
namespace Belsavio.Validation
{
    public interface BeanFieldErrorListener
    {
        void setErrorVisible(bool visible);

        bool isErrorVisible();

        void setErrorText(string text);

        string getErrorText();
    }
}
