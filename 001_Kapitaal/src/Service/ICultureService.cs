/*
 * Exposes the current culture, a method to change it and a change event.
 */
using System.Globalization;

namespace Kapitaal.Service;

public interface ICultureService
{
    CultureInfo CurrentCulture { get; }

    event EventHandler CurrentCultureChanged;

    void ChangeCulture(CultureInfo newCulture);
}
