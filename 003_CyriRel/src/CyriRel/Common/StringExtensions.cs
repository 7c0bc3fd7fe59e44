namespace CyriRel.Common
{
    public static class StringExtensions
    {
        public static double ToDouble(this string value)
        {
            return clsCommon.ToDouble(value);
        }
    }
}
