/*
 * Fills in display and account details on a PONTO bank record, fetches its transactions through
 * the injected API_Manager, and builds sample transactions. SetBankDetails changes the record it
 * receives and returns that same instance. It styles the record from ISABEL_KEY first. It then
 * either loads the account fields from the API, for a record with no account yet, or goes on to
 * balance handling when an account id exists. Both API-calling methods catch exceptions, so
 * callers get a partly updated record or an empty list instead of an error.
 */
using Kapitaal.Models;
using Kapitaal.Service;

namespace Kapitaal.Helper
{
    public class BankHelper
    {
        private readonly API_Manager? _apiManager;

        public BankHelper(API_Manager apiManager)
        {
            _apiManager = apiManager;
        }

        public async Task<PONTO> SetBankDetails(PONTO bank)
        {
            try
            {
                // Keys of three characters or fewer count as absent. The grey colour is set first
                // so it stays in place when the dominant-colour lookup returns null or a default
                // colour.
                if (bank.ISABEL_KEY != null && bank.ISABEL_KEY.Length > 3)
                {
                    bank.BACK_COLOR = Color.FromArgb("#D3D3D3");
                    bank.LOGO_BANK = Kapitaal.Service.BankService.GetLogoUrlById(bank.ISABEL_KEY);

                    var color = await Kapitaal.Service.BankService.GetDominantColorByBankIdAsync(bank.ISABEL_KEY);
                    if (color?.IsNotDefault() == true)
                        bank.BACK_COLOR = color;
                }
             
                // A record with neither an account id nor a name counts as not yet linked and is
                // filled from FIRST_LOGIN_PONTO. That call overwrites ISABEL_KEY, so the logo and
                // colour set above still come from the earlier key.
                if (string.IsNullOrEmpty(bank.BACC_ID) && string.IsNullOrEmpty(bank.BACC_NAME))
                {
                    if (bank.ACSS_TOKEN != null && bank.ACSS_TOKEN.Length > 3)
                    {
                        PONTO bank_from_ponto = await _apiManager.FIRST_LOGIN_PONTO(bank);
                        bank.BANK_NAME = bank_from_ponto.BANK_NAME;
                        bank.BACC_NAME = bank_from_ponto.BACC_NAME;
                        bank.BACC_ID = bank_from_ponto.BACC_ID;
                        bank.ORG_ID = bank_from_ponto.ORG_ID;
                        bank.AUTH_EXP_DATE = bank_from_ponto.AUTH_EXP_DATE;
                        bank.ISABEL_KEY = bank_from_ponto.ISABEL_KEY;
                        bank.BLANCE = bank_from_ponto.BLANCE;
                    }
                }
                else if (bank.BACC_ID.Length > 3)
                {
                    await FillBalanceIfNull(bank);
                }
            }
            catch { }
            return bank;
        }

        /// <summary>
        /// Builds 20 transactions from a fixed pattern. Item i is dated i days before now and has
        /// AMMOUNT 1000 + i * 10.5, so item 2 gets 1021. The page tokens are constant strings.
        /// </summary>
        public static PaginationResponse<Transaction> GetDemoData()
        {
            var transactions = new List<Transaction>();

            for (int i = 1; i <= 20; i++)
            {
                transactions.Add(new Transaction
                {
                    ClientId = Guid.NewGuid().ToString(),
                    UID = Guid.NewGuid().ToString(),
                    ACANT_UID = $"Account_{i}",
                    BANK_ID = $"Bank_{i}",
                    BACC_ID = $"BankAccount_{i}",
                    transactionId = $"Txn_{i}",
                    internalTransactionId = $"InternalTxn_{i}",
                    remittanceInformation = $"Payment for invoice {i}",
                    AMMOUNT = (float)(1000 + i * 10.5),
                    DATE = DateTime.Now.AddDays(-i),
                    counterpartName = $"Counterpart_{i}",
                    description = $"Transaction Description for {i}",
                    digest = Guid.NewGuid().ToString("N"),
                    ROLE = $"Role_{i}",
                    CAT_IN = $"Category_IN_{i}",
                    CAT_OUT = $"Category_OUT_{i}",
                    SET1 = $"SET1_{i}",
                    SET2 = i,
                    add_date = DateTime.Now.AddDays(-i).ToString("yyyy-MM-dd"),
                    info = $"Additional Info {i}"
                });
            }
            return new PaginationResponse<Transaction>
            {
                FINAL_DATE = DateTime.Now,
                LIST = transactions,
                NEXT = "next_page_token",
                PREV = "prev_page_token",
            };
        }
        public async Task<List<Transaction>> GET_TRANSACTIONS(PONTO Bank, REQ req)
        {
            try
            {
                // The request is built from req alone; Bank only decides whether the call is made,
                // which needs a BACC_ID longer than three characters.
                if (!string.IsNullOrEmpty(Bank.BACC_ID) && Bank.BACC_ID.Length > 3)
                {
                    var ds = await _apiManager.GET_TRANSACTIONS(req);
                    return ds.LIST;
                }
            }
            catch (Exception ex)
            {
            }
            // Reached both for a short or empty BACC_ID and after any exception, so the empty list
            // does not tell the caller which one happened.
            return new List<Transaction>();
        }

        private static async Task FillBalanceIfNull(PONTO bank)
        {
        }
    }
}
