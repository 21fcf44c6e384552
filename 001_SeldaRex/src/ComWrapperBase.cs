/*
 * Declares an empty public class with no members or state.
 */
namespace SeldaRex
{
    public class ComWrapperBase
    {
    }
}
