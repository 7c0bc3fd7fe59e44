/*
 * Lists cash flow sources; Stripe has value 0 and also carries a CacheName attribute with its
 * name.
 */
using Core.Common.Helpers;

namespace Core.Common.Enums
{

    public enum enCashFlowSource
    {
        [CacheName("Stripe")]
        Stripe = 0,
    }
}
