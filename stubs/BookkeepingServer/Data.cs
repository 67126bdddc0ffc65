// Stand-in for the bookkeeping back end's records: the JSON shapes API_Manager sends and reads (member names = JSON names).
namespace BookkeepingServer.Data;

public class REQ
{
    public string UID, ID, WHERE, WHERE_VAL, COLOM, TABLE, NEW_VAL;
    public bool DECRIPT;
    public int P_index, P_size;
}

public class USER
{
    public string ID, NAME, EMAIL, PASSWORD, ACTIVE, PROD_ID;
}

/// <summary>Body of RE_PASS: forgot-password steps (Email, ConfirmCode, NewPassword) or a change (UID, Password, NewPassword).</summary>
public class RePass
{
    public string Email, ConfirmCode, NewPassword, UID, Password;
}

public class SETING
{
    public string ID, NAME, CO_KVK, CO_BTW, CO_IBAN, OB_ID, ADDRES, CITY, EMAIL, TEL;
}

public class INPUT
{
    public string UID, ID, MAIN_ID, TEXT, INFO, DATE_USER, T_TYPE, FILE_NA;
    public int TYPE, PRES_BTW, IN_DEF_AC, OUT_DEF_AC, DISC_TYPE;
    public decimal AMINC, AMEXC, BTW, QUINT, DISC_VAL;
    public byte[] FILE_CONTENT;
}

public class MAIN_INPUT
{
    public string ID, UID, ACID, STATUS, TYPE, DATE, INP_DATE, INP_PAY_DATE, USER_COMENT, INP_NOTIC, INTERN_COMENT,
        INP_NUMB, INP_TOPAY, REL_ID, FILE_NA, INFO;
    public int CONTROL, OCR, SET1;
    public decimal SUM_EXC, SUM_INC, SUM_TAX_0, SUM_TAX_9, SUM_TAX_21, SUM_DISC;
    public byte[] FILE_CONTENT;
    public List<INPUT> LIST_INPUT;
}

public class Relation
{
    public string Id, UserId, RelationName, FirstName, LastName, KvkNumber, Address, City, Country, IbanNumber, VatNumber,
        Type, PhoneNumber, Email, Info;
}

public class INVO_ITEM
{
    public string Description, Detail, Date, Price, Quantity, Total, Vat, ProductId, DISC_TYPE, DISC_VAL;
    public double Vat_VAL;
    public bool isPriceInclusiveOfTax;
}

public class INVO
{
    public string Id, UserId, InvoiceNumber, Note, Status, CreateDate, ExpirationDate, InvoiceToPay, TotalExcludeTax,
        TotalIncludeTax, SumOfTax9, SumOfTax21, SUM_DISC;
    public DateTime CreatedAt;
    public bool IsEntriesIncludeTax;
    public Relation Relation;
    public SETING UserCompanyInfo;
    public List<INVO_ITEM> InvoiceItems;
    public decimal SumOfTax0Val, SumOfTax9Val, SumOfTax21Val;
    public double TotalExTax, TotalIncTax;
}

public class INVO_PDF
{
    public string PDF_Base64;
}

/// <summary>A bank account. LINKED (server only) tells whether the first bank login was done; before it the account details stay hidden.</summary>
public class PONTO
{
    public string ID, ISABEL_KEY, LOGO_BANK, BANK_NAME, BACC_NAME, BACC_ID, ORG_ID, ACSS_TOKEN, AUTH_EXP_DATE;
    public decimal BLANCE;
    public bool LINKED;
}

public class Transaction
{
    public string ClientId, UID, ACANT_UID, BANK_ID, BACC_ID, transactionId, internalTransactionId, remittanceInformation,
        counterpartName, description, digest, ROLE, CAT_IN, CAT_OUT, SET1, add_date, info;
    public float AMMOUNT;
    public DateTime DATE;
    public int SET2;
}

public class PAY
{
    public string ID, STATUS, T_STATUS, FAC_NAME, FILE_LINK;
    public decimal AMOUNT;
    public DateTime DATE;
}

public class Notif
{
    public string ID, MSSG1, MSSG2, STATUS;
    public DateTime DATE;
}

public class LinkItem
{
    public string ID, UID, Folder_ID, TEXT1, TEXT2, ICON, LINK1, LINK2, SET2, STATUS, FILE_NAME, DATE, INFO;
    public int SET1;
    public byte[] FILE_DATA;
}

public class LinkFolder
{
    public string ID, UID, TEXT1, TEXT2, ICON, COLOR, SET2, STATUS, DATE, INFO;
    public int SET1;
    public List<LinkItem> ItemsList;
}

public class ANG_ITEM
{
    [Newtonsoft.Json.JsonProperty("ACID")] public string UID;
    public string ID, QUART, STATUS, OMZET1, OMZET2, OMZET3, BTW1, BTW2, BTW3, VOORBET_BTW, ICP_VAL, RESULT, DATE, OB_REF,
        OUR_REF, OB_RESPONCE, T_STATUS, INFO, PAY_LINK, PAY_STATUS;
}

/// <summary>A chat message. SOURCE 1 = Admin, 2 = Customer; TYPE 0 text, 1 file, 2 record; STATUS 0 sent, 1 received, 2 read.</summary>
public class CHAT
{
    public string ID, UID, SENDER_ID, NAME, TEXT, FILE_NA, SET2, DATE, STATUS_DATE, INFO;
    public int SOURCE, TYPE, STATUS, SET1;
    public byte[] FILE_CONTENT;
}

public class DashboardItem
{
    [Newtonsoft.Json.JsonProperty("TEXT")] public string Text;
    [Newtonsoft.Json.JsonProperty("DATE")] public DateTime Date;
    [Newtonsoft.Json.JsonProperty("AMOUNT")] public double Amount;
}

public class DASH
{
    public decimal OPEN_INVO, Total_Buy, Total_Sell, TAX;
    public List<DashboardItem> BUY, SELL;
}

public class BALANCE
{
    public string UID, ID;
    public decimal SUM_IN, SUM_OUT, BALC, OPEN_INVO;
}

/// <summary>A company in the KvK register stand-in; land is the ISO alpha-2 country code ("NL").</summary>
public class KvkProfile
{
    public string kvkNummer, naam, straat, huisnummer, postcode, plaats, land;
}

/// <summary>Everything the server keeps for one user.</summary>
public class UserData
{
    public USER User = new();
    public SETING Setting = new();
    public List<Relation> Relations = new();
    public List<PONTO> Banks = new();
    public List<Transaction> Transactions = new();
    public List<PAY> Payments = new();
    public List<Notif> Notifications = new();
    public List<LinkFolder> LinkLibrary = new();
    public List<MAIN_INPUT> Bookings = new();
    public List<INVO> Invoices = new();
    public List<ANG_ITEM> VatReturns = new();
    public List<INPUT> Tasks = new();
    public List<CHAT> Chat = new();
    /// <summary>GET_VAL / POST_VAL store, keyed by COLOM (FACT_ID = next invoice number).</summary>
    public Dictionary<string, string> Values = new();
    /// <summary>Stored files, keyed "FOLDER/name" (e.g. "OUT/bon-001.pdf", "ANGV/BTW-2025-Q4").</summary>
    public Dictionary<string, byte[]> Files = new(StringComparer.OrdinalIgnoreCase);
    public INPUT Logo;
}
