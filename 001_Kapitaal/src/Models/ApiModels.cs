using CommunityToolkit.Mvvm.ComponentModel;
using Newtonsoft.Json;

namespace Kapitaal.Models
{
    /// <summary>
    /// The request body of most API calls: the token in UID, a record id in ID and paging values.
    /// </summary>
    public class REQ
    {
        public string UID { get; set; }
        public string ID { get; set; }
        public string WHERE { get; set; }
        public string WHERE_VAL { get; set; }
        public string COLOM { get; set; }
        public string TABLE { get; set; }
        public string NEW_VAL { get; set; }
        public bool DECRIPT { get; set; }
        public int P_index { get; set; }
        public int P_size { get; set; }
    }

    public class USER
    {
        public string ID { get; set; }
        public string NAME { get; set; }
        public string EMAIL { get; set; }
        public string PASSWORD { get; set; }
        public string ACTIVE { get; set; }
        public string PROD_ID { get; set; }
    }

    public class ForgotPassword
    {
        public string Email { get; set; }
        public string ConfirmCode { get; set; }
        public string NewPassword { get; set; }
    }

    public class SETING
    {
        public string ID { get; set; }
        public string NAME { get; set; }
        public string CO_KVK { get; set; }
        public string CO_BTW { get; set; }
        public string CO_IBAN { get; set; }
        public string OB_ID { get; set; }
        public string ADDRES { get; set; }
        public string CITY { get; set; }
        public string EMAIL { get; set; }
        public string TEL { get; set; }
    }

    public class CompanyInfoItems
    {
        public string CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string CompanyKvk { get; set; }
        public string CompanyBtwNumber { get; set; }
        public string CompanyOmzetNumber { get; set; }
        public string CompanyIBAN { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string Email { get; set; }
        public string TelephoneNumber { get; set; }
    }

    /// <summary>
    /// A booking line, a stored file or a task (TYPE 6 is an open quarter).
    /// </summary>
    public class INPUT
    {
        public string UID { get; set; }
        public string ID { get; set; }
        public string MAIN_ID { get; set; }
        public string TEXT { get; set; }
        public string INFO { get; set; }
        public int TYPE { get; set; }
        public string DATE_USER { get; set; }
        public string T_TYPE { get; set; }
        public string FILE_NA { get; set; }
        public byte[] FILE_CONTENT { get; set; }
        public int PRES_BTW { get; set; }
        public int IN_DEF_AC { get; set; }
        public int OUT_DEF_AC { get; set; }
        public int DISC_TYPE { get; set; }
        public decimal AMINC { get; set; }
        public decimal AMEXC { get; set; }
        public decimal BTW { get; set; }
        public decimal QUINT { get; set; }
        public decimal DISC_VAL { get; set; }
    }

    /// <summary>
    /// A booking: TYPE "1" is revenue, "2" an expense.
    /// </summary>
    public class MAIN_INPUT
    {
        public MAIN_INPUT()
        {
        }

        public MAIN_INPUT(string id)
        {
            ID = id;
        }

        public string ID { get; set; }
        public string UID { get; set; }
        public string ACID { get; set; }
        public string STATUS { get; set; }
        public string TYPE { get; set; }
        public string DATE { get; set; }
        public string INP_DATE { get; set; }
        public string INP_PAY_DATE { get; set; }
        public string USER_COMENT { get; set; }
        public string INP_NOTIC { get; set; }
        public string INTERN_COMENT { get; set; }
        public string INP_NUMB { get; set; }
        public string INP_TOPAY { get; set; }
        public string REL_ID { get; set; }
        public string FILE_NA { get; set; }
        public string INFO { get; set; }
        public int CONTROL { get; set; }
        public int OCR { get; set; }
        public int SET1 { get; set; }
        public decimal SUM_EXC { get; set; }
        public decimal SUM_INC { get; set; }
        public decimal SUM_TAX_0 { get; set; }
        public decimal SUM_TAX_9 { get; set; }
        public decimal SUM_TAX_21 { get; set; }
        public decimal SUM_DISC { get; set; }
        public byte[] FILE_CONTENT { get; set; }
        public List<INPUT> LIST_INPUT { get; set; }

        [JsonIgnore]
        public bool Swipe_Enable { get; set; }
        [JsonIgnore]
        public bool Note_visible { get; set; }
    }

    public class Relation
    {
        public string Id { get; set; }
        public string UserId { get; set; }
        public string RelationName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string KvkNumber { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string IbanNumber { get; set; }
        public string VatNumber { get; set; }
        public string Type { get; set; }
        public string PhoneNumber { get; set; }
        public string Email { get; set; }
        public string Info { get; set; }
    }

