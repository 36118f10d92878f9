using System;
using System.Data;
using Com.Server.AppCode.Rule;

namespace Com.Belvolor.Database
{
    /// <summary>
    /// The sample rows (XsSamplePayGl) divided among customers. SampleDt holds the user's sample
    /// rows and, after them, one count column per customer (named by the customer id, captioned
    /// with the name); the counts are kept in XsSamplePayGlMx.
    /// </summary>
    public class DiaoduScript : BusinessRule
    {
        private DataTable sampleDt = new DataTable();
        private int sampleColumns;

        public DataTable SampleDt
        {
            get { return sampleDt; }
        }

        /// <summary>
        /// Loads the sample rows of that user with the counts saved for them.
        /// </summary>
        public void SampleCustomerList(string userName)
        {
            DataTable dt = DataOperator.ExecuteDataTable(
                "select FSourceID, FCustomerId, FCustomerName, FSampleName, FCZJE, FCreateComputer from XsSamplePayGl where FUserName = @p0 order by FSourceID", userName);
            sampleColumns = dt.Columns.Count;
            DataTable counts = DataOperator.ExecuteDataTable(
                "select m.FSourceID, m.FCustomerId, m.FCustomerName, m.FCount from XsSamplePayGlMx m join XsSamplePayGl s on s.FSourceID = m.FSourceID where s.FUserName = @p0", userName);
            foreach (DataRow count in counts.Rows)
            {
                string id = count["FCustomerId"].ToString();
                if (!dt.Columns.Contains(id))
                    dt.Columns.Add(id, typeof(int)).Caption = count["FCustomerName"].ToString();
                foreach (DataRow row in dt.Select("FSourceID = '" + count["FSourceID"].ToString().Replace("'", "''") + "'"))
                    row[id] = count["FCount"];
            }
            sampleDt = dt;
        }

        /// <summary>
        /// The customers a sample can go to.
        /// </summary>
        public DataTable CustomerList()
        {
            return DataOperator.ExecuteDataTable("select Id FCustomerId, UnitName FCustomerName from Customer order by Id");
        }

        /// <summary>
        /// Saves the row's amount and computer and its count for each customer.
        /// </summary>
        public EconResult updateDiaodu(DataRow row)
        {
            EconResult result = new EconResult();
            try
            {
                string sourceId = row["FSourceID"].ToString();
                DataOperator.ExecuteNonQuery("update XsSamplePayGl set FCZJE = @p0, FCreateComputer = @p1 where FSourceID = @p2",
                    row["FCZJE"], row["FCreateComputer"], sourceId);
                for (int i = sampleColumns; i < row.Table.Columns.Count; i++)
                {
                    DataColumn column = row.Table.Columns[i];
                    if (row[column] != DBNull.Value)
                        DataOperator.ExecuteNonQuery("insert into XsSamplePayGlMx (FSourceID, FCustomerId, FCustomerName, FCount) values (@p0, @p1, @p2, @p3) on duplicate key update FCustomerName = @p2, FCount = @p3",
                            sourceId, column.ColumnName, column.Caption, row[column]);
                }
                result.IsOk = true;
            }
            catch (Exception)
            {
                result.IsOk = false;
            }
            return result;
        }
    }
}
