/*
 * Records customer visits and lists them. AddSeeCustomer inserts the visit, then in order updates
 * the linked Customer or OldPlan status, clears messages for the next plan, adds a follow-up visit
 * when asked and refreshes the visit state. GetSeeCustomerList builds a per-user condition and
 * stores it in investigateCondition. It then pages either a plain select or a large union report
 * over plan, oldplan and seevidoc.
 */
namespace Com.TELMEBEX.AppCode.SeeCustomer
{
    using Com.TELMEBEX.AppCode.Customer;
    using Com.TELMEBEX.AppCode.Link;
    using Com.Server.AppCode.App;
    using Com.Server.AppCode.Login;
    using System;
    using System.Data;

    public partial class SeeCustomerService : Com.Server.AppCode.Rule.BusinessRule
    {
        /// <summary>
        /// Page size shared by all requests; it is also the step for the row offset.
        /// </summary>
        public static int pagesize = 18;

        public bool AddSeeCustomer(SeeCustomerEntity objSeeCustomer)
        {
            string fields = objSeeCustomer.GetFields();
            string values = objSeeCustomer.GetValues();
            if (base.DataOperator.OqlInsert(ResourceStrings.Get(0x3c5b), fields, values))
            {
                // The link type chooses the table: 0 updates Customer and 0x44 updates OldPlan by
                // CustLink.Mainkey, and other types update neither. CurrentStatus 8 or 12 becomes
                // 8 and any other becomes 3, e.g. 5 gives 3.
                int type = objSeeCustomer.Svdoc.CustLink.Type;
                if (type == 0)
                {
                    base.DataOperator.ExecuteNonQuery("update Customer set IsConscience = @p0, CurrentStatus = (case when (CurrentStatus != '8' and CurrentStatus != '12') then '3' else '8' end) where Seeid = @p1", objSeeCustomer.IsConscience, objSeeCustomer.CustLink.Mainkey);
                }
                else if (type == 0x44)
                {
                    base.DataOperator.ExecuteNonQuery("update OldPlan set IsConscience = @p0, CurrentStatus = (case when (CurrentStatus != '8' and CurrentStatus != '12') then '3' else '8' end)  where OldPlanID = @p1", objSeeCustomer.IsConscience, objSeeCustomer.CustLink.Mainkey);
                }
                // These follow-up steps run after every successful insert, whatever the link type.
                this.deleteMessageList(objSeeCustomer.Svdoc.Nextplan);
                // SeeAgain is compared with the char '1'.
                if (objSeeCustomer.Svdoc.SeeAgain == '1')
                {
                    this.AddNextVisit(objSeeCustomer);
                }
                this.UpdateVisitState(objSeeCustomer);
                return true;
            }
            // When the insert fails, none of the follow-up steps run.
            return false;
        }

        public DataTable GetSeeCustInfo(string mainkey)
        {
            return base.DataOperator.ExecuteDataTable("select * from SeeCustomer where seeID = @p0", mainkey);
        }

