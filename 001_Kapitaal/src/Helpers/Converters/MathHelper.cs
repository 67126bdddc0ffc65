namespace Kapitaal.Helpers.Converters
{
    /// <summary>
    /// Double VAT arithmetic: PercentageFrom is the VAT on a net amount, PercentageRemainFrom the
    /// VAT contained in a gross amount.
    /// </summary>
    public static class MathHelper
    {
        public static double PercentageFrom(double net, int percent)
        {
            return net * percent / 100;
        }

        public static double PercentageRemainFrom(double gross, int percent)
        {
            return gross * percent / (100 + percent);
        }
    }
}
