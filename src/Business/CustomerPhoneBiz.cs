using System;
using System.Collections.Generic;
using System.Data;
using Com.Server.AppCode.Rule;

namespace Com.TELMEBEX.Business
{
    /// <summary>
    /// Reads and writes the CustomerPhone table.
    /// </summary>
    public class CustomerPhoneBiz : BusinessRule
    {
        /// <summary>
        /// The CustomerPhone rows that match the where fragment.
        /// </summary>
        public List<CustomerPhoneEntity> GetTelEntities(string where)
        {
            List<CustomerPhoneEntity> list = new List<CustomerPhoneEntity>();
            foreach (DataRow row in DataOperator.OqlSelect("CustomerPhone", "*", where).Rows)
            {
                CustomerPhoneEntity entity = new CustomerPhoneEntity();
                entity.Id = Convert.ToInt32(row["Id"]);
                entity.Telephone = row["Telephone"].ToString();
                entity.ContactId = row["ContactId"] == DBNull.Value ? (int?)null : Convert.ToInt32(row["ContactId"]);
                entity.CustomerId = row["CustomerId"] == DBNull.Value ? 0 : Convert.ToInt32(row["CustomerId"]);
                entity.CustomerDate = row["CustomerDate"] == DBNull.Value ? null : Convert.ToDateTime(row["CustomerDate"]).ToString("yyyy-MM-dd");
                list.Add(entity);
            }
            return list;
        }

        /// <summary>
        /// Writes the fields set on the entity (Telephone, ContactId, CustomerDate not null,
        /// CustomerId above 0) to the rows that match the where fragment.
        /// </summary>
        public bool Update(CustomerPhoneEntity entity, string where)
        {
            List<string> sets = new List<string>();
            List<object> values = new List<object>();
            foreach (KeyValuePair<string, object> field in new Dictionary<string, object> {
                { "Telephone", entity.Telephone }, { "ContactId", entity.ContactId },
                { "CustomerId", entity.CustomerId > 0 ? (object)entity.CustomerId : null }, { "CustomerDate", entity.CustomerDate } })
            {
                if (field.Value == null)
                    continue;
                sets.Add(field.Key + " = @p" + values.Count);
                values.Add(field.Value);
            }
            if (sets.Count == 0)
                return false;
            return DataOperator.ExecuteNonQuery("update CustomerPhone set " + string.Join(", ", sets) + " where " + where, values.ToArray()) > 0;
        }

        /// <summary>
        /// Adds the entity as a new CustomerPhone row.
        /// </summary>
        public bool Insert(CustomerPhoneEntity entity)
        {
            return DataOperator.ExecuteNonQuery("insert into CustomerPhone (Telephone, ContactId, CustomerId, CustomerDate) values (@p0, @p1, @p2, @p3)",
                entity.Telephone, entity.ContactId, entity.CustomerId, entity.CustomerDate) > 0;
        }
    }
}
