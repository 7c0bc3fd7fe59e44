/*
 * Lists star ratings from 1 to 7, where each value equals its star count, and tags each with
 * English and Arabic labels. No member has 0, so an unset value maps to no rating.
 */
using Core.Common.Helpers;

namespace Core.Common.Enums
{
    public enum enPersonClassification
    {
        [CustomConstAttributes(("One Star"), ("نجمة واحدة"))]
        OneStar = 1,
        [CustomConstAttributes(("Two Stars"), ("نجمتين"))]
        TwoStars = 2,
        [CustomConstAttributes(("Three Stars"), ("ثلاث نجوم"))]
        ThreeStars = 3,
        [CustomConstAttributes(("Four Stars"), ("أربع نجوم"))]
        FourStars = 4,
        [CustomConstAttributes(("FiveStars"), ("خمس نجوم"))]
        FiveStars = 5,
        [CustomConstAttributes(("Six Stars"), ("ست نجوم"))]
        SixStars = 6,
        [CustomConstAttributes(("Seven Stars"), ("سبع نجوم"))]
        SevenStars = 7
    }

}
