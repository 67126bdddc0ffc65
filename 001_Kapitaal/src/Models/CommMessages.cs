/*
 * Plain data models and one messenger payload for the app's accounting, chat and dashboard data,
 * mostly shaped for JSON exchange with uppercase property names. ANG_ITEM carries Newtonsoft.Json
 * attributes, while BKTRAN and CHAT use System.Text.Json and data-contract attributes, so which
 * members are skipped depends on the serializer in use. Several models keep dates as strings and
 * expose typed DateTime wrappers that parse and format them on each access. RelationBalanceMessage
 * wraps a BALANCE for the CommunityToolkit messenger together with the relation it belongs to.
 */
using System.Text.Json.Serialization;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging.Messages;
using Kapitaal.Helper;
using System.Runtime.Serialization;

namespace Kapitaal.Models
{

    public partial class ActionsItems : ObservableObject
    { 
        /// <summary>
        /// The CommunityToolkit source generator turns each of these private fields into a public
        /// property with a capitalised name that raises change notifications for bindings, so
        /// actionId becomes ActionId and actionheight becomes Actionheight.
        /// </summary>
        [ObservableProperty] int actionId;
        [ObservableProperty] string actionLabel;
        [ObservableProperty] string actionIcon;
        [ObservableProperty] int actionLabelSize;
        [ObservableProperty] int actionIconeSize;
        [ObservableProperty] int actionheight;
        [ObservableProperty] int actionwidth;
        [ObservableProperty] int actionradius;
        [ObservableProperty] Microsoft.Maui.Thickness actionmargin;
        [ObservableProperty] Microsoft.Maui.Graphics.Color actioncolor;
    }

    public class ANG_ITEM
    {

        /// <summary>
        /// Newtonsoft.Json writes and reads this property under the name ACID rather than UID,
        /// while System.Text.Json does not see this attribute.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ACID")]
        public string ? UID { get; set; }
        public string? ID { get; set; }
        [Newtonsoft.Json.JsonIgnore] 
        public string? ST_ID { get; set; }
        public string QUART { get; set; }
        public string STATUS { get; set; }
        public string OMZET1 { get; set; }
        public string OMZET2 { get; set; }
        public string OMZET3 { get; set; }
        public string BTW1 { get; set; }
        public string BTW2 { get; set; }
        public string BTW3 { get; set; }
        public string VOORBET_BTW { get; set; }
        public string ICP_VAL { get; set; }
        public string RESULT { get; set; }
        public string DATE { get; set; }
        /// <summary>
        /// Display-only caption rebuilt from QUART on each read and left out of Newtonsoft output.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string FormattedQUART
        {
            get
            {
                    return "BTW-aangifte Q " + QUART;
            }
        }

        /// <summary>
        /// Typed view of DATE that parses with Convert.ToDateTime in the current culture. A null
        /// DATE yields DateTime.MinValue and text it cannot parse throws FormatException. The
        /// setter writes back in the current culture's default format.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public DateTime Date_Val
        {
            get { return Convert.ToDateTime(DATE); }
            set { DATE = value.ToString(); }
        }
        public byte[] FILE_CONTENT { get; set; }
        public string? OB_REF { get; set; }
        public string? OUR_REF { get; set; }
        public string? OB_RESPONCE { get; set; }
        public string? T_STATUS { get; set; }
        public string? INFO { get; set; }
        public string? PAY_LINK { get; set; }
        public string? PAY_STATUS { get; set; }
    }
    /// <summary>
    /// The BALANCE is available to recipients as Value from ValueChangedMessage, and RelationId
    /// tells them which relation that balance describes.
    /// </summary>
    public class RelationBalanceMessage : ValueChangedMessage<BALANCE>
    {
        public string RelationId { get; }

        public RelationBalanceMessage(string relationId, BALANCE balanceData) : base(balanceData)
        {
            RelationId = relationId;
        }
    }

    public class BALANCE
    {
        public string UID { get; set; }
        public string ID { get; set; }
        public decimal SUM_IN { get; set; }
        public decimal SUM_OUT { get; set; }
        public decimal BALC { get; set; }
        public decimal OPEN_INVO { get; set; }
    }

    public class BKTRAN
    {
        public string ID { get; set; }
        public string ACID { get; set; }
        public string ACANT_ID { get; set; } = "0";
        public string TEXT { get; set; }
        public double AMOUNT { get; set; }
        public string NAME { get; set; }

        public string IBAN { get; set; }
        /// <summary>
        /// These JsonIgnore attributes come from System.Text.Json, so they hide the string ST_
        /// fields and the display-only members only from that serializer.
        /// </summary>
        [JsonIgnore]
        public string ST_MAIN_ID { get; set; }
        public int MAIN_ID { get; set; }
        [JsonIgnore]
        public string ST_OPER_ID { get; set; }
        public int OPER_ID { get; set; } = 2; // 1- Income 2-Outcome
        public int STATUS { get; set; }
        public float TAX_PR { get; set; } = 0;
        public int COUNT { get; set; }
        public int CONFIG { get; set; } = 1; // 1 - data from bank transact 2 - manually
        /// <summary>
        /// Defaults to today's date as yyyy-MM-dd, captured when the object is constructed rather
        /// than when it is sent.
        /// </summary>
        public string DATE { get; set; } = DateTime.Now.ToString("yyyy-MM-dd");
        [JsonIgnore]
        public DateTime DATE_VAL { get; set; }
        [JsonIgnore]
        public string CreditText { get; set; }
        [JsonIgnore]
        public string DebitText { get; set; }
        public string INFO { get; set; } = "_";
        [JsonIgnore]
        public bool CHEKKED { get; set; } = true;
        public int AUTO_ON_OFF { get; set; } // 0 - Ask before AUTO 1 - AUTO Yes

