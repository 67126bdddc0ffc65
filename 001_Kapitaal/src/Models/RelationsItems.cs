namespace Kapitaal.Models
{
    /// <summary>
    /// The relation form's fields; Relation_Type "1" is a company, "3" a person.
    /// </summary>
    public partial class RelationsItems : ObservableObject
    {
        [ObservableProperty] string relation_id;
        [ObservableProperty] string relation_name;
        [ObservableProperty] string firstName;
        [ObservableProperty] string lastName;
        [ObservableProperty] string relation_kvk;
        [ObservableProperty] string relation_addres;
        [ObservableProperty] string relation_city;
        [ObservableProperty] string relation_country;
        [ObservableProperty] string iban;
        [ObservableProperty] string vat;
        [ObservableProperty] string relation_Type;
        [ObservableProperty] string relation_phone;
        [ObservableProperty] string relation_email;
        [ObservableProperty] string relation_extrainfo;

        public RelationsItems()
        {
        }

        public RelationsItems(Relation relation)
        {
            Relation_id = relation.Id;
            Relation_name = relation.RelationName;
            FirstName = relation.FirstName;
            LastName = relation.LastName;
            Relation_kvk = relation.KvkNumber;
            Relation_addres = relation.Address;
            Relation_city = relation.City;
            Relation_country = relation.Country;
            Iban = relation.IbanNumber;
            Vat = relation.VatNumber;
            Relation_Type = relation.Type;
            Relation_phone = relation.PhoneNumber;
            Relation_email = relation.Email;
            Relation_extrainfo = relation.Info;
        }

        public void InitializeId()
        {
            Relation_id = Guid.NewGuid().ToString();
        }
    }
}
