/*
 * Holds JWT claim strings in nested static classes.
 */
namespace Core.Common.Helpers
{
    public static class Constants
    {
        public static class Strings
        {
            /// <summary>
            /// These are const, so their values are copied into calling assemblies at compile time,
            /// and a change here needs those callers rebuilt to take effect.
            /// </summary>
            public static class JwtClaimIdentifiers
            {
                public const string Role = "role";
                public const string Id = "id";
                public const string Roles = "roles";
            }

            public static class JwtClaims
            {
                public const string ApiAccess = "api_access";
            }
        }
    }
}
