/*
 * Two source kinds numbered 1 and 2, leaving zero unnamed.
 */
namespace Kapitaal.Models
{
    public enum SourceType
    {
        Admin = 1,
        Customer = 2,
    }
}
