namespace Com.TELMEBEX.AppCode.Customer
{
    /// <summary>
    /// Description of AdditionalEntity. 
    ///  伪码描述：创建保修单 和延保单的实体类
    /// </summary>
    public class AdditionalEntity
    {
        /// <summary>
        ///  添加多余信息附件时 用来接收 从接收四层 的参处的， 逗号隔开的多余信息等相关附件，（多个文件以“,”分隔，需要操作数据库）
        /// </summary>
        public string Sfiles{ get; set; }
        public string AdditionalId{ get; set; }
        public string Warrantyno{ get; set; }
        public string Safetype{ get; set; }
        public string Safemoney{ get; set; }

        public AdditionalEntity()
        {
        }
    }
}
