/*
 * Tax options, each with an explicit number and a Display name; some names are literal labels such
 * as 0% and others are key-like strings such as TaxOptionType_Exempt.
 */
using System.ComponentModel.DataAnnotations;

namespace Kapitaal.Enums;

public enum TaxOptionType
{
	[Display(Name = "0%")]
    Zero = 0,

	[Display(Name = "9% laag")]
	Nine = 1,

    [Display(Name = "21% hoog")]
    TweentyOne = 2,
    
	[Display(Name = "Btw verlegd")]
	Shifted = 3,
    
	[Display(Name = "TaxOptionType_WithinEU9")]
	WithinEU9 = 4,
	
	[Display(Name = "TaxOptionType_WithinEU21")]
	WithinEU21 = 5,
	
	[Display(Name = "TaxOptionType_OutsideEU9")]
	OutsideEU9 = 6,

	[Display(Name = "TaxOptionType_OutsideEU21")]
	OutsideEU21 = 7,

	[Display(Name = "TaxOptionType_Exempt")]
	Exempt = 8,
	
	/// <summary>
	/// Value 9 is skipped, so Enum.IsDefined(typeof(TaxOptionType), 9) is false and a cast of 9
	/// matches no member.
	/// </summary>
	[Display(Name = "Geen BTW")]
	NoVat = 10,

	[Display(Name = "TaxOptionType_PrivateUse")]
	PrivateUse = 11,

	[Display(Name = "TaxOptionType_Shifted_inside")]
	Shifted_inside_EU = 12,
        
	[Display(Name = "TaxOptionType_Shifted_outside")]
	Shifted_outside_EU = 13,
        
	[Display(Name = "TaxOptionType_Shifted_9")]
	Shifted_9 = 14,
        
	[Display(Name = "TaxOptionType_Shifted_21")]
	Shifted_21 = 15
}
