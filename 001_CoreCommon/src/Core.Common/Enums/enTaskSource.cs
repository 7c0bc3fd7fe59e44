/*
 * Lists task sources; USER, with value 1, is the only member, so 0 has no name.
 */
namespace Core.Common.Enums
{
    public enum enTaskSource
    { USER = 1 }
}