    /// <summary>
    /// An invoice: Status "1" is open, "2" booked.
    /// </summary>
    public class INVO : ObservableObject
    {
        public string Id { get; set; }
        public string UserId { get; set; }
        public string InvoiceNumber { get; set; }
        public string Note { get; set; }
        public string Status { get; set; }
        public DateTime CreatedAt { get; set; }
        public string ExpirationDate { get; set; }
        public string InvoiceToPay { get; set; }
        public bool IsEntriesIncludeTax { get; set; }
        public Relation Relation { get; set; }
        public SETING UserCompanyInfo { get; set; }
        public List<INVO_ITEM> InvoiceItems { get; set; } = new();
        public string TotalExcludeTax { get; set; }
        public string TotalIncludeTax { get; set; }
        public string SumOfTax9 { get; set; }
        public string SumOfTax21 { get; set; }
        public string SUM_DISC { get; set; }
        public decimal SumOfTax0Val { get; set; }
        public decimal SumOfTax9Val { get; set; }
        public decimal SumOfTax21Val { get; set; }

        [JsonIgnore]
        public string CreateDate => CreatedAt.ToString("dd-MM-yyyy");
        [JsonIgnore]
        public double TotalExTax => double.TryParse(TotalExcludeTax, out var value) ? value : 0;
        [JsonIgnore]
        public double TotalIncTax => double.TryParse(TotalIncludeTax, out var value) ? value : 0;
        [JsonIgnore]
        public string GroupHeader => CreatedAt.ToString("MMMM yyyy");

        private bool isExpanded;
        [JsonIgnore]
        public bool IsExpanded
        {
            get => isExpanded;
            set => SetProperty(ref isExpanded, value);
        }
    }

    public class INVO_ITEM
    {
        public string Description { get; set; }
        public string Detail { get; set; }
        public string Date { get; set; }
        public string Price { get; set; }
        public string Quantity { get; set; }
        public string Total { get; set; }
        public string Vat { get; set; }
        public double Vat_VAL { get; set; }
        public string ProductId { get; set; }
        public string DISC_TYPE { get; set; }
        public string DISC_VAL { get; set; }
        public bool isPriceInclusiveOfTax { get; set; }
    }

    public class INVO_PDF
    {
        public string PDF_Base64 { get; set; }
    }

    /// <summary>
    /// A bank account linked through the bank connector.
    /// </summary>
    public class PONTO
    {
        public string ID { get; set; }
        public string ISABEL_KEY { get; set; }
        public string BANK_NAME { get; set; }
        public string BACC_NAME { get; set; }
        public string BACC_ID { get; set; }
        public string ORG_ID { get; set; }
        public string ACSS_TOKEN { get; set; }
        public string AUTH_EXP_DATE { get; set; }
        public decimal BLANCE { get; set; }
        public string LOGO_BANK { get; set; }
        [JsonIgnore]
        public Color BACK_COLOR { get; set; }
        [JsonIgnore]
        public System.Windows.Input.ICommand BankLinkActionCommand { get; set; }
    }

    public class Transaction
    {
        public string ClientId { get; set; }
        public string UID { get; set; }
        public string ACANT_UID { get; set; }
        public string BANK_ID { get; set; }
        public string BACC_ID { get; set; }
        public string transactionId { get; set; }
        public string internalTransactionId { get; set; }
        public string remittanceInformation { get; set; }
        public string counterpartName { get; set; }
        public string description { get; set; }
        public string digest { get; set; }
        public string ROLE { get; set; }
        public string CAT_IN { get; set; }
        public string CAT_OUT { get; set; }
        public string SET1 { get; set; }
        public int SET2 { get; set; }
        public string add_date { get; set; }
        public string info { get; set; }
        public float AMMOUNT { get; set; }
        public DateTime DATE { get; set; }
    }

    public class PaginationResponse<T>
    {
        public List<T> LIST { get; set; }
        public DateTime FINAL_DATE { get; set; }
        public string NEXT { get; set; }
        public string PREV { get; set; }
    }

    /// <summary>
    /// A subscription payment; STATUS "2" and "6" are paid.
    /// </summary>
    public class PAY
    {
        public string ID { get; set; }
        public string STATUS { get; set; }
        public string FAC_NAME { get; set; }
        public string FILE_LINK { get; set; }
        public decimal AMOUNT { get; set; }
        public DateTime DATE { get; set; }
        [JsonIgnore]
        public string T_STATUS { get; set; }
        [JsonIgnore]
        public string BorderColor { get; set; }
    }

    public class Notif
    {
        public string ID { get; set; }
        public string MSSG1 { get; set; }
        public string MSSG2 { get; set; }
        public string STATUS { get; set; }
        public DateTime DATE { get; set; }
        [JsonIgnore]
        public NotificationType Type { get; set; }
    }

    public class MailBox
    {
    }

    public class USER_Note
    {
    }

    public class CountryListModel
    {
        public int Id { get; set; }
        public string Alpha3Code { get; set; }
        public string Name { get; set; }
        public string Alpha2Code { get; set; }
        public bool IsActive { get; set; }
    }

    public class ChartItems
    {
        public string Lable { get; set; }
        public double FirstValue { get; set; }
        public double SecondValue { get; set; }
    }
}

