/*
 * Declares a predicate that tells whether a string value is valid.
 */
namespace Validators
{
    internal interface IValidator
    {
        bool IsValid(string value);
    }
}
