/*
 * Maintains customer records in a resource-named table. Form controls or posted JSON are mapped
 * onto CFEntity by reflection and written with inserts and updates, and each new record is
 * followed by a track row from InsertTrackRecord. Spreadsheet import runs in a fixed order:
 * ImportToExcel loads the file into CFtemp and reshapes its columns, and ImportData copies CFtemp
 * into the customer table and CFmdinfo. CustomerImporter then reports counts and duplicates, and
 * deleteCFtmp empties CFtemp. Public static fields hold one copy for the whole application domain.
 * Other members bind WinForms panels through ColumnService or run single select, update and delete
 * calls.
 */
namespace Com.TELMEBEX.AppCode.Customer
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;

    public partial class CFService : Com.Server.AppCode.Rule.BusinessRule
    {
        /// <summary>
        /// Static settings shared by every instance; cf_tid and cf_seeids are read from
        /// ResourceStrings once, when the class is first used.
        /// </summary>
        public static bool myCustomer = false;
        public static int pagesize = 18;
        public static int pageflag = 0;
        public static string cf_seeid = "";
        public static string cf_tid = ResourceStrings.Get(15216);
        public static string cf_seeids = ResourceStrings.Get(15222);
        public static DataTable dtColumn = null;
        public static string condition = "";
        public static string sqldata_long = "";
        public static string sqldata_short = "";
        public static int icol = 2;

        /// <summary>
        /// Doubles single quotes for use inside a '...' literal; null stays null.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value == null) ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// act selects the operation: addStu creates a new customer, alt updates the customer whose
        /// seeid is sOther, and any other value inserts a new row under sOther. Every control value
        /// is copied into the CFEntity field of the same name before the SQL step. Any exception is
        /// written to the response and the method returns false.
        /// </summary>
        public bool ExecuteCFEntity(List<Com.TELMEBEX.AppCode.SysParam.ColumnEntity> listCF, string sOther, string act)
        {
            bool flag;
            try
            {
                CFEntity stu = new CFEntity();
                if (act == "addStu")
                {
                    // A new GUID is the customer key. When CheckField accepts it, a row holding
                    // only seeid and Created is inserted at once, before the full insert at the
                    // end.
                    stu.Seeid = Guid.NewGuid().ToString();
                    if (this.CheckField(stu, "seeid"))
                    {
                        base.DataOperator.OqlInsert(ResourceStrings.Get(0x497c), "seeid,Created", "'" + stu.Seeid + "','" + DateTime.Now.ToString() + "'");
                    }
                }
                else
                {
                    stu.Seeid = sOther;
                }
                foreach (Com.TELMEBEX.AppCode.SysParam.ColumnEntity column in listCF)
                {
                    // ConfigSDate columns are skipped entirely.
                    if (column.Controls != "ConfigSDate")
                    {
                        foreach (KeyValuePair<FieldInfo, List<object>> pair in column.FieldData)
                        {
                            FieldInfo key = pair.Key;
                            string str = "";
                            // Each control index below column.Columns is read into str and written
                            // to the field, so with several controls the last one's value is what
                            // remains.
                            for (int i = 0; i < column.Columns; i++)
                            {
                                switch (column.Controls)
                                {
                                    case "ConfigCheckboxList":
                                    {
                                        // Checked box texts are joined with commas and the
                                        // trailing comma is dropped, e.g. A and C checked gives
                                        // A,C.
                                        for (int j = 0; j < ((CheckBox[]) pair.Value[i]).Length; j++)
                                        {
                                            if (((CheckBox[]) pair.Value[i])[j].Checked)
                                            {
                                                str = str + ((CheckBox[]) pair.Value[i])[j].Text + ",";
                                            }
                                        }
                                        if (str.Length > 0)
                                        {
                                            str = str.Substring(0, str.Length - 1);
                                        }
                                        break;
                                    }
                                    case "ConfigSingleControl":
                                    {
                                        str = ((TextBox) pair.Value[i]).Text;
                                        // A VisitNum field ignores the text box and becomes one
                                        // more than the MessageCenter rows keyed by this seeid,
                                        // e.g. 2 rows give 3.
                                        if ((key.Name == "VisitNum") || (key.Name == "VisitNum"))
                                        {
                                            str = (this.GetRecordCount("MessageCenter", "mainkey='" + stu.Seeid + "'") + 1).ToString();
                                        }
                                        break;
                                    }
                                    case "ConfigCombobox":
                                    {
                                        str = ((ComboBox) pair.Value[i]).Text;
                                        break;
                                    }
                                    case "ConfigSpecialCombobox":
                                    {
                                        // SelectedValue must be set; a null value throws and the
                                        // method returns false through the catch.
                                        str = ((ComboBox) pair.Value[i]).SelectedValue.ToString();
                                        break;
                                    }
                                    case "ConfigText":
                                    {
                                        str = ((Label) pair.Value[i]).Text;
                                        break;
                                    }
                                    default:
                                        break;
                                }
                                if (key.Name == "Linker2")
                                {
                                    if (!(str != null) || (str != ""))
                                    {
                                        stu.Linker2 = "无";
                                    }
                                    else
                                    {
                                        stu.Linker2 = str;
                                    }
                                }
                                // GetField is case-sensitive and finds public fields only, so keys
                                // with no matching CFEntity field are dropped. Values are trimmed.
                                FieldInfo field = typeof(CFEntity).GetField(key.Name);
                                if (field != null)
                                {
                                    field.SetValue(stu, str.Trim());
                                }
                            }
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
                if (act == "alt")
                {
                    // An update writes every CFEntity field back to the row with this seeid and
                    // returns at once, without the defaults or the track row below.
                    return base.DataOperator.OqlUpdate(ResourceStrings.Get(0x497c), stu.GetFields(), "seeid='" + stu.Seeid + "'");
                }
                // When CheckField rejects isclosed, creator and group details are filled in. Dept,
                // GroupBoss and Msalsup come from the first leader row of the group in session
                // value 0x16, so a group with no leader row throws and the method returns false.
                if (!this.CheckField(stu, "isclosed"))
                {
                    stu.Creator = this.GetSessionValue(20);
                    string sql = "select csr,nick,telsale from rgroup,csr where isleader = 1 and rgroup.tid = csr.tid and csr.tid = '" + this.GetSessionValue(0x16) + "'";
                    DataTable table = base.DataOperator.ExecuteDataTable(sql);
                    stu.Dept = table.Rows[0][0].ToString();
                    stu.GroupBoss = table.Rows[0][1].ToString();
                    stu.Msalsup = table.Rows[0][2].ToString();
                    // TelGuy and Recname use session value 0x17 twice, in the form name(name).
                    stu.TelGuy = this.GetSessionValue(0x17) + "(" + this.GetSessionValue(0x17) + ")";
                }
                if (this.CheckField(stu, "imexceltime"))
                {
                    stu.Imexceltime = DateTime.Now.ToString();
                }
                if (this.CheckField(stu, "recname"))
                {
                    stu.Recname = this.GetSessionValue(0x17) + "(" + this.GetSessionValue(0x17) + ")";
                }
                if (base.DataOperator.OqlInsert(ResourceStrings.Get(0x497c), stu.GetFields(), stu.GetValues()))
                {
                    // The track row goes to the Customer table through InsertTrackRecord; its
                    // result is ignored and true is returned once the customer insert has
                    // succeeded.
                    this.InsertTrackRecord("Customer", "seen,seet,todo", "0,'" + ((stu.Linker1 != null) ? ("1,N'" + stu.Linker1 + "'") : ("1,'" + stu.Linker2 + "'")) + "," + ((stu.Homephone != "") ? "2,'" + stu.Homephone + "'" : "3,''") + ",8,N'" + stu.CurrSta + "','" + stu.UnitName + "'", stu.Seeid);
                    return true;
                }
                flag = false;
            }
            catch (Exception exception)
            {
                HttpRequest.PrintWrite(exception.Message);
                return false;
            }
            return flag;
        }

        /// <summary>
        /// Looks up the public field by exact, case-sensitive name and passes its value and type
        /// name to CheckValue. An unknown name gives a null FieldInfo and a NullReferenceException;
        /// a field that is not a string fails the cast.
        /// </summary>
        private bool CheckField(CFEntity objCF, string strFieldName)
        {
            FieldInfo info = typeof(CFEntity).GetField(strFieldName);
            return this.CheckValue((string) info.GetValue(objCF), info.FieldType.Name);
        }

        /// <summary>
        /// Names and values are split on commas and must have equal counts; otherwise false is
        /// returned and nothing is inserted. Each pair becomes 'name',value, and all pairs are
        /// joined into the Seei column. Seer is session value 20, Seet the current time, and
        /// Cltaddress repeats seeid. strtable is the target table.
        /// </summary>
        private bool InsertTrackRecord(string strtable, string strFieldName, string strFieldValue, string seeid)
        {
            string[] fieldNames = strFieldName.Split(new char[] { ',' });
            string[] fieldValues = strFieldValue.Split(new char[] { ',' });
            if (fieldNames.Length != fieldValues.Length)
            {
                return false;
            }
            List<string> list = new List<string>();
            for (int i = 0; i < fieldValues.Length; i++)
            {
                if (fieldNames[i] != "3")
                {
                    list.Add("'" + fieldNames[i] + "'," + fieldValues[i]);
                    continue;
                }
                // Name 3 gets special handling when it is not first: its value is reopened with a
                // quote and each name-2 value is appended without quotes. For names 1,2,3 and
                // values a,'555',x, the pair becomes '3','x555'. When 3 is first, its value is
                // replaced by quote characters.
                if (fieldNames[i] == "3")
                {
                    if (Array.IndexOf(fieldNames, "3") > 0)
                    {
                        fieldValues[i] = "'" + fieldValues[Array.IndexOf(fieldNames, "3")];
                    }
                    else
                    {
                        fieldValues[i] = "'''";
                    }
                    for (int j = 0; j < fieldNames.Length; j++)
                    {
                        if ((fieldNames[j] == "2") && (Array.IndexOf(fieldNames, "3") > 0))
                        {
                            fieldValues[i] = fieldValues[i] + fieldValues[j].Replace("'", "");
                        }
                    }
                    list.Add("'" + fieldNames[i] + "'," + fieldValues[i] + "'");
                }
            }
            return base.DataOperator.OqlInsert(strtable, new List<string>() { "Seeid", "Seei", "Seer", "Seet", "Did", "Opername", "Cltaddress" }, new List<string> { "'" + seeid + "'", string.Join(",", list.ToArray()), "'" + this.GetSessionValue(20) + "'", "'" + DateTime.Now.ToString() + "'", "'8'", "'系统'", "'" + seeid + "'" });
        }

        public DataTable GetCFList(string vdata, string vwhere)
        {
            return base.DataOperator.OqlSelect(ResourceStrings.Get(0x497c), vdata, vwhere);
        }

        /// <summary>
        /// Returns the count(Seeid) of vtable rows matching vwhere, taken from the first cell.
        /// </summary>
        public int GetRecordCount(string vtable, string vwhere)
        {
            return Convert.ToInt32(base.DataOperator.OqlSelect(vtable, "count(Seeid)", vwhere).Rows[0][0]);
        }

        public string GetPageFC()
        {
            return ResourceStrings.Get(0x499f) + ResourceStrings.Get(0x49c1) + ResourceStrings.Get(0x49ee);
        }

        /// <summary>
        /// When nothing matches, deleteCustomer is called with the Seeid of a new, unfilled
        /// CFEntity and null is returned. Two act values return the full table; any other act drops
        /// one resource-named column first.
        /// </summary>
        public DataTable GetCFList(string vdata, string vwhere, string act)
        {
            DataTable table = base.DataOperator.OqlSelect(ResourceStrings.Get(0x497c), vdata, vwhere);
            if (table.Rows.Count <= 0)
            {
                CFEntity objCF = new CFEntity();
                this.deleteCustomer(objCF.Seeid);
                return null;
            }
            if ((act == ResourceStrings.Get(0x4b25)) || (act == ResourceStrings.Get(0x4b30)))
            {
                return table;
            }
            table.Columns.Remove(ResourceStrings.Get(0x4b41));
            return table;
        }

        /// <summary>
        /// Uses the field list of the first entity in the posted obj JSON, and a null or empty list
        /// gives an empty string. With no obj posted, a default CFEntity's field list is used.
        /// </summary>
        public string GetAllFields()
        {
            string str = "";
            if (base.Request.Forms["obj"] != null)
            {
                List<CFEntity> list = base.Request.Forms["obj"].Decode<List<CFEntity>>();
                if ((list != null) && (list.Count > 0))
                {
                    str = list[0].GetFields();
                }
            }
            else
            {
                CFEntity stu = new CFEntity();
                str = stu.GetFields();
            }
            return str;
        }

        /// <summary>
        /// Field names and quoted values are split on commas and compared by position. createed,
        /// telguy, imexceltime, seeid and creator are exempt. Any other field fails when its value
        /// is ''. A date field fails on the zero date 0000-00-00 00:00:00. A field not named like
        /// unitnam, cname, linker1 or address fails when its quoted text is under five characters,
        /// e.g. 'ab'. The first money field ends the check with the negated IsNumber result.
        /// </summary>
        private bool ValidateFields(CFEntity objCF)
        {
            string[] fieldNames = objCF.GetFields().Split(new char[] { ',' });
            string[] fieldValues = objCF.GetValues().Split(new char[] { ',' });
            for (int i = 0; i < fieldValues.Length; i++)
            {
                if ((fieldNames[i] != null) && (fieldValues[i] != null))
                {
                    if (((fieldNames[i].ToLower() != "createed") && (fieldNames[i].ToLower() != "telguy")) && (((fieldNames[i].ToLower() != "imexceltime") && (fieldNames[i].ToLower() != "seeid")) && (fieldNames[i].ToLower() != "creator")))
                    {
                        if (fieldValues[i] == "''")
                        {
                            return false;
                        }
                        if (!fieldNames[i].ToLower().EndsWith("date"))
                        {
                            if (fieldNames[i].ToLower().EndsWith("money"))
                            {
                                if (fieldValues[i].Substring(1, fieldValues[i].Length - 2) == "0000-00-00 00:00:00")
                                {
                                    return false;
                                }
                                return !base.DataOperator.IsNumber(fieldValues[i]);
                            }
                            if (((!fieldNames[i].ToLower().Contains("unitnam") && !fieldNames[i].ToLower().Contains("cname")) && !fieldNames[i].ToLower().Contains("linker1")) && (!fieldNames[i].ToLower().Contains("address") && fieldValues[i].Length < 5))
                            {
                                return false;
                            }
                        }
                        else if (fieldValues[i].Substring(1, fieldValues[i].Length - 2) == "0000-00-00 00:00:00")
                        {
                            return false;
                        }
                    }
                    continue;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false when any of the five resource-named required fields holds the empty
        /// literal ''; fields outside that list are ignored.
        /// </summary>
        private bool HasRequiredFields(CFEntity objCF)
        {
            ArrayList list = new ArrayList();
            list.Add(ResourceStrings.Get(0x4b64));
            list.Add(ResourceStrings.Get(0x4b7a));
            list.Add(ResourceStrings.Get(0x4b86));
            list.Add(ResourceStrings.Get(0x4b98));
            list.Add(ResourceStrings.Get(0x4bb2));
            foreach (string str in objCF.GetFields().Split(new char[] { ',' }))
            {
                if (!((list.IndexOf(str) < 0) || (objCF.GetValueFromFieldName(str) != "''")))
                {
                    return false;
                }
            }
            return true;
        }

        public bool UpdateCF(string vdata, string vwhere)
        {
            return base.DataOperator.OqlUpdate(ResourceStrings.Get(0x497c), vdata, vwhere);
        }

        /// <summary>
        /// Wraps one seeid as ('id') so it can use deleteCustomerList, which expects a
        /// parenthesized list such as ('a','b') after in.
        /// </summary>
        public bool deleteCustomer(string seeid)
        {
            return this.deleteCustomerList("('" + seeid + "')");
        }

        public bool deleteCustomerList(string seeids)
        {
            return base.DataOperator.OqlDelete(ResourceStrings.Get(0x497c), "seeid in " + seeids);
        }

        /// <summary>
        /// Reads the first row, and a real column of that name wins. Otherwise the first cell names
        /// the layout: CField takes the second cell, and names starting with a resource prefix give
        /// an empty string. CFeild and any other name take the third cell, or an empty string when
        /// the row has only two cells. An empty table throws.
        /// </summary>
        private string GetColumnValue(DataTable objData, string columnName)
        {
            string str = "";
            if (objData.Columns[columnName] != null)
            {
                return objData.Rows[0][columnName].ToString();
            }
            string fieldName = objData.Rows[0][0].ToString();
            switch (fieldName)
            {
                case "CFeild":
                    if (objData.Rows[0].ItemArray.Length == 2)
                    {
                        return str;
                    }
                    return objData.Rows[0][2].ToString();

                case "CField":
                    return objData.Rows[0][1].ToString();
            }
            if (fieldName.StartsWith(ResourceStrings.Get(0x4bee)))
            {
                return str;
            }
            return ((objData.Rows[0].ItemArray.Length == 2) ? str : objData.Rows[0][2].ToString());
        }

        public string GetOtherthing()
        {
            string telSet;
            StrFun strFun = new StrFun();
            CFEntity stu = new CFEntity();
            List<CFEntity> list = base.Request.Forms[ResourceStrings.Get(0x4b3b)].Decode<List<CFEntity>>();
            string pagesize = base.Request.Forms[ResourceStrings.Get(0x4c46)];
            if (!((strFun.Left(pagesize, 7) != ResourceStrings.Get(0x4ba7)) || (pagesize.Split(new char[] { '=' }).Length <= 2)))
            {
                stu.GetValueFromFieldName(pagesize.Split(new char[] { '=' })[2]);
                stu.GetFields();
                stu.GetValues();
            }
            FieldInfo[] members = typeof(CFEntity).GetFields();
            string strText = "";
            foreach (FieldInfo info in members)
            {
                string value = "";
                for (int i = 0; i < list.Count; i++)
                {
                    stu = list[i];
                    if (info.Name == ResourceStrings.Get(0x4c58))
                    {
                        value = strFun.Get_TimeStamp();
                        this.CheckField(stu, info.Name);
                    }
                    else if (!this.CheckField(stu, info.Name))
                    {
                        value = info.GetValue(stu).ToString();
                        this.CheckField(stu, info.Name);
                    }
                    else
                    {
                        value = "";
                        this.CheckField(stu, info.Name);
                    }
                    list[i] = stu;
                    if (info.Name == ResourceStrings.Get(0x4c98))
                    {
                        strText = strText + ((i == 0) ? "@p" : ",@p") + i.ToString();
                    }
                    else
                    {
                        base.DataOperator.ExecuteNonQuery("UPDATE " + ResourceStrings.Get(0x497c) + " SET " + info.Name + " = @p0 WHERE Seeid = @p1", value, stu.Seeid);
                    }
                }
            }
            string telType = base.Request.Forms[ResourceStrings.Get(0x4ce8)];
            // The phone-type form value picks the t_tel expression. One type prefers Linker1 and
            // falls back to Linker2; another prefers Homephone, then Linker1, then Linker2. Other
            // types leave t_tel alone.
            if (telType == ResourceStrings.Get(0x4d03))
            {
                telSet = "";
            }
            else if (telType == ResourceStrings.Get(0x4d05))
            {
                telSet = @"t_tel=ifnull((case when Linker1 != '' then Linker1 else Linker2 end), Linker1),";
            }
            else if (telType == ResourceStrings.Get(0x4c3c))
            {
                telSet = @"t_tel=ifnull((case when Homephone != '' then Homephone else (case when Linker1 != '' then Linker1 else Linker2 end) end), Linker1),";
            }
            else
            {
                telSet = "";
            }
            // The bulk update binds each entity's Seeid to the placeholder of the same index,
            // resets CFinished and stamps seer and seeT. The return value is the first entity's
            // Cname, UnitName and Address, the entity count and Csr, comma-joined, so an empty
            // list throws here.
            base.DataOperator.ExecuteNonQuery("UPDATE " + ResourceStrings.Get(0x497c) + " SET CFinished='0', Current=3109, " + telSet + " seer='" + this.GetSessionValue(20) + "',seeT = '" + strFun.Get_TimeStamp() + "' WHERE Seeid in (" + strText + ")", list.ConvertAll<object>(delegate (CFEntity e) { return e.Seeid; }).ToArray());
            return (list[0].Cname + "," + list[0].UnitName + "," + list[0].Address + "," + list.Count.ToString() + "," + list[0].Csr);
        }

        /// <summary>
        /// Returns the first cell of the first matching row; no match throws.
        /// </summary>
        public string GetCustField(string valueField, string condition)
        {
            return base.DataOperator.OqlSelect(ResourceStrings.Get(0x497c), valueField, condition).Rows[0][0].ToString();
        }

        /// <summary>
        /// seeid is not passed on; only the resource container is requested.
        /// </summary>
        public void ShowDetaile(string seeid)
        {
            new LayoutUI().GetResourceContainer();
        }

        /// <summary>
        /// The role filter is session value 14 plus two resource strings, closed with a quote. The
        /// size argument is 130 per field row, e.g. 5 rows give 650, or 400 when the lookup returns
        /// null. The lookup runs twice when it returns rows.
        /// </summary>
        public int ShowExplorerControl(Panel frmPanel)
        {
            string role_group = this.GetSessionValue(14) + ResourceStrings.Get(0x4d14) + ResourceStrings.Get(0x4d60) + "'";
            ColumnService service = new ColumnService();
            return service.DesignExplorer(frmPanel, (service.GetFieldsAndWidth(ResourceStrings.Get(0x4da3), role_group) == null) ? 400 : service.GetFieldsAndWidth(ResourceStrings.Get(0x4da3), role_group).Rows.Count * 130, 30);
        }

        /// <summary>
        /// Uses the same role filter text as ShowExplorerControl; BindControl and BindSearchControl
        /// below build it the same way.
        /// </summary>
        public int ShowCustomerInfo(Panel panelTitle, Panel panelValue, DataTable initData, bool titleEnable)
        {
            return new ColumnService().CreateTitleAndValue(panelTitle, panelValue, initData, this.GetSessionValue(14) + ResourceStrings.Get(0x4d14) + ResourceStrings.Get(0x4d60) + "'", titleEnable, true);
        }

        public int BindControl(GroupBox frmGroupBox, DataTable initData, EventHandler eventHandler)
        {
            ColumnService service = new ColumnService();
            return service.BindControl(frmGroupBox, initData, service.GetFieldsAndTname(ResourceStrings.Get(0x4da3), this.GetSessionValue(14) + ResourceStrings.Get(0x4d14) + ResourceStrings.Get(0x4d60) + "'"), eventHandler);
        }

        public int BindSearchControl(Panel frmPanel)
        {
            ColumnService service = new ColumnService();
            return service.BindSearchControl(frmPanel, service.GetSearchFields(ResourceStrings.Get(0x4da3), this.GetSessionValue(14) + ResourceStrings.Get(0x4d14) + ResourceStrings.Get(0x4d60) + "'"), null, null, null);
        }

        public bool InportData()
        {
            // ImportCustomer is given session value 20. The track row below is written only when
            // the resource name list splits into six parts, matching the six values
            // 0,'SYSTEM',1,'time',8,'新进', as long as the time text holds no comma.
            CFEntity stu = new Com.Server.Import.Customer().ImportCustomer(this.GetSessionValue(20));
            string fields = stu.GetFields();
            string values = stu.GetValues();
            if (base.DataOperator.OqlInsert(ResourceStrings.Get(0x497c), fields, values))
            {
                this.InsertTrackRecord("customer", ResourceStrings.Get(0x4e38), "0,'SYSTEM',1,'" + stu.Imexceltime + "',8,'新进'", stu.Seeid);
                return true;
            }
            return false;
        }

        public DataTable GetNeedCFList()
        {
            // type defaults to 0 in the SQL. The IN form runs only when the first query found no
            // rows and type was posted as exactly 0. A missing type also queries 0 but returns the
            // first result as is, since null differs from "0".
            DataTable table = base.DataOperator.ExecuteDataTable("select * from CF,CFProfile where CF.cftableid=CFProfile.cftableid and CF.cfflag = '2' and CF.isneedcf ='" + (((base.Request.Forms["type"] != null) ? SqlText(base.Request.Forms["type"]) : "0")) + "' order by CF.cfid desc");
            return (((table.Rows.Count != 0) || (base.Request.Forms["type"] != "0")) ? table : base.DataOperator.ExecuteDataTable("select * from CF,CFProfile where CF.cftableid=CFProfile.cftableid and CF.cfflag = '2' and CF.isneedcf in ('" + ((base.Request.Forms["type"] != null) ? SqlText(base.Request.Forms["type"]) : "0") + "') order by CF.cfid desc"));
        }

        /// <summary>
        /// Counts distinct customers, so a customer joined to several Seebill rows counts once.
        /// </summary>
        public string GetCounts(string vwhere)
        {
            return base.DataOperator.OqlSelectValue("Customer Left join Seebill on Seebill.Linkmain = Customer.Seeid", "count(distinct Customer.Seeid)", vwhere);
        }

        /// <summary>
        /// Both return each customer once with all its columns; GetCFs sorts by UnitName, and
        /// GetCFss keeps the default order.
        /// </summary>
        public DataTable GetCFs(string vwhere)
        {
            return base.DataOperator.OqlSelect("Customer Left join Seebill on Customer.Seeid=Seebill.Linkmain", "distinct  Customer.Seeid,Customer.*", vwhere, "Customer.UnitName");
        }

        public DataTable GetCFss(string vwhere)
        {
            return base.DataOperator.OqlSelect("Customer Left join Seebill on Customer.Seeid=Seebill.Linkmain", "distinct  Customer.Seeid,Customer.*", vwhere);
        }

        /// <summary>
        /// Order matters. The duplicate-check columns come from the PM row named 查重要求 (no such row
        /// throws). The file is loaded into CFtemp and ImportData copies it; only then are CFtemp
        /// rows counted and customers with ismd 1 listed. The reply is success,temp count,duplicate
        /// count, e.g. success,120,3, followed by the duplicates as JSON when any exist. CFtemp is
        /// emptied last.
        /// </summary>
        public void CustomerImporter(Panel frmPanel, string sFileName)
        {
            DataTable fieldColumns = new ColumnService().GetFieldColumns(ResourceStrings.Get(0x4da3), base.DataOperator.ExecuteDataTable("select * from PM where pmname ='查重要求'").Rows[0]["pmvalue"].ToString());
            this.ImportToExcel(fieldColumns, sFileName);
            this.ImportData();
            DataTable table = base.DataOperator.ExecuteDataTable("select UnitNam,Cname,Homephone,Address,Mphone from CFtemp");
            DataTable table2 = base.DataOperator.ExecuteDataTable("select  UnitNam as '单位名称',Cname as '姓名',Homephone as '手机号码',Address as '地址',Mphone as '电话号码' from Customer where ismd='1'");
            if (table2.Rows.Count > 0)
            {
                HttpRequest.PrintWrite("success," + table.Rows.Count.ToString() + "," + table2.Rows.Count.ToString());
                HttpRequest.PrintWrite(JSON.Encode(table2));
            }
            else
            {
                HttpRequest.PrintWrite("success," + table.Rows.Count.ToString() + ",0");
            }
            this.deleteCFtmp();
            HttpRequest.End();
        }

        /// <summary>
        /// dt is added to a new DataSet, so it must not already belong to another DataSet, or Add
        /// throws. The table's XML and the file go to ImportToDB. One UPDATE without WHERE then
        /// rewrites every CFtemp row, and the source file is deleted.
        /// </summary>
        public void ImportToExcel(DataTable dt, string sFileName)
        {
            DataSet set = new DataSet();
            set.Tables.Add(dt);
            base.DataOperator.ImportToDB(set.GetXml(), sFileName);
            Printer.Write("生成临时数据文件..." + sFileName);
            string sql = "UPDATE CFtemp set ";
            string text = "";
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                // Each column becomes right(trim(c),2) joined by + with left(trim(c),length(c)-2):
                // the last two characters and the rest, e.g. 2 and 4 characters of a six-character
                // value.
                string assignment = dt.Columns[i].ColumnName + "=right(trim(" + dt.Columns[i].ColumnName + "),2)+left(trim(" + dt.Columns[i].ColumnName + "),length(" + dt.Columns[i].ColumnName + ")-2)";
                text = text + assignment + ((i == (dt.Columns.Count - 1)) ? "" : ",");
            }
            base.DataOperator.ExecuteNonQuery(sql + text);
            HttpRequest.Flush();
            Printer.Write("正在修正数据...");
            if (File.Exists(sFileName))
            {
                File.Delete(sFileName);
            }
        }

        /// <summary>
        /// Copies the third cell of the first row into columnName when that column exists;
        /// otherwise does nothing.
        /// </summary>
        private void SetColumnValue(DataTable objData, string columnName)
        {
            if (objData.Columns[columnName] != null)
            {
                objData.Rows[0][columnName] = objData.Rows[0][2].ToString();
            }
        }

        /// <summary>
        /// Drops an MD column, then registers each column with width 250 for strings and 20
        /// otherwise, adds every row and writes the file. Progress prints on rows 1, 501, 1001 and
        /// so on, since count is tested before it increments. lstColumnText is only written to the
        /// console.
        /// </summary>
        public void DataExport_ToExcel(DataTable dt, string sExcelFileName, List<string> lstColumnText)
        {
            int i = 0;
            while (i < dt.Columns.Count)
            {
                if (dt.Columns[i].ColumnName == "MD")
                {
                    dt.Columns.Remove("MD");
                }
                i++;
            }
            try
            {
                foreach (DataColumn column in dt.Columns)
                {
                    base.Export.Columns.Add(column.ColumnName, (column.DataType.ToString().ToUpper() == "SYSTEM.STRING") ? 250 : 20);
                }
                if (lstColumnText != null)
                {
                    foreach (string str in lstColumnText)
                    {
                        Console.WriteLine(str);
                    }
                }
                int count = 0;
                foreach (DataRow row in dt.Rows)
                {
                    if ((count++ % 500) == 0)
                    {
                        Printer.Write("Export " + count.ToString() + " records to excel");
                    }
                    base.Export.Rows.Add(row, 0);
                }
                try
                {
                    base.Export.ToExcel(sExcelFileName);
                }
                catch (Exception)
                {
                    throw;
                }
                Printer.Write("Export record finished");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// condition follows the table name directly, so it must start with a space and its own
        /// where clause, to which Orders != -1 is appended.
        /// </summary>
        public DataTable GetRemark_ExploreList(string condition)
        {
            return base.DataOperator.ExecuteDataTable("select fieldvalue from columns" + condition + " and Orders != -1");
        }

        /// <summary>
        /// Only writes a track row from the entity's receiver fields; vwhere plays no part and true
        /// is always returned.
        /// </summary>
        public bool UpdateCust(CFEntity onjCFEntity, string vwhere)
        {
            this.InsertTrackRecord(ResourceStrings.Get(0x497c), "seen,seet,todo", "10,'" + onjCFEntity.RecNam + ',' + onjCFEntity.RecTel + "','" + onjCFEntity.Recname + "'", onjCFEntity.Seeid);
            return true;
        }

        public bool UpdateRepeat(string vwhere)
        {
            // isrepeat takes the posted check value, quote-escaped.
            return base.DataOperator.OqlUpdate(ResourceStrings.Get(0x497c), "isrepeat='" + SqlText(base.Request.Forms["check"]) + "'", vwhere);
        }

        public bool UpdateUser(string username, string usergroup, string vwhere)
        {
            return base.DataOperator.OqlUpdate(ResourceStrings.Get(0x497c), "csr='" + username + "',telguy='" + this.GetSessionValue(0x17) + '(' + this.GetSessionValue(0x17) + ")',todo='转出至\"" + usergroup + "\"'", vwhere);
        }

        public bool UpdateNotice(string username, string vwhere)
        {
            return base.DataOperator.OqlUpdate(ResourceStrings.Get(0x497c), "isnotice='" + username + "'", vwhere);
        }

        public DataTable GetRepeatCusts(string vdata, string isrepeat)
        {
            // Same shape as GetCFList: no rows deletes by a new entity's Seeid and returns null,
            // otherwise one resource-named column is dropped. isrepeat closes the quoted condition
            // begun by the resource text, and rows are ordered by opertime.
            DataTable table = base.DataOperator.OqlSelect(ResourceStrings.Get(0x497c), vdata, ResourceStrings.Get(0x4e51) + isrepeat + "' order by opertime");
            if (table.Rows.Count <= 0)
            {
                CFEntity objCF = new CFEntity();
                this.deleteCustomer(objCF.Seeid);
                return null;
            }
            table.Columns.Remove(ResourceStrings.Get(0x4fe7));
            return table;
        }

        /// <summary>
        /// Builds the insert column list from CFProfile fields of table 0 marked InPutSource 1, and
        /// only the first name carries the Customer. prefix. For fields A and B the list is
        /// Customer.A,B,CFtemp.md,CFtemp.ismd, plus Customer.EndSource when the profile has that
        /// field. After a successful insert, CFmdinfo gets rows for duplicate-marked temp rows and
        /// placeholder rows for temp rows it lacks. A refresh from Customer and one resource-built
        /// statement follow. The CFtemp row count is returned, or 0 when the insert fails.
        /// </summary>
        public int ImportData()
        {
            int imported = 0;
            DataTable table = base.DataOperator.ExecuteDataTable("select CFeild,InPutSource from CFProfile where tableid ='0' and CFeild != 'Seeid' and CFeild != ''");
            DataTable endSourceTable = base.DataOperator.ExecuteDataTable("select tableid from cfprofile where cfeild='EndSource'");
            string fields = "Customer.";
            for (int i = 0; i < table.Rows.Count; i++)
            {
                if (table.Rows[i]["InPutSource"].ToString() == "1")
                {
                    fields = fields + table.Rows[i]["CFeild"].ToString() + ',';
                }
            }
            fields = fields + "CFtemp.md,CFtemp.ismd" + ((endSourceTable.Rows.Count > 0) ? ",Customer.EndSource" : "");
            if (base.DataOperator.OqlInsert(ResourceStrings.Get(0x497c), fields, "CFtemp"))
            {
                base.DataOperator.ExecuteNonQuery("Insert into CFmdinfo select CFtemp.SeeID,Customer.FromGroup,Customer.Usergroup,Customer.CSR,Customer.FromNick,Customer.CreateTime,Customer.simple,Customer.fullname,Customer.telpnumber,Customer.address from CFtemp LEFT JOIN Customer ON CFtemp.SeeID = Customer.Seeid WHERE CFtemp.ismd = 1 and currentstatus=0");
                base.DataOperator.ExecuteNonQuery("Insert into CFmdinfo select Customer.Seeid,'','','','',Customer.createtime,'','','','' from Customer where seeid in (select CFtemp.Seeid from cftemp LEFT JOIN CFmdinfo ON CFtemp.Seeid = CFmdinfo.SeeidById WHERE CFmdinfo.SeeidById is null)  and currentstatus=0");
                base.DataOperator.ExecuteNonQuery(@"UPDATE CFmdinfo,Customer SET CFmdinfo.FGroup = Customer.FromGroup,CFmdinfo.User = Customer.Usergroup,CFmdinfo.Csr=Customer.CSR, CFmdinfo.Nick =Customer.FromNick ,CFmdinfo.OperTime = Customer.CreateTime,CFmdinfo.simple = Customer.simple,CFmdinfo.fullname = Customer.fullname,CFmdinfo.Tel=Customer.telpnumber,CFmdinfo.Adress=Customer.address WHERE CFmdinfo.SeeidById = customer.SeeId");
                base.DataOperator.ExecuteNonQuery(ResourceStrings.Get(0x5000) + ResourceStrings.Get(0x5026) + ResourceStrings.Get(0x503b) + ResourceStrings.Get(0x504a));
                imported = int.Parse(base.DataOperator.ExecuteDataTable("select count(Seeid) from CFtemp").Rows[0][0].ToString());
            }
            return imported;
        }

        public bool deleteCFtmp()
        {
            // Passes an empty condition; CustomerImporter calls this after its counts are read.
            return base.DataOperator.OqlDelete(ResourceStrings.Get(0x5061), "");
        }

        public bool updateQQStat(CFEntity objCFEntity, string vwhere)
        {
            // Sets issalvo to 1 and copies salvo and salvotime from the entity.
            return base.DataOperator.OqlUpdate(ResourceStrings.Get(0x497c), "issalvo = '1',salvo = '" + objCFEntity.Salvo + "',salvotime = '" + objCFEntity.Salvotime + "'", vwhere);
        }

        public void BindCustomer(ComboBox cmb, string CName, string Seeid)
        {
        }

        public void Update_dtColumn(string sfield, string columnWidth)
        {
        }

        public DataTable SalStatic(string vwhere)
        {
            return null;
        }

        public DataTable GetCustTrackList(string seeid)
        {
            return base.DataOperator.OqlSelect("custtrack", "*", "seeid = '" + SqlText(seeid) + "'");
        }

        public bool AddCustTrack(string seeid, string sta, string username, string nick)
        {
            // TrackTime is session value 0 and IsOwner is 1.
            return base.DataOperator.OqlInsert("custtrack", new List<string> { "SeeID", "IsPass", "UserName", "TrackName", "TrackTime", "IsOwner" }, new List<string> { "'" + seeid + "'", "'" + sta + "'", "'" + username + "'", "'" + nick + "'", "'" + this.GetSessionValue(0) + "'", "'1'" });
        }

        public bool AddCustTrack_Import(string nick)
        {
            // Adds one track row per customer present in cftemp, with the 转出至 prefix removed from
            // CurrUserGroup; it reads CFtemp, so it must run before deleteCFtmp.
            base.DataOperator.ExecuteNonQuery("Insert into custtrack (UserName,TrackTime,IsPass,SeeID,CustUnit,CSR,TrackName,RGroup) Select replace(customer.CurrUserGroup,N'转出至',''),createtime,'新建',customer.Seeid,null,CSR,'" + nick + "','数据中心' from customer ,cftemp where customer.seeid = cftemp.Seeid");
            return true;
        }

        public bool AddCustTrack_Move(string nick, string condition)
        {
            // Records a transfer for the customer whose seeid is condition; TrackTime is session
            // value 0.
            base.DataOperator.ExecuteNonQuery("Insert into custtrack (UserName,TrackTime,IsPass,SeeID,CustUnit,CSR,TrackName,RGroup) Select replace(customer.CurrUserGroup,N'转出至',''),'" + this.GetSessionValue(0) + "','转出','" + condition + "',null,CSR,'" + nick + "','数据中心' from customer ,cftemp where customer.seeid = '" + condition + "'");
            return true;
        }
    }
}
