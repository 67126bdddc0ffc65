/*
 * Holds two enums. Category members have explicit, non-sequential values that are not in
 * declaration order.
 */
using Kapitaal.Models;
using Kapitaal.Services;
using System.ComponentModel;

namespace Kapitaal.Enums;

public class PaymentType
{
    public enum Category
    {
        Verkopenhoog = 5103,
        Verkopenlaag = 5102,
        Omzet = 5101,

        Algemenekosten = 4901,
        Crediteuren = 710,

        Privestortingen = 540,
        Priveopnames = 520,
        Bank = 420,
        Contant = 410,
        Debiteuren = 360,
    }

    /// <summary>
    /// Numbering starts at 1, so default(Payments) matches no named member.
    /// </summary>
    public enum Payments
    {
        Bank = 1,
        Cash = 2,
        Private = 3
    }
}
