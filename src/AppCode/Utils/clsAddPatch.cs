/*
 * Checks and saves the rows of an import. Each permission method reads one TelInformation column
 * for the number through Power. DataTableToDB saves one row to AddPatch through NewService, using
 * the column headers as field names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Com.Server.AppCode.Rule;
using Com.TELMEBEX.AppCode.NewSys;
using Com.TELMEBEX.AppCode.SysParam;

namespace Com.TELMEBEX.AppCode.Utils
{
	/// <summary>
	/// 补录导入的逐行检查与写入。号机的各项权限码为 "47001" 时允许。
	/// </summary>
	public class clsAddPatch : BusinessRule
	{
		/// <summary>
		/// 号机是否存在。
		/// </summary>
		public bool IsPatch(string telInformationId)
		{
			return Power(telInformationId, "TelInformationId") != null;
		}

		public string agentrebatepower(string telInformationId)
		{
			return Power(telInformationId, "agentrebatepower");
		}

		public string incomshareexportpower(string telInformationId)
		{
			return Power(telInformationId, "incomshareexportpower");
		}

		public string agenpaypower(string telInformationId)
		{
			return Power(telInformationId, "agenpaypower");
		}

		private string Power(string telInformationId, string field)
		{
			// Only column names fixed in this class are joined into the text; the number goes in
			// as parameter @p0.
			object value = DataOperator.ExecuteScalar("select " + field + " from TelInformation where TelInformationId = @p0", telInformationId);
			// Both null and DBNull become null, so callers see a missing row and an empty column
			// the same way.
			return value == null || value == DBNull.Value ? null : value.ToString();
		}

		/// <summary>
		/// 把导入的一行写入 AddPatch，列名即表头。
		/// </summary>
		public bool DataTableToDB(DataRow row)
		{
			List<ColumnEntity> list = new List<ColumnEntity>();
			foreach (DataColumn column in row.Table.Columns)
				list.Add(new ColumnEntity { ColumnComName = column.ColumnName, ColumnValue = row[column].ToString() });
			return new NewService().SaveData_NewEntity(list, "AddPatch", "", "add");
		}
	}
}
