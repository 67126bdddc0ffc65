/*
 * Keeps the culture chosen for the app and announces changes through CurrentCultureChanged. It
 * also sets that culture as the default for newly created threads.
 */
using System;
using System.Globalization;

namespace Kapitaal.Service
{
    public class CultureService : ICultureService
    {
        private CultureInfo _currentCulture;

        public CultureService()
        {
            _currentCulture = CultureInfo.CurrentUICulture;
        }

        public event EventHandler CurrentCultureChanged;

        public CultureInfo CurrentCulture
        {
            get => _currentCulture;
            // Only this class can assign it, and the event fires only when the value actually
            // differs.
            private set
            {
                if (_currentCulture != value)
                {
                    _currentCulture = value;
                    CurrentCultureChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public void ChangeCulture(CultureInfo newCulture)
        {
            // A null or equal culture leaves everything untouched. The calling thread's own
            // culture properties are not assigned here.
            if (newCulture != null && !_currentCulture.Equals(newCulture))
            {
                CurrentCulture = newCulture;

                CultureInfo.DefaultThreadCurrentCulture = newCulture;   // Wpływa na nowe wątki
                CultureInfo.DefaultThreadCurrentUICulture = newCulture; // Wpływa na nowe wątki UI
            }
        }
    }
}
