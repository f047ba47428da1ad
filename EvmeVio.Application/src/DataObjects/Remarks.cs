using System.Collections.Generic;
using System.Linq;
using EvmeVio.Application.Database;
using EvmeVio.Application.Modules;

namespace EvmeVio.Application.DataObjects
{
    /// <summary>
    /// The remark texts of a check, per customer and remark type: type 0 holds the customer
    /// remarks, type 1 the private notes of the trainer. Each text is one RemarkDatabaseObject row
    /// keyed by check, customer and type.
    /// </summary>
    public class Remarks
    {
        private readonly Dictionary<Customer, Check> _checks;
        private readonly Dictionary<Customer, Dictionary<int, RemarkDatabaseObject>> _rows =
            new Dictionary<Customer, Dictionary<int, RemarkDatabaseObject>>();

        public Remarks(Dictionary<Customer, Check> checks)
        {
            _checks = checks;
            // As Check does for its rows: the row type is registered with the data layer, so that
            // Save and Load find their table.
            if (!EvmeVioApplication.Instance.Datalayer.IsRegistered(typeof(RemarkDatabaseObject)))
            {
                EvmeVioApplication.Instance.Datalayer.RegisterDataObjectType(typeof(RemarkDatabaseObject));
            }
        }

        /// <summary>
        /// Returns the text of the given type, or an empty string when there is none.
        /// </summary>
        public string GetRemark(int type, Customer customer)
        {
            Dictionary<int, RemarkDatabaseObject> rows;
            RemarkDatabaseObject row;
            if (customer != null && _rows.TryGetValue(customer, out rows) && rows.TryGetValue(type, out row))
                return row.Text;
            return "";
        }

        /// <summary>
        /// The remark of the given type of the customer with the given internal id as print
        /// element: &lt;remarks type="0|1"&gt;text&lt;/remarks&gt; (empty text when there is none).
        /// </summary>
        public System.Xml.XmlElement Print(System.Xml.XmlDocument doc, Dictionary<string, System.Drawing.Image> images, int type, string customerInternalId)
        {
            Customer customer = _checks.Keys.Concat(_rows.Keys).FirstOrDefault(c => c.Internal.InternalId == customerInternalId);
            var node = doc.CreateElement("remarks");
            node.SetAttribute("type", type.ToString());
            node.InnerText = GetRemark(type, customer);
            return node;
        }

        public void SetRemark(int type, Customer customer, string text)
        {
            if (customer == null)
                return;
            GetRow(type, customer).Text = text ?? "";
        }

        /// <summary>
        /// Writes the texts of the customers in <paramref name="checks"/> to their check: rows
        /// already stored are updated, new ones inserted.
        /// </summary>
        public void Save(int session, Dictionary<Customer, Check> checks)
        {
            foreach (KeyValuePair<Customer, Check> pair in checks)
            {
                Dictionary<int, RemarkDatabaseObject> rows;
                if (!_rows.TryGetValue(pair.Key, out rows))
                    continue;

                foreach (RemarkDatabaseObject row in rows.Values)
                {
                    string checkId = pair.Value.Internal.CheckID;
                    if (row.DBId >= 0 && row.CheckId != checkId)
                    {
                        // The texts move to another check: they become new rows of that check.
                        row.DBId = -1;
                        row.InternalId = ApplicationHelperTools.CreateId();
                    }
                    row.CheckId = checkId;
                    row.CustomerId = pair.Key.Internal.InternalId;

                    if (row.DBId < 0)
                        EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, row);
                    else
                        EvmeVioApplication.Instance.Datalayer.UpdateDataObject(session, false, row);
                }
            }
        }

        /// <summary>
        /// Reads the stored texts of the customers in <paramref name="checks"/>.
        /// </summary>
        public void Load(int session, Dictionary<Customer, Check> checks)
        {
            foreach (KeyValuePair<Customer, Check> pair in checks)
            {
                IDataConnector connector = EvmeVioApplication.Instance.Datalayer.Connector;
                AbstractDataObject[] objects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(
                    session, typeof(RemarkDatabaseObject), "CheckId=@checkId AND CustomerId=@customerId", null, null, -1, false,
                    new[] { connector.CreateParameter(DataFieldTypes.VarChar, "@checkId", pair.Value.Internal.CheckID),
                            connector.CreateParameter(DataFieldTypes.VarChar, "@customerId", pair.Key.Internal.InternalId) });

                var rows = new Dictionary<int, RemarkDatabaseObject>();
                foreach (RemarkDatabaseObject row in objects.Cast<RemarkDatabaseObject>())
                    rows[row.RemarkType] = row;
                _rows[pair.Key] = rows;
            }
        }

        private RemarkDatabaseObject GetRow(int type, Customer customer)
        {
            Dictionary<int, RemarkDatabaseObject> rows;
            if (!_rows.TryGetValue(customer, out rows))
                _rows[customer] = rows = new Dictionary<int, RemarkDatabaseObject>();

            RemarkDatabaseObject row;
            if (!rows.TryGetValue(type, out row))
                rows[type] = row = new RemarkDatabaseObject { RemarkType = type, InternalId = ApplicationHelperTools.CreateId() };
            return row;
        }
    }
}
