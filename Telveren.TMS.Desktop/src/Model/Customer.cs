using Valtevel.Core.Data;

namespace Telveren.TMS.Desktop.Model
{
    /// <summary>
    /// The customer a report is made for; its Parent is the party that made the report ("created by").
    /// Reports of batteries and chargers show and edit the default customer (row 1 of tms.db).
    /// </summary>
    [DbTable]
    public class Customer : PersistentObject
    {
        public static Customer DefaultCustomer => Program.DataManager.Get<Customer>(1);

        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public int Id { get; set; }

        [DbReference(MyField = "parentId", ToField = "id")]
        public Customer Parent { get; set; }

        [DbColumn]
        public string Name { get; set; }

        [DbColumn]
        public string Street { get; set; }

        [DbColumn]
        public string City { get; set; }

        [DbColumn]
        public string Department { get; set; }
    }
}