        public int IN_DEF_AC { get; set; } = 100;
        public int OUT_DEF_AC { get; set; } = 100;
        public int PERIOD { get; set; } = 1;
    }

    public class Category
    {
        public string? ID { get; set; }
        public string? ACID { get; set; }
        public int GBID { get; set; }
        public string? TEXT { get; set; }
        public string? MainAccount { get; set; }
        public int MAINCATID { get; set; }
        public int CATID { get; set; }
        public string? SUBCATID { get; set; }
        public Boolean ENABLE {get;set ;}
        public int BLSIDE { get; set; }
        public int MAINSIDE { get; set; }
        public int ED_REQ { get; set; }
        public bool Dynamic { get; set; }
        public string? INFO { get; set; }
    }

    public class CategoryResponse
    {
        public List<Category> CategoriesList { get; set; } = new();
        public List<Label> LabelsList { get; set; } = new();
    }

    public class GroupedCategory
    {
        public int Id { get; set; }
        public string? Name { get; set; }
        /// <summary>
        /// Recursive tree node in which each group holds its own subgroups. The list starts empty
        /// rather than null.
        /// </summary>
        public List<GroupedCategory> Children { get; set; } = new();
    }


    public class CHAT
    {
        public string? ID { get; set; }
        public string? UID { get; set; }
        public SourceType SOURCE { get; set; }
        public string? SENDER_ID { get; set; }
        public string? NAME { get; set; }
        public MessageType TYPE { get; set; }
        public string? TEXT { get; set; }
        public MessageStatus STATUS { get; set; }
        public string? FILE_NA { get; set; }
        public byte[]? FILE_CONTENT { get; set; }
        public int SET1 { get; set; }
        public string? SET2 { get; set; }
        public string? DATE { get; set; }
        public string? STATUS_DATE { get; set; }
        public string? INFO { get; set; }

        /// <summary>
        /// Parses DATE on every read and falls back to DateTime.MinValue when DATE is null or
        /// empty, when DateUt.ParseDateSafelyWithTrimming returns no value, or when that call
        /// throws, so the getter itself never throws. The setter stores dd-MM-yyyy HH:mm, so
        /// seconds are lost on a round trip.
        /// </summary>
        [IgnoreDataMember]
        [JsonIgnore]
        public DateTime CreateDate
        {
            get
            {
                if (string.IsNullOrEmpty(DATE)) return DateTime.MinValue;
                
                try 
                {
                    var result = DateUt.ParseDateSafelyWithTrimming(DATE);
                    return (result.HasValue) ? result.Value : DateTime.MinValue;
                }
                catch 
                {
                    return DateTime.MinValue;
                }
            }
            set
            {
                DATE = value.ToString("dd-MM-yyyy HH:mm");
            }
        }

        /// <summary>
        /// Same parse-with-fallback and dd-MM-yyyy HH:mm formatting as CreateDate, applied to
        /// STATUS_DATE.
        /// </summary>
        [IgnoreDataMember]
        [JsonIgnore]
        public DateTime StatusDate
        {
            get
            {
                if (string.IsNullOrEmpty(STATUS_DATE)) return DateTime.MinValue;

                try
                {
                    var result = DateUt.ParseDateSafelyWithTrimming(STATUS_DATE);
                    return (result.HasValue) ? result.Value : DateTime.MinValue;
                }
                catch
                {
                    return DateTime.MinValue;
                }
            }
            set
            {
                STATUS_DATE = value.ToString("dd-MM-yyyy HH:mm");
            }
        }
    }

    /// <summary>
    /// Dashboard summary in which most counts are paired with an optional USER_LIST giving the ID
    /// and CO_Name lists behind them, and the decimal sums accompany the payment counts.
    /// </summary>
    public class Dash_Plat
    {
        public string? ACANT_ID { get; set; }
        public int Total_users_count { get; set; }
        public int New_users_count { get; set; }
        public USER_LIST? New_users_list { get; set; }
        public int Prod1_users_count { get; set; }
        public USER_LIST? Prod1_users_list { get; set; }
        public int Prod2_users_count { get; set; }
        public USER_LIST? Prod2_users_list { get; set; }
        public int Total_Payment_count { get; set; }
        public int Recived_Payment_count { get; set; }
        public USER_LIST? Recived_Payment_list { get; set; }
        public decimal Sum_Created_Payment { get; set; }
        public decimal Sum_Recieved_Payment { get; set; }
        public int Total_Tax_count { get; set; }
        public int Sent_Tax_count { get; set; }
        public USER_LIST? Sent_Tax_list { get; set; }
        public int Ackn_Tax_count { get; set; }
        public USER_LIST? Ackn_Tax_list { get; set; }

        /// <summary>
        /// Two separate nullable lists, and nothing here ties their lengths together.
        /// </summary>
        public class USER_LIST
        {
            public List<string>? ID { get; set; }
            public List<string>? CO_Name { get; set; }
        }

    }


}
