namespace Com.DataBase
{
	/// <summary>
	/// 视图 SeeCustomerv 的一行：待写入的终端客户。
	/// </summary>
	public class SeeCustomerv
	{
		public string CustID { get; set; }
		public string Version { get; set; }
		public string Yid { get; set; }
		public string Type { get; set; }
	}
}
