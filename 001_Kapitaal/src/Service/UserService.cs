/*
 * Keeps two running numbers. Invoice numbers are read from and written to the server and copied
 * into local storage; operation numbers live only in local storage. Reads fall back from the
 * server, to the stored value, to a newly generated nine-digit number. Increments parse the
 * current number as an int, add one and save it. The token sent with both server requests is read
 * once from storage and then cached.
 */
using Kapitaal.Models;
using System.Threading.Tasks;
using System;

namespace Kapitaal.Service
{

    public class UserService : IUserService
    {
        private readonly API_Manager ApiManager;
        private readonly IStorageService StorageService;
        /// <summary>
        /// Cached by GetToken; it stays null until a non-null token has been read.
        /// </summary>
        private string token;

        public UserService(API_Manager apiManager, IStorageService storageService)
        {
            ApiManager = apiManager;
            StorageService = storageService;
        }


        /// <summary>
        /// Server errors are swallowed so that the stored number, and then a generated one, can
        /// stand in; the result is never null or empty.
        /// </summary>
        public async Task<string> GetInvoiceNumberAsync()
        {
            string invoiceNumber = null;
            try
            {
                var request = new REQ
                {
                    COLOM = "FACT_ID",
                    TABLE = "SETING",
                    WHERE = "ID",
                    WHERE_VAL = "UID",
                    DECRIPT = true,
                    UID = GetToken()
                };
                invoiceNumber = await ApiManager.READ_VAL(request);
            }
            catch (Exception)
            { }
            if (string.IsNullOrEmpty(invoiceNumber))
            {
                invoiceNumber = StorageService.GetValue<string>(Kapitaal.Service.StorageService.Keys.Invoice_Number, "");
            }
            if (string.IsNullOrEmpty(invoiceNumber))
            {
                invoiceNumber = GenerateInvoiceNumber();
            }
            return invoiceNumber;
        }

        /// <summary>
        /// Returns false, with nothing saved, when currentNumber is not an int. The new number goes
        /// to the server first and is stored locally only if post_VAL returns non-empty text
        /// without throwing. For example, "123456789" sends and stores "123456790".
        /// </summary>
        public async Task<bool> SaveAndIncrementInvoiceNumberAsync(string currentNumber)
        {
            string localInvoiceNumber = currentNumber;
            int time;
            if (!int.TryParse(localInvoiceNumber, out time))
            {
                localInvoiceNumber = GenerateInvoiceNumber();
                time = int.Parse(localInvoiceNumber.Substring(6));
                return false;
            }
            time++;
            localInvoiceNumber = time.ToString();
            try
            {
                var request = new REQ
                {
                    NEW_VAL = localInvoiceNumber.ToString(),
                    COLOM = "FACT_ID",
                    TABLE = "SETING",
                    WHERE = "ID",
                    WHERE_VAL = "UID",
                    DECRIPT = true,
                    UID = GetToken()
                };
                if (string.IsNullOrEmpty(await ApiManager.post_VAL(request)))
                    return false;
            }
            catch (Exception ex)
            {
                return false;
            }
            try
            {
                StorageService.SaveKeyValuePairAsync(Kapitaal.Service.StorageService.Keys.Invoice_Number, localInvoiceNumber.ToString());
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }


        // Opération number 
        public async Task<string> GetOperationNumber(bool increas_it)
        {
            // Returns the number as it was before any increment. When increas_it is true, the next
            // number is saved for the following call, and a failed save is ignored here.
            string invoiceNumber = StorageService.GetValue<string>(Kapitaal.Service.StorageService.Keys.Operation_Number, "");
            if (string.IsNullOrEmpty(invoiceNumber))
            {
                invoiceNumber = GenerateInvoiceNumber();
            }
            if (increas_it)
            {
                await SaveAndIncrementOperationNumber(invoiceNumber);
            }
            return invoiceNumber;
        }

        /// <summary>
        /// Uses the same parse-and-add-one rule as the invoice counter, but saves only locally.
        /// False means the input was not an int or saving threw.
        /// </summary>
        public async Task<bool> SaveAndIncrementOperationNumber(string current_number)
        {
            string localInvoiceNumber = current_number;
            int time;
            if (!int.TryParse(localInvoiceNumber, out time))
            {
                localInvoiceNumber = GenerateInvoiceNumber();
                time = int.Parse(localInvoiceNumber.Substring(6));
                return false;
            }
            time++;
            localInvoiceNumber = time.ToString();
            try
            {
                StorageService.SaveKeyValuePairAsync(Kapitaal.Service.StorageService.Keys.Operation_Number, localInvoiceNumber.ToString());
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }

        private string GetToken()
        {
            if (token != null)
            {
                return token;
            }
            token = StorageService.GetValue<string>(Kapitaal.Service.StorageService.Keys.Token, "");
            return token;
        }

        private string GenerateInvoiceNumber()
        {
            string todayPart = DateTime.Now.ToString("yyMMdd");
            // Next(100, 999) excludes 999, so the suffix runs from 100 to 998. The result has nine
            // digits and still fits an int for later increments.
            int randomPart = new Random().Next(100, 999);
            return $"{todayPart}{randomPart}";
        }

    }

}
