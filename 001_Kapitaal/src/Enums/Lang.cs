/*
 * Converts a pair of languages, one for communication and one for the user interface, into a
 * single integer code and back. EncodeCombination and DecodeCombination share the same nine-entry
 * table, so decoding an encoded pair gives back that pair. Codes 0–2 are the same-language pairs
 * and 3–8 are the mixed ones.
 */
using System;
using System.ComponentModel;

using Kapitaal.Models;


namespace Kapitaal.Enums;

public class Lang
{

    public enum ULang
    {
        [Description("NL")]
        NL =0,

        [Description("AR")]
        AR = 1,

        [Description("EN")]
        EN = 2

    }

    /// <summary>
    /// Checks the pairs in table order. For example, (EN, AR) fails the first eight checks and
    /// returns 8. Only a ULang value outside the three named members can reach the throw.
    /// </summary>
    public static int EncodeCombination(ULang communicationLang, ULang uiLang)
    {
        if (communicationLang == ULang.NL && uiLang == ULang.NL) return 0;
        if (communicationLang == ULang.AR && uiLang == ULang.AR) return 1;
        if (communicationLang == ULang.EN && uiLang == ULang.EN) return 2;
        if (communicationLang == ULang.NL && uiLang == ULang.AR) return 3;
        if (communicationLang == ULang.NL && uiLang == ULang.EN) return 4;
        if (communicationLang == ULang.AR && uiLang == ULang.NL) return 5;
        if (communicationLang == ULang.AR && uiLang == ULang.EN) return 6;
        if (communicationLang == ULang.EN && uiLang == ULang.NL) return 7;
        if (communicationLang == ULang.EN && uiLang == ULang.AR) return 8;
        // Invalid combination
        throw new ArgumentException("Invalid combination of communication and UI languages");
    }


    /// <summary>
    /// Reverses EncodeCombination. Both tables must change together, or a round trip returns a
    /// different pair. Any value outside 0–8 throws.
    /// </summary>
    public static (ULang communicationLang, ULang uiLang) DecodeCombination(int value)
    {
        switch (value)
        {
            case 0: return (ULang.NL, ULang.NL);
            case 1: return (ULang.AR, ULang.AR);
            case 2: return (ULang.EN, ULang.EN);
            case 3: return (ULang.NL, ULang.AR);
            case 4: return (ULang.NL, ULang.EN);
            case 5: return (ULang.AR, ULang.NL);
            case 6: return (ULang.AR, ULang.EN);
            case 7: return (ULang.EN, ULang.NL);
            case 8: return (ULang.EN, ULang.AR);
            default: throw new ArgumentOutOfRangeException(nameof(value), "Invalid combination code");
        }
    }


}
