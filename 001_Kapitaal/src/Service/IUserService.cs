/*
 * Root path codes whose Descriptions repeat their names, plus async operations that read and
 * advance invoice and operation numbers.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace Kapitaal.Service
{
    /// <summary>
    /// Numbering starts at 1, so a zero RootPath names no member.
    /// </summary>
    public enum RootPath
    {
        [Description("OUT")]
        OUT = 1,

        [Description("ANGV")]
        ANGV = 2,

        [Description("FACT")]
        FACT = 3,

		[Description("LOG")]
		LOG = 4,

        [Description("EML")]
        EML = 5,
	}

    public interface IUserService
    {
        Task<string> GetInvoiceNumberAsync();
        Task<bool> SaveAndIncrementInvoiceNumberAsync(string currentNumber);
        Task<String> GetOperationNumber(bool increas_it);
        Task<bool> SaveAndIncrementOperationNumber(string current_number);
    }
}
