/*
 * Lists package tiers 0 to 4, with DEFAULT at 0 as the default value.
 */
using Core.Common.Helpers;

namespace Core.Common.Enums
{
    public enum enPackageType
    {
        
        DEFAULT = 0,

        Free = 1,

        Startup = 2,

        Plus = 3,

        Enterprise = 4,

    }
}
