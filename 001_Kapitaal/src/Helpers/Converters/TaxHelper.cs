/*
 * Maps tax option ids to VAT percentages and TaxOptionType values and supplies the fixed option
 * lists for invoices, revenues and purchases. Ids 9 and 21 are taken as plain percentages; other
 * ids are read as TaxOptionType numbers. GetRevenuesEnum and GetPurchasesEnum pair each GBID code
 * with the options it covers. The TaxOptionType_* methods return flat lists for each side, and
 * display names come from each member's DisplayAttribute through reflection.
 */
using Kapitaal.Enums;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace Kapitaal.Helpers.Converters
{
    public static class TaxHelper
    {
        public static int TaxPercent_Val_from_id(int id)
        {
            int result = 0;
            // 9 and 21 are returned as they are before the enum cast, so they are read as
            // percentages even if an enum member has the same number.
            if (id == 21 || id == 9)
            {
                result = id;
            }
            else
            {
                var value = (TaxOptionType)id;
                // The 9% variants (plain, within and outside the EU, shifted) map to 9 and the 21%
                // variants to 21; any other id gives 0.
                if (value == TaxOptionType.Nine
                    || value == TaxOptionType.OutsideEU9
                    || value == TaxOptionType.WithinEU9
                    || value == TaxOptionType.Shifted_9)
                { return 9; }
                if (value == TaxOptionType.TweentyOne
                    || value == TaxOptionType.OutsideEU21
                    || value == TaxOptionType.WithinEU21
                    || value == TaxOptionType.Shifted_21)
                { return 21; }
            }
            return result;
        }
        public static TaxOptionType TaxOptionType_from_id(int id)
        {
            // Every path assigns the result again: 9 gives Nine, 21 gives TweentyOne, and anything
            // else is cast directly, so an id that matches no member becomes an unnamed enum
            // value.
            var result = TaxOptionType.TweentyOne;

            if (id == 21 || id == 9)
            {
                if (id == 9)
                    result = TaxOptionType.Nine;
                else if (id == 21)
                    result = TaxOptionType.TweentyOne;
            }

            else
            {
                result = (TaxOptionType)id;
            }
            return result;
        }

        public static List<(int GBID, string DisplayName)> TaxOptionAPP_invoice()
        {
            // Enum.GetValues returns members in ascending numeric order, so the list follows enum
            // values rather than the order written in the filter. Each entry pairs the numeric id
            // with its display name, or with the member name when there is no DisplayAttribute.
            return ((IEnumerable<TaxOptionType>)Enum.GetValues(typeof(TaxOptionType)))
                .Where(type => type == TaxOptionType.NoVat
                            || type == TaxOptionType.Nine
                            || type == TaxOptionType.TweentyOne
                            || type == TaxOptionType.Shifted
                            || type == TaxOptionType.Zero
                        )
                .Select(type => ((int)type, GetEnumDisplayName(type) ?? type.ToString()))
                .ToList();
        }

        /// <summary>
        /// Holds the same options as TaxOptionAPP_invoice except NoVat, as enum values in the order
        /// written.
        /// </summary>
        public static List<TaxOptionType> TaxOption_Invoice()
        {
            return new List<TaxOptionType>
            {
                TaxOptionType.Zero,
                TaxOptionType.Nine,
                TaxOptionType.TweentyOne,
                TaxOptionType.Shifted
            };
        }

        public static string? GetEnumDisplayName(TaxOptionType taxOption)
        {
            // Looks up the field named after the member. A value with no member finds no field,
            // and a member without DisplayAttribute gives null; TaxOptionAPP_invoice then falls
            // back to ToString.
            var type = taxOption.GetType();
            var memberInfo = type.GetField(taxOption.ToString());
            var displayAttribute = memberInfo?.GetCustomAttribute<DisplayAttribute>();
            return displayAttribute?.GetName();
        }


        /// <summary>
        /// Declared async but awaits nothing, so it returns a completed task with a new list on
        /// each call; each revenue code from 810 to 885 covers one option.
        /// </summary>
        public static async Task<List<TaxOptionModel>> GetRevenuesEnum()
        {
            return new List<TaxOptionModel>
            {
                new TaxOptionModel
                {
                    TaxOptions = new List<TaxOptionType>
                    {
                        TaxOptionType.TweentyOne
                    },
                    GBID=810
                },
                new TaxOptionModel
                {
                    TaxOptions = new List<TaxOptionType>
                    {
                        TaxOptionType.Nine
                    },
                    GBID=820
                },
               new TaxOptionModel
                {
                    TaxOptions = new List<TaxOptionType>
                    {
                        TaxOptionType.Zero
                    },
                    GBID=830
                },
                new TaxOptionModel
                {
                    TaxOptions = new List<TaxOptionType>
                    {
                        TaxOptionType.Shifted
                    },
                    GBID=840
                },
                new TaxOptionModel
                {
                    TaxOptions = new List<TaxOptionType>
                    {
                        TaxOptionType.Shifted_inside_EU
                    },
                    GBID=850
                },
                new TaxOptionModel
                {
                    TaxOptions = new List<TaxOptionType>
                    {
                        TaxOptionType.Shifted_outside_EU
                    },
                    GBID=860
                },
                new TaxOptionModel
                {
                    TaxOptions = new List<TaxOptionType>
                    {
                        TaxOptionType.Exempt
                    },
                    GBID=870
                },
                new TaxOptionModel
                {
                    TaxOptions = new List<TaxOptionType>
                    {
                        TaxOptionType.NoVat
                    },
                    GBID=880
                },
                new TaxOptionModel
                {
                    TaxOptions = new List<TaxOptionType>
                    {
                        TaxOptionType.PrivateUse
                    },
                    GBID=885
                },
            };
        }
        /// <summary>
        /// Purchase codes run from 910 to 960. Codes 930, 940 and 950 each group a 9% and a 21%
        /// variant (shifted, within the EU, outside the EU), so one code covers two options.
        /// </summary>
        public static async Task<List<TaxOptionModel>> GetPurchasesEnum()
        {
            return new List<TaxOptionModel>
            {
                new TaxOptionModel
                {
                    TaxOptions = new List<TaxOptionType>
                    {
                        TaxOptionType.TweentyOne
                    },
                    GBID=910
                },
                new TaxOptionModel
                {
                    TaxOptions = new List<TaxOptionType>
                    {
                        TaxOptionType.Nine
                    },
                    GBID=920
                },
                new TaxOptionModel
                {
                    TaxOptions = new List<TaxOptionType>
                    {
                        TaxOptionType.Shifted_21
,TaxOptionType.Shifted_9

                    },
                    GBID=930
                },
                 new TaxOptionModel
                {
                    TaxOptions = new List<TaxOptionType>
                    {
                        TaxOptionType.WithinEU9
,TaxOptionType.WithinEU21
                    },
                    GBID=940
                },
                  new TaxOptionModel
                {
                    TaxOptions = new List<TaxOptionType>
                    {
                        TaxOptionType.OutsideEU9
                        ,TaxOptionType.OutsideEU21

                    },
                    GBID=950
                },
                     new TaxOptionModel
                {
                    TaxOptions = new List<TaxOptionType>
                    {
                        TaxOptionType.NoVat
                    },
                    GBID=960
                },

            };
        }

        /// <summary>
        /// Holds the same nine options that GetRevenuesEnum spreads over its codes, but with Zero
        /// first instead of TweentyOne.
        /// </summary>
        public static List<TaxOptionType> TaxOptionType_Revenues()
        {
            return new List<TaxOptionType>
            {
                TaxOptionType.Zero,
                TaxOptionType.Nine,
                TaxOptionType.TweentyOne,
                TaxOptionType.Shifted,
                TaxOptionType.Shifted_inside_EU,
                TaxOptionType.Shifted_outside_EU,
                TaxOptionType.Exempt,
                TaxOptionType.NoVat,
                TaxOptionType.PrivateUse,


            };
        }

        /// <summary>
        /// Holds every option from GetPurchasesEnum plus Zero, which no purchase code covers.
        /// </summary>
        public static List<TaxOptionType> TaxOptionType_Purchases()
        {
            return new List<TaxOptionType>
            {
                TaxOptionType.Zero,
                TaxOptionType.Nine,
                TaxOptionType.TweentyOne,
                TaxOptionType.Shifted_9,
                TaxOptionType.Shifted_21,
                TaxOptionType.WithinEU9,
                TaxOptionType.WithinEU21,
                TaxOptionType.OutsideEU9,
                TaxOptionType.OutsideEU21,
                TaxOptionType.NoVat,


            };
        }




    }

    /// <summary>
    /// One GBID code with the tax options that fall under it; TaxOptions starts as an empty list.
    /// </summary>
    public class TaxOptionModel
    {
        public int GBID { get; set; }
        public List<TaxOptionType> TaxOptions { get; set; } = new();
    }

}
