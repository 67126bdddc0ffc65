namespace Kapitaal.Helper
{
    /// <summary>
    /// Decimal VAT arithmetic: PercentageFrom is the VAT on a net amount, PercentageRemainFrom the
    /// net part of a gross amount.
    /// </summary>
    public static class MATH
    {
        public static decimal PercentageFrom(decimal net, int percent)
        {
            return net * percent / 100;
        }

        public static decimal PercentageRemainFrom(decimal gross, int percent)
        {
            return gross * 100 / (100 + percent);
        }
    }
}
