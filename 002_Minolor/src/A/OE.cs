/*
 * Declares an empty internal class that has no fields or methods.
 */
namespace A
{
    internal class OE
    {
    }
}
