/*
 * Lists task types; WebJob, with value 1, is the only member, so 0 has no name.
 */
namespace Core.Common.Enums
{
    public enum enTaskType
    { WebJob = 1 }
}