        public DataTable GetSeeCustomerList(string function, string jsoncondition, int pageflag)
        {
            IOperator iOperator = new IOperator();
            string ackey = base.Request.Forms["acKey"];
            // The base condition comes from Decoder applied to the encoder text, group, user name,
            // csr id and posted acKey. One function value, or a true IsCloserCurrent_NoNeedTag
            // test, adds a seeT limit of session value 0.
            string condition = new CommonService().Decoder((this.EncoderStr + LoginService.curUser.groupname) + LoginService.curUser.username + LoginService.curUser.csrID + ackey) + (((function == ResourceStrings.Get(0x3c8f)) || iOperator.IsCloserCurrent_NoNeedTag(ackey, jsoncondition)) ? " and seeT <= '" + this.GetSessionValue(0) + "'" : "");
            if ((function == ResourceStrings.Get(0x3ebd)) && LoginService.curUser.isInputOrAw())
            {
                // This clause has no leading space, so it is joined directly to the end of the
                // condition text before it.
                condition = condition + @"and Csr = '" + LoginService.curUser.username + "'";
            }
            // For one function, the resource clause is added when jsoncondition equals a resource
            // value, or otherwise when the current csr is a group leader.
            if (function == ResourceStrings.Get(0x3cc8))
            {
                if (jsoncondition == ResourceStrings.Get(0x3cce))
                {
                    condition = condition + ResourceStrings.Get(0x3de7);
                }
                else
                {
                    int csrID = LoginService.curUser.csrID;
                    if (this.IsGroupLeader(csrID))
                    {
                        condition = condition + ResourceStrings.Get(0x3de7);
                    }
                }
            }
            // When the condition ends with that resource text, only its last character is removed.
            if (condition.EndsWith(ResourceStrings.Get(0x3def)))
            {
                condition = condition.Substring(0, condition.Length - 1);
            }
            investigateCondition = condition;
            string strExcel = this.EncoderStr + this.GetFieldJson(function);
            // Contains is a substring test on the resource text, not a list lookup. The offset is
            // pagesize times pageflag minus one, e.g. page 3 starts at row 36.
            if (ResourceStrings.Get(0x3e0d).Contains(function))
            {
                return base.DataOperator.OqlSelect(ResourceStrings.Get(0x3ded), strExcel, condition, "SeeCustomer.Custlinkmain desc,Seecustomer.nexttime", "SeeCustomer.*", "Seecustomer", "NextPlan.seeid,NextPlan.seet,NextPlan.rgroup,NextPlan.Nick", "NextPlan", pagesize * (pageflag - 1), pageflag, pagesize);
            }
            // Plan and SeeBeforePlan read plan-type seevidoc rows, and other functions read the
            // rest. An empty condition is replaced by a svid is null test. The oldplan parts reuse
            // condition with lowercase plan replaced by oldplan, a case-sensitive replacement.
            return base.DataOperator.OqlReportSelect("MessageCenter join (select * from (select rownum RunningNum,Seekey,memo,SVCentered,SVEntered from (select svec.Seekey,svec.memo,svec.SVCentered,svec.SVEntered from (select * from seevidoc where " + (((function == "Plan") || (function == "SeeBeforePlan")) ? "IsCustPlan='1' and CustPlanType = '1'" : "IsCustPlan != '1'") + ") svec join (select * from (select distinct Plan.seeid seeid,Plan.seet,plan.rgroup,plan.Nick,memo,SeeCustomer.Svtable,svr.svid from plan left join seecustomer on plan.seeid=seecustomer.custlinkmain left join seevidoc svr on svr.seekey=SeeCustomer.seeid where " + ((condition != "") ? condition : "svr.svid is null") + ") table1 where svt >= Plan.seet  union all select distinct oldplan.oldplanid seeid,oldplan.seet,oldplan.rgroup,oldplan.nick,memo,SeeCustomer.Svtable,svr.svid from oldplan left join seecustomer on oldplan.oldplanid = seecustomer.custlinkmain left join seevidoc svr on svr.seekey=SeeCustomer.seeid where seeid not in (select distinct seeid from plan left join seecustomer on plan.seeid=seecustomer.custlinkmain left join seevidoc svr on svr.seekey=SeeCustomer.seeid where " + ((condition != "") ? condition : "svr.svid is null") + ") " + ((condition != "") ? ("and " + condition.Replace("plan", "oldplan")) : "") + " and svt >= oldplan.seet and seecustomer.svid != '') svst on svec.seekey = svst.svid where ( " + ((condition != "") ? condition : "svec.svid is null") + ") union all select * from (select mcenter.seekey,mcenter.memo,mcenter.SVCentered,mcenter.SVEntered from (select * from seevidoc where " + (((function == "Plan") || (function == "SeeBeforePlan")) ? "IsCustPlan='1' and CustPlanType = '1'" : "IsCustPlan != '1'") + ") mcenter join (select svid from plan left join seecustomer on plan.seeid=seecustomer.custlinkmain left join seevidoc svr on svr.seekey=SeeCustomer.seeid where " + ((condition != "") ? condition : "svr.svid is null") + " ) plan on plan.svid=mcenter.seekey where mcenter.SVtable = 'Plan'  union all select distinct mcenter.seekey,mcenter.memo,mcenter.SVCentered,mcenter.SVEntered from ((select * from seevidoc where " + (((function == "Plan") || (function == "SeeBeforePlan")) ? "IsCustPlan='1' and CustPlanType = '1'" : "IsCustPlan != '1'") + ") mcenter join (select svid from oldplan left join seecustomer on oldplan.oldplanid=seecustomer.custlinkmain left join seevidoc svr on svr.seekey=SeeCustomer.seeid where oldplanid not in (select seeid from (select plan.seet,plan.rgroup,plan.Nick,SeeCustomer.Svtable,svr.svid from plan left join seecustomer on plan.seeid=seecustomer.custlinkmain left join seevidoc svr on svr.seekey=SeeCustomer.seeid where  " + ((condition != "") ? condition : "svr.svid is null") + ") table1 where svt >= Plan.seet)  " + ((condition != "") ? ("and " + condition.Replace("plan", "oldplan")) : "") + " and svt >= oldplan.seet) oldplan on oldplan.svid=mcenter.seekey where SVtable = 'OldPlan' and mcenter.isnew = 1  ))) svmc order by RunningNum desc) where seekey in (select Seekey from MessageCenter where " + (((function == "Plan") || (function == "SeeBeforePlan")) ? "IsCustPlan='1' and CustPlanType = '1'" : "IsCustPlan != '1'") + ") group by Seekey header(SeeCustomer.*, NextPlan.*, Memo, SVCentered, SVEntered)", "", "", "", "", "", "", strExcel, pagesize * (pageflag - 1), pageflag, pagesize);
        }

        public bool DeleteSeeCust(string vwhere)
        {
            return base.DataOperator.OqlDelete(ResourceStrings.Get(0x3c5b), vwhere);
        }

        public bool updateSeeCust(SeeCustomerEntity objSeeCustomerEntity, string mainkey)
        {
            // Any non-negative count is treated as success, including zero rows updated, so
            // UpdateVisitState runs even when no row has SeeID mainkey.
            if (base.DataOperator.ExecuteNonQuery("update " + ResourceStrings.Get(0x3c73) + " set " + objSeeCustomerEntity.GetModSql() + " where SeeID = @p0", mainkey) >= 0)
            {
                this.UpdateVisitState(objSeeCustomerEntity);
                return true;
            }
            return false;
        }

        public DataTable GetSeeCusts(string vwhere)
        {
            return base.DataOperator.OqlSelect(ResourceStrings.Get(0x3c5b), "*", vwhere);
        }

        public DataTable GetSeeExploreList(string condition)
        {
            // The argument is bound as the function value; rows with Orders -1 are excluded.
            return base.DataOperator.ExecuteDataTable("select fieldvalue from columns where function = @p0 and Orders != -1", condition);
        }
    }
}
