/*
 * Declares five internal condition values for the LitJson namespace.
 */
namespace LitJson
{
    enum Condition
    {
        InArray,
        InObject,
        NotAProperty,
        Property,
        Value
    }
}
