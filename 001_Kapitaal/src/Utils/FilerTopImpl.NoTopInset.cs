/*
 * Implements IFilerTop with a Measure that always returns zero.
 */
using Kapitaal.Interfaces;

namespace Kapitaal.Utils
{
    public class FilerTopImpl : IFilerTop
    {
        public double Measure()
        {
            return 0;
        }
    }
}
