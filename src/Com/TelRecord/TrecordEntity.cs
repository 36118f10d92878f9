using System.Data.SqlClient;
using System.Security.Cryptography;


namespace Com.TelRecord
{
    public class TrecordEntity
    {

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get;
            set;
        }
        public string Mainkey
        {
            get;
            set;
        }
        /// <summary>
        /// 计算机名
        /// </summary>
        public string Datasys
        {
            get;
            set;
        }
        /// <summary>
        /// 回访日期
        /// </summary>
        public string Movedate
        {
            get;
            set;
        }
        /// <summary>
        /// 录入人
        /// </summary>
        public string InputUser
        {
            get;
            set;
        }
        /// <summary>
        /// 登记时间
        /// </summary>
        public string Regdate
        {
            get;
            set;
        }
        /// <summary>
        /// 用户组
        /// </summary>
        public string Usergroup
        {
            get;
            set;
        }
        /// <summary>
        /// 用户名
        /// </summary>
        public string Username
        {
            get;
            set;
        }
        /// <summary>
        /// 流水号
        /// </summary>
        public string Tid
        {
            get;
            set;
        }
        /// <summary>
        /// 会员号
        /// </summary>
        public string Memberid
        {
            get;
            set;
        }
        /// <summary>
        /// 供客户一查
        /// </summary>
        public string Seeid
        {
            get;
            set;
        }
        /// <summary>
        /// 临时客户一查，传给客户二查
        /// </summary>
        public string Otherthing
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义01
        /// </summary>
        public string Cf01
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义02
        /// </summary>
        public string Cf02
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义03
        /// </summary>
        public string Cf03
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义04
        /// </summary>
        public string Cf04
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义05
        /// </summary>
        public string Cf05
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义06
        /// </summary>
        public string Cf06
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义07
        /// </summary>
        public string Cf07
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义08
        /// </summary>
        public string Cf08
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义09
        /// </summary>
        public string Cf09
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义10
        /// </summary>
        public string Cf10
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义11
        /// </summary>
        public string Cf11
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义12
        /// </summary>
        public string Cf12
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义13
        /// </summary>
        public string Cf13
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义14
        /// </summary>
        public string Cf14
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义15
        /// </summary>
        public string Cf15
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义16
        /// </summary>
        public string Cf16
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义17
        /// </summary>
        public string Cf17
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义18
        /// </summary>
        public string Cf18
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义19
        /// </summary>
        public string Cf19
        {
            get;
            set;
        }
        /// <summary>
        /// 自定外20
        /// </summary>
        public string Cf20
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义21
        /// </summary>
        public string Cf21
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义22
        /// </summary>
        public string Cf22
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义23
        /// </summary>
        public string Cf23
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义24
        /// </summary>
        public string Cf24
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义25
        /// </summary>
        public string Cf25
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义26
        /// </summary>
        public string Cf26
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义27
        /// </summary>
        public string Cf27
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义28
        /// </summary>
        public string Cf28
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义29
        /// </summary>
        public string Cf29
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义30
        /// </summary>
        public string Cf30
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义31
        /// </summary>
        public string Cf31
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义32
        /// </summary>
        public string Cf32
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义33
        /// </summary>
        public string Cf33
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义34
        /// </summary>
        public string Cf34
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义35
        /// </summary>
        public string Cf35
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义36
        /// </summary>
        public string Cf36
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义37
        /// </summary>
        public string Cf37
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义38
        /// </summary>
        public string Cf38
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义39
        /// </summary>
        public string Cf39
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义40
        /// </summary>
        public string Cf40
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义41
        /// </summary>
        public string Cf41
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义42
        /// </summary>
        public string Cf42
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义43
        /// </summary>
        public string Cf43
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义44
        /// </summary>
        public string Cf44
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义45
        /// </summary>
        public string Cf45
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义46
        /// </summary>
        public string Cf46
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义47
        /// </summary>
        public string Cf47
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义48
        /// </summary>
        public string Cf48
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义49
        /// </summary>
        public string Cf49
        {
            get;
            set;
        }
        /// <summary>
        /// 自定义50
        /// </summary>
        public string Cf50
        {
            get;
            set;
        }
        /// <summary>
        /// 当前任务状态
        /// </summary>
        public string Qqstat
        {
            get;
            set;
        }
    }



}
