/*
 * Builds a new in-memory list of 209 country records on every call and returns it. Each record has
 * a numeric Id, an English display name, a two-letter and a three-letter code, and an active flag.
 * GetCountries is the only entry point: it starts from an empty list, appends each record in a
 * fixed order and returns the list, with no caching and no shared state between calls. Ids are the
 * only field that is unique across entries. Callers that search by code or name must expect more
 * than one match for some values.
 */
using Kapitaal.Models;

namespace Kapitaal;

/// <summary>
/// Provides helper methods related to countries.
/// </summary>
public static class CountryHelper
{
    /// <summary>
    /// Returns a list of country data, including ID, name, Alpha2/Alpha3 codes, and activation status.
    /// </summary>
    /// <returns>A list of <see cref="CountryListModel"/> representing countries.</returns>
    public static List<CountryListModel> GetCountries()
    {
        // The collection expression creates a new empty List each time the method runs. Records
        // are also built fresh on every call, so a caller that sorts, filters or edits the result
        // does not affect what the next call returns. The order of the Add calls below is the
        // order of the returned list.
        List<CountryListModel> countries = [];
        // The first block holds Ids 1 to 29 in rising order at list indexes 0 to 28, so within
        // this block index equals Id minus one. Here the two-letter code is the first two letters
        // of the three-letter code, but that does not hold for every record.
        countries.Add(new CountryListModel { Id = 1, Alpha3Code = "DEU", Name = "Germany", Alpha2Code = "DE", IsActive = true });
        countries.Add(new CountryListModel { Id = 2, Alpha3Code = "NLD", Name = "Netherlands", Alpha2Code = "NL", IsActive = true });
        countries.Add(new CountryListModel { Id = 3, Alpha3Code = "DNK", Name = "Denmark", Alpha2Code = "DK", IsActive = true });
        // Cutting the three-letter code down to two letters does not give the two-letter code. AUT
        // cut to two letters is "AU", which the list stores as the two-letter code of Australia
        // (Id 44), not Austria. Read the stored Alpha2Code field instead of deriving it.
        countries.Add(new CountryListModel { Id = 4, Alpha3Code = "AUT", Name = "Austria", Alpha2Code = "AT", IsActive = true });
        countries.Add(new CountryListModel { Id = 5, Alpha3Code = "LUX", Name = "Luxembourg", Alpha2Code = "LU", IsActive = true });
        countries.Add(new CountryListModel { Id = 6, Alpha3Code = "BEL", Name = "Belgium", Alpha2Code = "BE", IsActive = true });
        countries.Add(new CountryListModel { Id = 7, Alpha3Code = "BGR", Name = "Bulgaria", Alpha2Code = "BG", IsActive = true });
        countries.Add(new CountryListModel { Id = 8, Alpha3Code = "HRV", Name = "Croatia", Alpha2Code = "HR", IsActive = true });
        // Names are stored exactly as written, so an exact match on "Cyprus" finds nothing. This
        // record is named "Republic of Cyprus", and only a contains-style or code-based search
        // reaches it.
        countries.Add(new CountryListModel { Id = 9, Alpha3Code = "CYP", Name = "Republic of Cyprus", Alpha2Code = "CY", IsActive = true });
        // String equality in .NET is ordinal and case-sensitive by default. Looking up "cze" or
        // "Czech republic" with == or Equals misses this record unless the caller passes a
        // case-insensitive comparer.
        countries.Add(new CountryListModel { Id = 10, Alpha3Code = "CZE", Name = "Czech Republic", Alpha2Code = "CZ", IsActive = true });
        countries.Add(new CountryListModel { Id = 11, Alpha3Code = "EST", Name = "Estonia", Alpha2Code = "EE", IsActive = true });
        countries.Add(new CountryListModel { Id = 12, Alpha3Code = "FIN", Name = "Finland", Alpha2Code = "FI", IsActive = true });
        countries.Add(new CountryListModel { Id = 13, Alpha3Code = "FRA", Name = "France", Alpha2Code = "FR", IsActive = true });
        countries.Add(new CountryListModel { Id = 14, Alpha3Code = "SYR", Name = "Syria", Alpha2Code = "SY", IsActive = true });
        countries.Add(new CountryListModel { Id = 15, Alpha3Code = "CHN", Name = "China", Alpha2Code = "CN", IsActive = true });
        countries.Add(new CountryListModel { Id = 16, Alpha3Code = "GRC", Name = "Greece", Alpha2Code = "GR", IsActive = true });
        countries.Add(new CountryListModel { Id = 17, Alpha3Code = "HUN", Name = "Hungary", Alpha2Code = "HU", IsActive = true });
        countries.Add(new CountryListModel { Id = 18, Alpha3Code = "IRL", Name = "Ireland", Alpha2Code = "IE", IsActive = true });
        countries.Add(new CountryListModel { Id = 19, Alpha3Code = "ITA", Name = "Italy", Alpha2Code = "IT", IsActive = true });
        countries.Add(new CountryListModel { Id = 20, Alpha3Code = "LVA", Name = "Latvia", Alpha2Code = "LV", IsActive = true });
        countries.Add(new CountryListModel { Id = 21, Alpha3Code = "LTU", Name = "Lithuania", Alpha2Code = "LT", IsActive = true });
        countries.Add(new CountryListModel { Id = 22, Alpha3Code = "POL", Name = "Poland", Alpha2Code = "PL", IsActive = true });
        countries.Add(new CountryListModel { Id = 23, Alpha3Code = "PRT", Name = "Portugal", Alpha2Code = "PT", IsActive = true });
        countries.Add(new CountryListModel { Id = 24, Alpha3Code = "ROU", Name = "Romania", Alpha2Code = "RO", IsActive = true });
        countries.Add(new CountryListModel { Id = 25, Alpha3Code = "SVK", Name = "Slovakia", Alpha2Code = "SK", IsActive = true });
        countries.Add(new CountryListModel { Id = 26, Alpha3Code = "SVN", Name = "Slovenia", Alpha2Code = "SI", IsActive = true });
        countries.Add(new CountryListModel { Id = 27, Alpha3Code = "ESP", Name = "Spain", Alpha2Code = "ES", IsActive = true });
        countries.Add(new CountryListModel { Id = 28, Alpha3Code = "SWE", Name = "Sweden", Alpha2Code = "SE", IsActive = true });
        // Id 29 sits at index 28 and ends the first run. After this point index and Id no longer
        // follow one formula across the whole list.
        countries.Add(new CountryListModel { Id = 29, Alpha3Code = "GBR", Name = "United Kingdom", Alpha2Code = "GB", IsActive = true });
        // Ids 72 and 185 are added here, between Id 29 and Id 30, so index 29 holds Id 72 and
        // index 30 holds Id 185. Switzerland appears again with Id 184 and the same CH and CHE
        // codes. A first-match search such as FirstOrDefault on Alpha2Code "CH" returns this entry
        // (Id 72), because it comes earlier in the list.
        countries.Add(new CountryListModel { Id = 72, Alpha3Code = "CHE", Name = "Switzerland", Alpha2Code = "CH", IsActive = true });
        // Malta's Id 185 fills the gap between Id 184 and Id 186 further down. It is the only
        // record with the codes MT and MLT.
        countries.Add(new CountryListModel { Id = 185, Alpha3Code = "MLT", Name = "Malta", Alpha2Code = "MT", IsActive = true });
        // Ids 30 to 71 follow at indexes 31 to 72, so in this stretch index equals Id plus one.
        // For example, Id 30 is at index 31 and Id 44 is at index 45.
        countries.Add(new CountryListModel { Id = 30, Alpha3Code = "ISL", Name = "Iceland", Alpha2Code = "IS", IsActive = true });
        // Liechtenstein appears again with Id 124 and the same LI and LIE codes. A first-match
        // search on either code returns this entry (Id 31). A search that collects every match
        // returns two records.
        countries.Add(new CountryListModel { Id = 31, Alpha3Code = "LIE", Name = "Liechtenstein", Alpha2Code = "LI", IsActive = true });
        countries.Add(new CountryListModel { Id = 32, Alpha3Code = "NOR", Name = "Norway", Alpha2Code = "NO", IsActive = true });
        // From here on, each line adds one to the Id, except where an Id has already been used
        // above. Id 72 is skipped later in the list for that reason.
        countries.Add(new CountryListModel { Id = 33, Alpha3Code = "AFG", Name = "Afghanistan", Alpha2Code = "AF", IsActive = true });
        countries.Add(new CountryListModel { Id = 34, Alpha3Code = "ALB", Name = "Albania", Alpha2Code = "AL", IsActive = true });
        countries.Add(new CountryListModel { Id = 35, Alpha3Code = "DZA", Name = "Algeria", Alpha2Code = "DZ", IsActive = true });
        countries.Add(new CountryListModel { Id = 36, Alpha3Code = "ASM", Name = "American Samoa", Alpha2Code = "AS", IsActive = true });
        countries.Add(new CountryListModel { Id = 37, Alpha3Code = "AND", Name = "Andorra", Alpha2Code = "AD", IsActive = true });
        countries.Add(new CountryListModel { Id = 38, Alpha3Code = "AGO", Name = "Angola", Alpha2Code = "AO", IsActive = true });
        // Every record in the list sets IsActive to true, so filtering on IsActive returns all 209
        // records and filtering on its negation returns none.
        countries.Add(new CountryListModel { Id = 39, Alpha3Code = "AIA", Name = "Anguilla", Alpha2Code = "AI", IsActive = true });
        countries.Add(new CountryListModel { Id = 40, Alpha3Code = "ATG", Name = "Antigua and Barbuda", Alpha2Code = "AG", IsActive = true });
        countries.Add(new CountryListModel { Id = 41, Alpha3Code = "ARG", Name = "Argentina", Alpha2Code = "AR", IsActive = true });
        countries.Add(new CountryListModel { Id = 42, Alpha3Code = "ARM", Name = "Armenia", Alpha2Code = "AM", IsActive = true });
        countries.Add(new CountryListModel { Id = 43, Alpha3Code = "ABW", Name = "Aruba", Alpha2Code = "AW", IsActive = true });
        // The two-letter code "AU" belongs to this record (Id 44). That is why cutting Austria's
        // "AUT" down to two letters lands here and not on Austria.
        countries.Add(new CountryListModel { Id = 44, Alpha3Code = "AUS", Name = "Australia", Alpha2Code = "AU", IsActive = true });
        countries.Add(new CountryListModel { Id = 45, Alpha3Code = "AZE", Name = "Azerbaijan", Alpha2Code = "AZ", IsActive = true });
        countries.Add(new CountryListModel { Id = 46, Alpha3Code = "BHS", Name = "Bahamas", Alpha2Code = "BS", IsActive = true });
        countries.Add(new CountryListModel { Id = 47, Alpha3Code = "BHR", Name = "Bahrain", Alpha2Code = "BH", IsActive = true });
        countries.Add(new CountryListModel { Id = 48, Alpha3Code = "BGD", Name = "Bangladesh", Alpha2Code = "BD", IsActive = true });
        countries.Add(new CountryListModel { Id = 49, Alpha3Code = "BRB", Name = "Barbados", Alpha2Code = "BB", IsActive = true });
        countries.Add(new CountryListModel { Id = 50, Alpha3Code = "BLR", Name = "Belarus", Alpha2Code = "BY", IsActive = true });
        countries.Add(new CountryListModel { Id = 51, Alpha3Code = "BLZ", Name = "Belize", Alpha2Code = "BZ", IsActive = true });
        countries.Add(new CountryListModel { Id = 52, Alpha3Code = "BEN", Name = "Benin", Alpha2Code = "BJ", IsActive = true });
        countries.Add(new CountryListModel { Id = 53, Alpha3Code = "BMU", Name = "Bermuda", Alpha2Code = "BM", IsActive = true });
        countries.Add(new CountryListModel { Id = 54, Alpha3Code = "BTN", Name = "Bhutan", Alpha2Code = "BT", IsActive = true });
        countries.Add(new CountryListModel { Id = 55, Alpha3Code = "BOL", Name = "Bolivia", Alpha2Code = "BO", IsActive = true });
        // Names can contain spaces and "and". Any code that splits or tokenises Name has to handle
        // entries such as this one and Antigua and Barbuda (Id 40).
        countries.Add(new CountryListModel { Id = 56, Alpha3Code = "BIH", Name = "Bosnia and Herzegovina", Alpha2Code = "BA", IsActive = true });
        countries.Add(new CountryListModel { Id = 57, Alpha3Code = "BWA", Name = "Botswana", Alpha2Code = "BW", IsActive = true });
        countries.Add(new CountryListModel { Id = 58, Alpha3Code = "BVT", Name = "Bouvet Island", Alpha2Code = "BV", IsActive = true });
        countries.Add(new CountryListModel { Id = 59, Alpha3Code = "BRA", Name = "Brazil", Alpha2Code = "BR", IsActive = true });
        countries.Add(new CountryListModel { Id = 60, Alpha3Code = "BRN", Name = "Brunei Darussalam", Alpha2Code = "BN", IsActive = true });
        countries.Add(new CountryListModel { Id = 61, Alpha3Code = "BFA", Name = "Burkina Faso", Alpha2Code = "BF", IsActive = true });
        countries.Add(new CountryListModel { Id = 62, Alpha3Code = "BDI", Name = "Burundi", Alpha2Code = "BI", IsActive = true });
        countries.Add(new CountryListModel { Id = 63, Alpha3Code = "KHM", Name = "Cambodia", Alpha2Code = "KH", IsActive = true });
        countries.Add(new CountryListModel { Id = 64, Alpha3Code = "CMR", Name = "Cameroon", Alpha2Code = "CM", IsActive = true });
        countries.Add(new CountryListModel { Id = 65, Alpha3Code = "CAN", Name = "Canada", Alpha2Code = "CA", IsActive = true });
        countries.Add(new CountryListModel { Id = 66, Alpha3Code = "CPV", Name = "Cape Verde", Alpha2Code = "CV", IsActive = true });
        // This two-letter code is KY, which does not start with the three-letter code's first
        // letter. Cutting "CYM" to "CY" would instead match Republic of Cyprus (Id 9).
        countries.Add(new CountryListModel { Id = 67, Alpha3Code = "CYM", Name = "Cayman Islands", Alpha2Code = "KY", IsActive = true });
        countries.Add(new CountryListModel { Id = 68, Alpha3Code = "CAF", Name = "Central African Republic", Alpha2Code = "CF", IsActive = true });
        // Both code fields hold the same two-letter string "EA", so Alpha3Code is not always three
        // characters long. A length check of three would reject this record. Melilla (Id 135)
        // carries the same "EA" pair, so a search on "EA" matches two records.
        countries.Add(new CountryListModel { Id = 69, Alpha3Code = "EA", Name = "Ceuta", Alpha2Code = "EA", IsActive = true });
        countries.Add(new CountryListModel { Id = 70, Alpha3Code = "TCD", Name = "Chad", Alpha2Code = "TD", IsActive = true });
        // Id 71 sits at index 72 and is the last entry where index equals Id plus one. The next
        // line skips Id 72, which was already added near the top.
        countries.Add(new CountryListModel { Id = 71, Alpha3Code = "CHL", Name = "Chile", Alpha2Code = "CL", IsActive = true });
        // From Id 73 to Id 184, index equals Id. For example, Id 73 is at index 73 and Id 100 is
        // at index 100. This holds because Id 72 sits earlier in the list and Id 185 has not yet
        // been reached.
        countries.Add(new CountryListModel { Id = 73, Alpha3Code = "CXR", Name = "Christmas Island", Alpha2Code = "CX", IsActive = true });
        countries.Add(new CountryListModel { Id = 74, Alpha3Code = "COL", Name = "Colombia", Alpha2Code = "CO", IsActive = true });
        // The codes KM and COM share only their middle letter. COM is also close to COG (Id 76)
        // and COD (Id 79), so a prefix or fuzzy match on three-letter codes can return the wrong
        // record.
        countries.Add(new CountryListModel { Id = 75, Alpha3Code = "COM", Name = "Comoros", Alpha2Code = "KM", IsActive = true });
        countries.Add(new CountryListModel { Id = 76, Alpha3Code = "COG", Name = "Congo", Alpha2Code = "CG", IsActive = true });
        countries.Add(new CountryListModel { Id = 77, Alpha3Code = "CRI", Name = "Costa Rica", Alpha2Code = "CR", IsActive = true });
        countries.Add(new CountryListModel { Id = 78, Alpha3Code = "CUB", Name = "Cuba", Alpha2Code = "CU", IsActive = true });
        // This record and Congo (Id 76) both contain "Congo" in their names. A contains-style name
        // search for "Congo" matches both. Only COD/CD and COG/CG tell them apart.
        countries.Add(new CountryListModel { Id = 79, Alpha3Code = "COD", Name = "Democratic Republic of Congo", Alpha2Code = "CD", IsActive = true });
        countries.Add(new CountryListModel { Id = 80, Alpha3Code = "DJI", Name = "Djibouti", Alpha2Code = "DJ", IsActive = true });
        countries.Add(new CountryListModel { Id = 81, Alpha3Code = "ECU", Name = "Ecuador", Alpha2Code = "EC", IsActive = true });
        countries.Add(new CountryListModel { Id = 82, Alpha3Code = "EGY", Name = "Egypt", Alpha2Code = "EG", IsActive = true });
        countries.Add(new CountryListModel { Id = 83, Alpha3Code = "SLV", Name = "El Salvador", Alpha2Code = "SV", IsActive = true });
        countries.Add(new CountryListModel { Id = 84, Alpha3Code = "ERI", Name = "Eritrea", Alpha2Code = "ER", IsActive = true });
        countries.Add(new CountryListModel { Id = 85, Alpha3Code = "ETH", Name = "Ethiopia", Alpha2Code = "ET", IsActive = true });
        countries.Add(new CountryListModel { Id = 86, Alpha3Code = "FLK", Name = "Falkland Islands", Alpha2Code = "FK", IsActive = true });
        countries.Add(new CountryListModel { Id = 87, Alpha3Code = "FRO", Name = "Faroe Islands", Alpha2Code = "FO", IsActive = true });
        countries.Add(new CountryListModel { Id = 88, Alpha3Code = "FJI", Name = "Fiji", Alpha2Code = "FJ", IsActive = true });
        countries.Add(new CountryListModel { Id = 89, Alpha3Code = "GAB", Name = "Gabon", Alpha2Code = "GA", IsActive = true });
        countries.Add(new CountryListModel { Id = 90, Alpha3Code = "GMB", Name = "Gambia", Alpha2Code = "GM", IsActive = true });
        countries.Add(new CountryListModel { Id = 91, Alpha3Code = "GEO", Name = "Georgia", Alpha2Code = "GE", IsActive = true });
        countries.Add(new CountryListModel { Id = 92, Alpha3Code = "GHA", Name = "Ghana", Alpha2Code = "GH", IsActive = true });
        countries.Add(new CountryListModel { Id = 93, Alpha3Code = "GIB", Name = "Gibraltar", Alpha2Code = "GI", IsActive = true });
        countries.Add(new CountryListModel { Id = 94, Alpha3Code = "GRL", Name = "Greenland", Alpha2Code = "GL", IsActive = true });
        countries.Add(new CountryListModel { Id = 95, Alpha3Code = "GRD", Name = "Grenada", Alpha2Code = "GD", IsActive = true });
        countries.Add(new CountryListModel { Id = 96, Alpha3Code = "GUM", Name = "Guam", Alpha2Code = "GU", IsActive = true });
        countries.Add(new CountryListModel { Id = 97, Alpha3Code = "GTM", Name = "Guatemala", Alpha2Code = "GT", IsActive = true });
        countries.Add(new CountryListModel { Id = 98, Alpha3Code = "GIN", Name = "Guinea", Alpha2Code = "GN", IsActive = true });
        countries.Add(new CountryListModel { Id = 99, Alpha3Code = "GUY", Name = "Guyana", Alpha2Code = "GY", IsActive = true });
        countries.Add(new CountryListModel { Id = 100, Alpha3Code = "HTI", Name = "Haiti", Alpha2Code = "HT", IsActive = true });
        countries.Add(new CountryListModel { Id = 101, Alpha3Code = "HND", Name = "Honduras", Alpha2Code = "HN", IsActive = true });
        // Hong Kong has its own HKG/HK codes, separate from China (Id 15, CHN/CN), so a search on
        // China's codes never returns this record.
        countries.Add(new CountryListModel { Id = 102, Alpha3Code = "HKG", Name = "Hong Kong", Alpha2Code = "HK", IsActive = true });
        countries.Add(new CountryListModel { Id = 103, Alpha3Code = "IND", Name = "India", Alpha2Code = "IN", IsActive = true });
        countries.Add(new CountryListModel { Id = 104, Alpha3Code = "IDN", Name = "Indonesia", Alpha2Code = "ID", IsActive = true });
        countries.Add(new CountryListModel { Id = 105, Alpha3Code = "IRN", Name = "Iran", Alpha2Code = "IR", IsActive = true });
        countries.Add(new CountryListModel { Id = 106, Alpha3Code = "IRQ", Name = "Iraq", Alpha2Code = "IQ", IsActive = true });
        countries.Add(new CountryListModel { Id = 107, Alpha3Code = "ISR", Name = "Israel", Alpha2Code = "IL", IsActive = true });
        countries.Add(new CountryListModel { Id = 108, Alpha3Code = "JAM", Name = "Jamaica", Alpha2Code = "JM", IsActive = true });
        countries.Add(new CountryListModel { Id = 109, Alpha3Code = "JPN", Name = "Japan", Alpha2Code = "JP", IsActive = true });
        countries.Add(new CountryListModel { Id = 110, Alpha3Code = "JOR", Name = "Jordan", Alpha2Code = "JO", IsActive = true });
        countries.Add(new CountryListModel { Id = 111, Alpha3Code = "KAZ", Name = "Kazakhstan", Alpha2Code = "KZ", IsActive = true });
        countries.Add(new CountryListModel { Id = 112, Alpha3Code = "KEN", Name = "Kenya", Alpha2Code = "KE", IsActive = true });
        countries.Add(new CountryListModel { Id = 113, Alpha3Code = "KIR", Name = "Kiribati", Alpha2Code = "KI", IsActive = true });
        // The codes for the two Koreas differ in their first letters: PRK pairs with KP and KOR
        // pairs with KR. A search on "K" prefixes of three-letter codes finds only Id 115.
        countries.Add(new CountryListModel { Id = 114, Alpha3Code = "PRK", Name = "North Korea", Alpha2Code = "KP", IsActive = true });
        countries.Add(new CountryListModel { Id = 115, Alpha3Code = "KOR", Name = "South Korea", Alpha2Code = "KR", IsActive = true });
        // Kosovo is stored with XKX and XK, which start with X. Code that checks codes against a
        // fixed set of allowed letters must allow these values.
        countries.Add(new CountryListModel { Id = 116, Alpha3Code = "XKX", Name = "Kosovo", Alpha2Code = "XK", IsActive = true });
        countries.Add(new CountryListModel { Id = 117, Alpha3Code = "KWT", Name = "Kuwait", Alpha2Code = "KW", IsActive = true });
        countries.Add(new CountryListModel { Id = 118, Alpha3Code = "KGZ", Name = "Kyrgyzstan", Alpha2Code = "KG", IsActive = true });
        countries.Add(new CountryListModel { Id = 119, Alpha3Code = "LAO", Name = "Laos", Alpha2Code = "LA", IsActive = true });
        countries.Add(new CountryListModel { Id = 120, Alpha3Code = "LBN", Name = "Lebanon", Alpha2Code = "LB", IsActive = true });
        countries.Add(new CountryListModel { Id = 121, Alpha3Code = "LSO", Name = "Lesotho", Alpha2Code = "LS", IsActive = true });
        countries.Add(new CountryListModel { Id = 122, Alpha3Code = "LBR", Name = "Liberia", Alpha2Code = "LR", IsActive = true });
        countries.Add(new CountryListModel { Id = 123, Alpha3Code = "LBY", Name = "Libya", Alpha2Code = "LY", IsActive = true });
        // This record repeats Liechtenstein from Id 31 with the same name and both codes. The
        // name-and-code triple is therefore not a unique key for this list.
        countries.Add(new CountryListModel { Id = 124, Alpha3Code = "LIE", Name = "Liechtenstein", Alpha2Code = "LI", IsActive = true });
        // Macau's codes are MAC and MO, so cutting "MAC" to "MA" would instead match Morocco (Id
        // 142) on the next-but-one line after this.
        countries.Add(new CountryListModel { Id = 125, Alpha3Code = "MAC", Name = "Macau", Alpha2Code = "MO", IsActive = true });
        countries.Add(new CountryListModel { Id = 126, Alpha3Code = "MKD", Name = "Republic of North Macedonia", Alpha2Code = "MK", IsActive = true });
        countries.Add(new CountryListModel { Id = 127, Alpha3Code = "MDG", Name = "Madagascar", Alpha2Code = "MG", IsActive = true });
        countries.Add(new CountryListModel { Id = 128, Alpha3Code = "MWI", Name = "Malawi", Alpha2Code = "MW", IsActive = true });
        countries.Add(new CountryListModel { Id = 129, Alpha3Code = "MYS", Name = "Malaysia", Alpha2Code = "MY", IsActive = true });
        countries.Add(new CountryListModel { Id = 130, Alpha3Code = "MDV", Name = "Maldives", Alpha2Code = "MV", IsActive = true });
        countries.Add(new CountryListModel { Id = 131, Alpha3Code = "MLI", Name = "Mali", Alpha2Code = "ML", IsActive = true });
        countries.Add(new CountryListModel { Id = 132, Alpha3Code = "MHL", Name = "Marshall Islands (The Republic of)", Alpha2Code = "MH", IsActive = true });
        countries.Add(new CountryListModel { Id = 133, Alpha3Code = "MRT", Name = "Mauritania", Alpha2Code = "MR", IsActive = true });
        countries.Add(new CountryListModel { Id = 134, Alpha3Code = "MUS", Name = "Mauritius", Alpha2Code = "MU", IsActive = true });
        // This record shares the "EA" value in both code fields with Ceuta (Id 69). A dictionary
        // keyed on either code throws an ArgumentException on the second Add, unless duplicates
        // are handled first.
        countries.Add(new CountryListModel { Id = 135, Alpha3Code = "EA", Name = "Melilla", Alpha2Code = "EA", IsActive = true });
        countries.Add(new CountryListModel { Id = 136, Alpha3Code = "MEX", Name = "Mexico", Alpha2Code = "MX", IsActive = true });
        countries.Add(new CountryListModel { Id = 137, Alpha3Code = "FSM", Name = "Micronesia", Alpha2Code = "FM", IsActive = true });
        countries.Add(new CountryListModel { Id = 138, Alpha3Code = "MDA", Name = "Moldova (The Republic of)", Alpha2Code = "MD", IsActive = true });
        countries.Add(new CountryListModel { Id = 139, Alpha3Code = "MNG", Name = "Mongolia", Alpha2Code = "MN", IsActive = true });
        countries.Add(new CountryListModel { Id = 140, Alpha3Code = "MNE", Name = "Montenegro", Alpha2Code = "ME", IsActive = true });
        countries.Add(new CountryListModel { Id = 141, Alpha3Code = "MSR", Name = "Montserrat", Alpha2Code = "MS", IsActive = true });
        countries.Add(new CountryListModel { Id = 142, Alpha3Code = "MAR", Name = "Morocco", Alpha2Code = "MA", IsActive = true });
        countries.Add(new CountryListModel { Id = 143, Alpha3Code = "MOZ", Name = "Mozambique", Alpha2Code = "MZ", IsActive = true });
        countries.Add(new CountryListModel { Id = 144, Alpha3Code = "MMR", Name = "Myanmar", Alpha2Code = "MM", IsActive = true });
        countries.Add(new CountryListModel { Id = 145, Alpha3Code = "NAM", Name = "Namibia", Alpha2Code = "NA", IsActive = true });
        countries.Add(new CountryListModel { Id = 146, Alpha3Code = "NRU", Name = "Nauru", Alpha2Code = "NR", IsActive = true });
        countries.Add(new CountryListModel { Id = 147, Alpha3Code = "NPL", Name = "Nepal", Alpha2Code = "NP", IsActive = true });
        // Netherlands Antilles uses ANT and AN. These codes appear nowhere else in the list, so a
        // search on them returns only this record.
        countries.Add(new CountryListModel { Id = 148, Alpha3Code = "ANT", Name = "Netherlands Antilles", Alpha2Code = "AN", IsActive = true });
        countries.Add(new CountryListModel { Id = 149, Alpha3Code = "NCL", Name = "New Caledonia", Alpha2Code = "NC", IsActive = true });
        countries.Add(new CountryListModel { Id = 150, Alpha3Code = "NZL", Name = "New Zealand", Alpha2Code = "NZ", IsActive = true });
        countries.Add(new CountryListModel { Id = 151, Alpha3Code = "NIC", Name = "Nicaragua", Alpha2Code = "NI", IsActive = true });
        countries.Add(new CountryListModel { Id = 152, Alpha3Code = "NER", Name = "Niger", Alpha2Code = "NE", IsActive = true });
        countries.Add(new CountryListModel { Id = 153, Alpha3Code = "NGA", Name = "Nigeria", Alpha2Code = "NG", IsActive = true });
        countries.Add(new CountryListModel { Id = 154, Alpha3Code = "NIU", Name = "Niue", Alpha2Code = "NU", IsActive = true });
        // Palestine (Id 155) comes before Oman (Id 156). Ids follow line order, not the
        // alphabetical order of the names, so callers that need names sorted must sort by Name
        // themselves.
        countries.Add(new CountryListModel { Id = 155, Alpha3Code = "PSE", Name = "Palestine", Alpha2Code = "PS", IsActive = true });
        countries.Add(new CountryListModel { Id = 156, Alpha3Code = "OMN", Name = "Oman", Alpha2Code = "OM", IsActive = true });
        countries.Add(new CountryListModel { Id = 157, Alpha3Code = "PAK", Name = "Pakistan", Alpha2Code = "PK", IsActive = true });
        countries.Add(new CountryListModel { Id = 158, Alpha3Code = "PLW", Name = "Palau", Alpha2Code = "PW", IsActive = true });
        countries.Add(new CountryListModel { Id = 159, Alpha3Code = "PAN", Name = "Panama", Alpha2Code = "PA", IsActive = true });
        countries.Add(new CountryListModel { Id = 160, Alpha3Code = "PNG", Name = "Papua New Guinea", Alpha2Code = "PG", IsActive = true });
        countries.Add(new CountryListModel { Id = 161, Alpha3Code = "PRY", Name = "Paraguay", Alpha2Code = "PY", IsActive = true });
        countries.Add(new CountryListModel { Id = 162, Alpha3Code = "PER", Name = "Peru", Alpha2Code = "PE", IsActive = true });
        countries.Add(new CountryListModel { Id = 163, Alpha3Code = "PHL", Name = "Philippines", Alpha2Code = "PH", IsActive = true });
        countries.Add(new CountryListModel { Id = 164, Alpha3Code = "PCN", Name = "Pitcairn Islands", Alpha2Code = "PN", IsActive = true });
        countries.Add(new CountryListModel { Id = 165, Alpha3Code = "QAT", Name = "Qatar", Alpha2Code = "QA", IsActive = true });
        countries.Add(new CountryListModel { Id = 166, Alpha3Code = "RUS", Name = "Russia", Alpha2Code = "RU", IsActive = true });
        countries.Add(new CountryListModel { Id = 167, Alpha3Code = "RWA", Name = "Rwanda", Alpha2Code = "RW", IsActive = true });
        countries.Add(new CountryListModel { Id = 168, Alpha3Code = "WSM", Name = "Samoa", Alpha2Code = "WS", IsActive = true });
        countries.Add(new CountryListModel { Id = 169, Alpha3Code = "SMR", Name = "San Marino", Alpha2Code = "SM", IsActive = true });
        countries.Add(new CountryListModel { Id = 170, Alpha3Code = "SAU", Name = "Saudi Arabia", Alpha2Code = "SA", IsActive = true });
        countries.Add(new CountryListModel { Id = 171, Alpha3Code = "SEN", Name = "Senegal", Alpha2Code = "SN", IsActive = true });
        // Serbia's two-letter code is RS, not a prefix of SRB. Cutting "SRB" to "SR" would instead
        // match Suriname (Id 182).
        countries.Add(new CountryListModel { Id = 172, Alpha3Code = "SRB", Name = "Serbia", Alpha2Code = "RS", IsActive = true });
        countries.Add(new CountryListModel { Id = 173, Alpha3Code = "SYC", Name = "Seychelles", Alpha2Code = "SC", IsActive = true });
        countries.Add(new CountryListModel { Id = 174, Alpha3Code = "SLE", Name = "Sierra Leone", Alpha2Code = "SL", IsActive = true });
        countries.Add(new CountryListModel { Id = 175, Alpha3Code = "SGP", Name = "Singapore", Alpha2Code = "SG", IsActive = true });
        countries.Add(new CountryListModel { Id = 176, Alpha3Code = "SLB", Name = "Solomon Islands", Alpha2Code = "SB", IsActive = true });
        countries.Add(new CountryListModel { Id = 177, Alpha3Code = "SOM", Name = "Somalia", Alpha2Code = "SO", IsActive = true });
        countries.Add(new CountryListModel { Id = 178, Alpha3Code = "ZAF", Name = "South Africa", Alpha2Code = "ZA", IsActive = true });
        countries.Add(new CountryListModel { Id = 179, Alpha3Code = "SSD", Name = "South Sudan", Alpha2Code = "SS", IsActive = true });
        countries.Add(new CountryListModel { Id = 180, Alpha3Code = "LKA", Name = "Sri Lanka", Alpha2Code = "LK", IsActive = true });
        countries.Add(new CountryListModel { Id = 181, Alpha3Code = "SDN", Name = "Sudan", Alpha2Code = "SD", IsActive = true });
        countries.Add(new CountryListModel { Id = 182, Alpha3Code = "SUR", Name = "Suriname", Alpha2Code = "SR", IsActive = true });
        // Names are stored as written here. A name search on any other spelling of this country
        // finds nothing, so a code search on SZ or SWZ is the only sure way to reach this record.
        countries.Add(new CountryListModel { Id = 183, Alpha3Code = "SWZ", Name = "Swaziland", Alpha2Code = "SZ", IsActive = true });
        // This second Switzerland entry (Id 184) has the same name and codes as Id 72. A
        // first-match search never reaches it, but a search that collects every match returns
        // both. Id 184 at index 184 ends the stretch where index equals Id.
        countries.Add(new CountryListModel { Id = 184, Alpha3Code = "CHE", Name = "Switzerland", Alpha2Code = "CH", IsActive = true });
        // Id 185 was used for Malta near the top, so the Ids jump from 184 to 186. From here to
        // the end, index equals Id minus one. For example, Id 186 is at index 185.
        countries.Add(new CountryListModel { Id = 186, Alpha3Code = "TWN", Name = "Taiwan", Alpha2Code = "TW", IsActive = true });
        countries.Add(new CountryListModel { Id = 187, Alpha3Code = "TJK", Name = "Tajikistan", Alpha2Code = "TJ", IsActive = true });
        countries.Add(new CountryListModel { Id = 188, Alpha3Code = "TZA", Name = "Tanzania", Alpha2Code = "TZ", IsActive = true });
        countries.Add(new CountryListModel { Id = 189, Alpha3Code = "THA", Name = "Thailand", Alpha2Code = "TH", IsActive = true });
        countries.Add(new CountryListModel { Id = 190, Alpha3Code = "TLS", Name = "Timor Leste", Alpha2Code = "TL", IsActive = true });
        countries.Add(new CountryListModel { Id = 191, Alpha3Code = "TGO", Name = "Togo", Alpha2Code = "TG", IsActive = true });
        countries.Add(new CountryListModel { Id = 192, Alpha3Code = "TKL", Name = "Tokelau", Alpha2Code = "TK", IsActive = true });
        countries.Add(new CountryListModel { Id = 193, Alpha3Code = "TON", Name = "Tonga", Alpha2Code = "TO", IsActive = true });
        countries.Add(new CountryListModel { Id = 194, Alpha3Code = "TTO", Name = "Trinidad and Tobago", Alpha2Code = "TT", IsActive = true });
        countries.Add(new CountryListModel { Id = 195, Alpha3Code = "TUN", Name = "Tunisia", Alpha2Code = "TN", IsActive = true });
        countries.Add(new CountryListModel { Id = 196, Alpha3Code = "TUR", Name = "Turkey", Alpha2Code = "TR", IsActive = true });
        countries.Add(new CountryListModel { Id = 197, Alpha3Code = "TKM", Name = "Turkmenistan", Alpha2Code = "TM", IsActive = true });
        countries.Add(new CountryListModel { Id = 198, Alpha3Code = "TUV", Name = "Tuvalu", Alpha2Code = "TV", IsActive = true });
        countries.Add(new CountryListModel { Id = 199, Alpha3Code = "UGA", Name = "Uganda", Alpha2Code = "UG", IsActive = true });
        // Ukraine's two-letter code is UA. Cutting "UKR" to "UK" matches no record, because the
        // United Kingdom (Id 29) is stored as GB.
        countries.Add(new CountryListModel { Id = 200, Alpha3Code = "UKR", Name = "Ukraine", Alpha2Code = "UA", IsActive = true });
        countries.Add(new CountryListModel { Id = 201, Alpha3Code = "ARE", Name = "United Arab Emirates", Alpha2Code = "AE", IsActive = true });
        // The Name here is "USA", the same text as the three-letter code. A name search for a
        // longer form of the country name returns nothing.
        countries.Add(new CountryListModel { Id = 202, Alpha3Code = "USA", Name = "USA", Alpha2Code = "US", IsActive = true });
        countries.Add(new CountryListModel { Id = 203, Alpha3Code = "URY", Name = "Uruguay", Alpha2Code = "UY", IsActive = true });
        countries.Add(new CountryListModel { Id = 204, Alpha3Code = "UZB", Name = "Uzbekistan", Alpha2Code = "UZ", IsActive = true });
        countries.Add(new CountryListModel { Id = 205, Alpha3Code = "VEN", Name = "Venezuela", Alpha2Code = "VE", IsActive = true });
        countries.Add(new CountryListModel { Id = 206, Alpha3Code = "VNM", Name = "Vietnam", Alpha2Code = "VN", IsActive = true });
        countries.Add(new CountryListModel { Id = 207, Alpha3Code = "YEM", Name = "Yemen", Alpha2Code = "YE", IsActive = true });
        countries.Add(new CountryListModel { Id = 208, Alpha3Code = "ZMB", Name = "Zambia", Alpha2Code = "ZM", IsActive = true });
        // Id 209 at index 208 is the final record. Ids 1 to 209 each appear exactly once, so the
        // list holds 209 entries and the highest Id equals the count.
        countries.Add(new CountryListModel { Id = 209, Alpha3Code = "ZWE", Name = "Zimbabwe", Alpha2Code = "ZW", IsActive = true });

        // Returns the same list instance built above, unsorted and in insertion order, with
        // repeated codes and names left in place. The caller owns this instance.
        return countries;
    }
}
