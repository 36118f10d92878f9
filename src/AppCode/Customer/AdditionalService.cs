/*
 * Handles attachment requests against the ANNEX table, switching on the pagesize form field: dirop
 * creates a folder under sLocalPath, fileopen opens a stored file, and any other value is an
 * upload. An upload fills an AdditionalEntity from form fields, size-checks and saves each posted
 * file row, then calls Add_Additional. Add_Additional calls UpLoad_Addition, whose Flag decides
 * whether an ANNEX row is inserted or updated. Folder paths are sLocalPath plus session value 0.
 * Delete and open calls resolve the final path and require it to stay under sLocalPath. Each entry
 * point writes its results to the response and then ends it.
 */
namespace Com.TELMEBEX.AppCode.Customer
{
    using Com.AppCode.WorkPlan.Plan.Member;
    using Com.AppCode.WorkPlan.Plan.Task;
    using Com.Server.AppCode.App;
    using Com.Server.AppCode.Login;
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.IO;

    public partial class AdditionalService : Com.Server.AppCode.Rule.BusinessRule
    {
        /// <summary>
        /// Static, so one list is shared by every instance and every request in the application
        /// domain.
        /// </summary>
        public static List<AdditionalEntity> lstAdditional = new List<AdditionalEntity>();

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. O'Neil
        /// becomes O''Neil; null is returned as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value == null) ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Both paths go through Path.GetFullPath, so ..\ segments are collapsed before the prefix
        /// test. The added backslash keeps a sibling folder such as D:\files2 from matching a base
        /// of D:\files. For a base of D:\files, the path D:\files\..\x.txt resolves to D:\x.txt and
        /// returns false. The comparison ignores case.
        /// </summary>
        private bool IsInLocalPath(string filePath)
        {
            string basePath = Path.GetFullPath(sLocalPath + @"\");
            return Path.GetFullPath(filePath).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Upload, folder-creation and open requests share this entry point; whichever branch runs,
        /// the response is ended at the bottom, including after an exception caught in the upload
        /// branch.
        /// </summary>
        public void AddFiles()
        {
            string directoryName = this.GetSessionValue(0);
            // Any other pagesize value, including a missing one, is taken as an upload.
            if ((base.Request.Forms["pagesize"] != "dirop") && (base.Request.Forms["pagesize"] != "fileopen"))
            {
                try
                {
                    ListFilesTo sendto;
                    List<ListFilesTo> filesTo;
                    TaskEntity task;
                    List<MemberEntity> members;
                    WorkLogEntity workLog;
                    DataTable filedetails = base.Request.GetFileDetails();
                    AdditionalEntity additioinDetails = new AdditionalEntity();
                    additioinDetails.HostPath = sLocalPath + directoryName;
                    additioinDetails.SeeCustomerID = base.Request.Forms["seeID"];
                    additioinDetails.Source = base.Request.Forms["source"];
                    additioinDetails.Description = base.Request.Forms["remark"];
                    additioinDetails.Dir = base.Request.Forms["dir"];
                    // The work-log call runs before any file is processed, so it happens on every
                    // upload request; its return value becomes the entity's DocumentMainKey.
                    additioinDetails.DocumentMainKey = new WorkLogService().Add_WorkLog(base.Request.Forms.Get("source_mainkey"));
                    string ackeyStr = base.Request.Forms["OAckeystr"];
                    // Posted files are saved only when OAckeystr is missing or is one of the
                    // placeholder texts undefined, null or empty. Any other value skips the loop,
                    // but the ANNEX record below is still written.
                    if ((((ackeyStr == null) || (ackeyStr == "undefined")) || ((ackeyStr == "null") || (ackeyStr == ""))) && (filedetails != null))
                    {
                        int index = 0;
                        while (index < filedetails.Rows.Count)
                        {
                            // A row that fails the FileSize check is reported and left unsaved,
                            // and the loop moves on to the next row.
                            if (!new IOperator().FileSecurity(Convert.ToInt32(filedetails.Rows[index]["FileSize"])))
                            {
                                HttpRequest.Printf("上传文件过大！");
                            }
                            else
                            {
                                // The location returned by SaveUploadedFile replaces the row's
                                // Path, and the next line passes that new path on. The (string)
                                // casts throw if a column holds DBNull, which ends the whole
                                // upload in the catch below.
                                filedetails.Rows[index]["Path"] = this.SaveUploadedFile(filedetails.Rows[index]["Path"].ToString(), filedetails.Rows[index]["name"].ToString(), additioinDetails.Dir, additioinDetails.SeeCustomerID, base.Request.Forms["function"], additioinDetails.Description);
                                this.localhostImage((string) filedetails.Rows[index]["Path"], (string) filedetails.Rows[index]["SeeCustomerID"], (string) filedetails.Rows[index]["name"]);
                            }
                            index++;
                        }
                    }
                    // In result mode a fixed source text replaces the posted one and
                    // DocumentMainKey is cleared, discarding the key from the work-log call above.
                    if (base.Request.Forms.Get("resultMode") == "result")
                    {
                        additioinDetails.Source = "问题";
                        additioinDetails.DocumentMainKey = "";
                    }
                    // Source keeps only the text before the first '(', e.g. WF-任务单(3) becomes
                    // WF-任务单. A missing source form value makes IndexOf throw, which is caught and
                    // reported below.
                    int parenIndex = additioinDetails.Source.IndexOf("(");
                    if (parenIndex >= 0)
                    {
                        additioinDetails.Source = additioinDetails.Source.Substring(0, parenIndex);
                    }
                    // Add_Additional prints its own Flag and upload output and calls PrintEnd
                    // before the JSON echo on the next line is written.
                    new AdditionalService().Add_Additional(additioinDetails);
                    HttpRequest.Printf(JSON.Encode(additioinDetails));
                    // This test reads the raw source form value, not the trimmed Source, so only
                    // an exact WF-任务单 with savebutton 2 triggers the member fan-out and the work
                    // log.
                    if ((base.Request.Forms["source"].ToString() == "WF-任务单") && (base.Request.Forms["savebutton"].ToString() == "2"))
                    {
                        filesTo = new List<ListFilesTo>();
                        task = new TaskEntity();
                        // GetListFilesTo fills task through ref from the page task id, and the
                        // task's EmaillPeopleTag then selects the members who receive the file.
                        new TaskCenterUI().GetListFilesTo(base.Request.Forms["pagetaskid"], ref task);
                        members = new List<MemberEntity>();
                        new TaskCenterUI().GetMemberEntity(task.EmaillPeopleTag, out members);
                        int i = 0;
                        // One ListFilesTo is built per member, all pointing to the same file path
                        // and description. With no members nothing is sent, but the work log below
                        // is still saved.
                        while (i < members.Count)
                        {
                            sendto = new ListFilesTo();
                            sendto.FilesName = additioinDetails.Path;
                            sendto.ToNickName = members[i].Nick;
                            sendto.SeeCustomerID = "";
                            sendto.ToID = members[i].Sysid.ToString();
                            sendto.TaskID = base.Request.Forms["pagetaskid"];
                            sendto.FileDescription = base.Request.Forms["pagedescribe"];
                            filesTo.Add(sendto);
                            i++;
                        }
                        if (filesTo.Count > 0)
                        {
                            new FileToMemberService().AddFileToMember(filesTo);
                        }
                        workLog = new WorkLogEntity();
                        // The log text is HTML: the task id is URL-encoded inside the onclick link
                        // and the description is HTML-encoded before being placed in the markup.
                        workLog.CONTENT = "发送任务'<a onclick=OpenMenu('/Admin/Plan/Task_Detail.aspx?mainkey=" + HttpRequest.UrlEncode(base.Request.Forms["pagetaskid"]) + "')>" + task.Subject + "</a>'附件，描述为：" + System.Web.HttpUtility.HtmlEncode(base.Request.Forms["pagedescribe"]) + "，查看路径为<a href=DownEmail/" + additioinDetails.Path + ">附件</a>";
                        workLog.Quota = 0.1M;
                        workLog.To = base.Request.Forms["pagetaskid"];
                        workLog.Nick = LoginService.curUser.username;
                        workLog.DocLinks = task.Subject;
                        workLog.QualityOutLinks = task.Subject;
                        workLog.ResumeOutLinks = "";
                        workLog.Source = "WF-任务";
                        workLog.LinkMain = base.Request.Forms["pagetaskid"];
                        new WorkLogService().SaveMemberWorkLog(workLog);
                    }
                }
                catch (Exception exception)
                {
                    // Any exception in the upload branch is reported by its message only; the
                    // response is still ended at the bottom.
                    HttpRequest.Printf(exception.Message);
                }
            }
            else if (base.Request.Forms["pagesize"] == "dirop")
            {
                // The folder is sLocalPath plus session value 0; if it already exists nothing is
                // created and a message asking for a new folder is written.
                string dirPath = sLocalPath + directoryName;
                if (!Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }
                else
                {
                    HttpRequest.Write(("path:" + dirPath) + "已经存在，请重新开一个文件夹!");
                }
            }
            else if (base.Request.Forms["pagesize"] == "fileopen")
            {
                AdditionalEntity entity = new AdditionalEntity();
                entity.PATH = base.Request.Forms["filepath"];
                // Paths containing 文档样板 go through the document server's editor page instead of
                // being opened locally. The path and current user name are URL-encoded into the
                // query string, Process.Start runs on the server host with that URL, and the URL
                // is written back.
                if ((sLocalPath + entity.PATH).Contains("文档样板"))
                {
                    HttpRequest.PrintWrite("PATH");
                    ProcessStartInfo startInfo = new ProcessStartInfo();
                    startInfo.ErrorDialog = true;
                    entity.PATH = HttpRequest.UrlEncode(entity.PATH);
                    startInfo.FileName = "http://docserver.example:8080/contract/ofc/edit_blank.jsp?backscript=window.location.reload();&filePath=" + entity.PATH + "&userid=999&ofctype=word";
                    startInfo.FileName = startInfo.FileName + "&username=" + HttpRequest.UrlEncode(LoginService.curUser.username);
                    Process.Start(startInfo);
                    HttpRequest.PrintWrite(startInfo.FileName);
                }
                else
                {
                    // OpenFile performs its own path check and ends the response.
                    this.OpenFile(entity);
                }
            }
            HttpRequest.End();
        }

        /// <summary>
        /// Same three branches as AddFiles, but the caller supplies the document key instead of a
        /// work-log call. No SeeCustomerID is read from the form, the entity is not echoed as JSON,
        /// and there is no task fan-out.
        /// </summary>
        public void AddDocumentFiles(string document_Mainkey)
        {
            if ((base.Request.Forms["pagesize"] != "dirop") && (base.Request.Forms["pagesize"] != "fileopen"))
            {
                try
                {
                    // Unlike AddFiles, session value 0 is read inside the try, so a failure there
                    // is reported by the catch below.
                    string directoryName = this.GetSessionValue(0);
                    DataTable filedetails = base.Request.GetFileDetails();
                    AdditionalEntity additioinDetails = new AdditionalEntity();
                    additioinDetails.HostPath = sLocalPath + directoryName;
                    additioinDetails.Source = base.Request.Forms["source"];
                    additioinDetails.Description = base.Request.Forms["remark"];
                    additioinDetails.Dir = base.Request.Forms["dir"];
                    // The supplied key is still cleared below when resultMode is result.
                    additioinDetails.DocumentMainKey = document_Mainkey;
                    string ackeyStr = base.Request.Forms["OAckeystr"];
                    if ((((ackeyStr == null) || (ackeyStr == "undefined")) || ((ackeyStr == "null") || (ackeyStr == ""))) && (filedetails != null))
                    {
                        int index = 0;
                        while (index < filedetails.Rows.Count)
                        {
                            if (!new IOperator().FileSecurity(Convert.ToInt32(filedetails.Rows[index]["FileSize"])))
                            {
                                HttpRequest.Printf("上传文件过大！");
                            }
                            else
                            {
                                // As in AddFiles; SeeCustomerID here is whatever the new entity
                                // holds, since this method never assigns it.
                                filedetails.Rows[index]["Path"] = this.SaveUploadedFile(filedetails.Rows[index]["Path"].ToString(), filedetails.Rows[index]["name"].ToString(), additioinDetails.Dir, additioinDetails.SeeCustomerID, base.Request.Forms["function"], additioinDetails.Description);
                                this.localhostImage((string) filedetails.Rows[index]["Path"], (string) filedetails.Rows[index]["SeeCustomerID"], (string) filedetails.Rows[index]["name"]);
                            }
                            index++;
                        }
                    }
                    if (base.Request.Forms.Get("resultMode") == "result")
                    {
                        additioinDetails.Source = "问题";
                        additioinDetails.DocumentMainKey = "";
                    }
                    int parenIndex = additioinDetails.Source.IndexOf("(");
                    if (parenIndex >= 0)
                    {
                        additioinDetails.Source = additioinDetails.Source.Substring(0, parenIndex);
                    }
                    new AdditionalService().Add_Additional(additioinDetails);
                }
                catch (Exception exception)
                {
                    HttpRequest.Printf(exception.Message);
                }
            }
            else if (base.Request.Forms["pagesize"] == "dirop")
            {
                string dirPath = sLocalPath + this.GetSessionValue(0);
                if (!Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }
                else
                {
                    HttpRequest.Write(("path:" + dirPath) + "已经存在，请重新开一个文件夹!");
                }
            }
            else if (base.Request.Forms["pagesize"] == "fileopen")
            {
                AdditionalEntity entity = new AdditionalEntity();
                entity.PATH = base.Request.Forms["filepath"];
                if ((sLocalPath + entity.PATH).Contains("文档样板"))
                {
                    HttpRequest.PrintWrite("PATH");
                    ProcessStartInfo startInfo = new ProcessStartInfo();
                    startInfo.ErrorDialog = true;
                    entity.PATH = HttpRequest.UrlEncode(entity.PATH);
                    startInfo.FileName = "http://docserver.example:8080/contract/ofc/edit_blank.jsp?backscript=window.location.reload();&filePath=" + entity.PATH + "&userid=999&ofctype=word";
                    startInfo.FileName = startInfo.FileName + "&username=" + HttpRequest.UrlEncode(LoginService.curUser.username);
                    Process.Start(startInfo);
                    HttpRequest.PrintWrite(startInfo.FileName);
                }
                else
                {
                    this.OpenFile(entity);
                }
            }
            HttpRequest.End();
        }

        /// <summary>
        /// The ANNEX rows for seeid are deleted first, whether or not the file exists, so a Fail
        /// reply can still mean the database rows are gone.
        /// </summary>
        public void RemoveFiles(string seeid, string filename)
        {
            try
            {
                base.DataOperator.OqlDelete("ANNEX", "SEEID = '" + SqlText(seeid) + "'");
                // filename is appended to sLocalPath as given; IsInLocalPath resolves the result,
                // so a name such as ..\other.txt that leaves the folder is not deleted and Fail is
                // written.
                string filePath = sLocalPath + @"\" + filename;
                if (File.Exists(filePath) && this.IsInLocalPath(filePath))
                {
                    File.Delete(filePath);
                    HttpRequest.Printf("Success");
                }
                else
                {
                    HttpRequest.Printf("Fail");
                }
            }
            catch (Exception)
            {
                HttpRequest.Printf("Fail");
            }
            HttpRequest.End();
        }

        /// <summary>
        /// condition is appended right after the table name, so callers pass the whole clause, e.g.
        /// where SEEID = '...'. On error the message is written, the response is ended and null is
        /// returned.
        /// </summary>
        public DataTable GetAdditioinList(string condition)
        {
            try
            {
                return base.DataOperator.ExecuteDataTable("select * from ANNEX " + condition);
            }
            catch (Exception exception)
            {
                HttpRequest.Write(exception.Message);
                HttpRequest.End();
                return null;
            }
        }

        /// <summary>
        /// UpLoad_Addition decides Flag, and only a flagged entity is stored. An empty Tid means an
        /// insert; any other value updates the row whose TID equals Tid. The method returns true
        /// whether or not anything was written.
        /// </summary>
        public bool Add_Additional(AdditionalEntity additionalEntity)
        {
            this.UpLoad_Addition(additionalEntity);
            HttpRequest.PrintWrite(additionalEntity.Flag.ToString());
            if (additionalEntity.Flag)
            {
                if (additionalEntity.Tid == "")
                {
                    base.DataOperator.OqlInsert("ANNEX", additionalEntity.GetAddSql());
                }
                else
                {
                    base.DataOperator.OqlUpdate("ANNEX", additionalEntity.GetModSql(), "TID=" + additionalEntity.Tid);
                }
            }
            HttpRequest.PrintEnd();
            return true;
        }

        /// <summary>
        /// condition is the raw WHERE text for the delete; its result is not checked and true is
        /// always returned.
        /// </summary>
        public bool Delete_Additional(string condition)
        {
            base.DataOperator.OqlDelete("ANNEX", condition);
            HttpRequest.PrintEnd();
            return true;
        }

        /// <summary>
        /// Flag is the outcome. The file at HostPath\Path must exist, and its extension must match
        /// the fileformat list when one is posted. The user must also be an admin, hold one of the
        /// listed roles or pass the filesize check. When Flag ends true, RecordUpload runs in the
        /// finally block, even after an exception was printed.
        /// </summary>
        public void UpLoad_Addition(AdditionalEntity additionalEntity)
        {
            HttpRequest.PrintWrite("upload");
            try
            {
                try
                {
                    HttpRequest.Printf(additionalEntity.HostPath + @"\" + additionalEntity.Path);
                    string filePath = additionalEntity.HostPath + @"\" + additionalEntity.Path;
                    if (File.Exists(filePath))
                    {
                        int i;
                        bool formatAllowed = true;
                        string fileFormat = System.Web.HttpContext.Current.Request["fileformat"];
                        HttpRequest.Printf(fileFormat);
                        if ((fileFormat != null) && (fileFormat != ""))
                        {
                            // fileformat is a semicolon list, and each entry's text after its last
                            // dot must end the file path. For *.jpg;*.png the tests are EndsWith
                            // jpg and EndsWith png, so a.png matches. An entry with no dot is used
                            // whole, and the test is case-sensitive.
                            string[] formats = fileFormat.Split(new char[] { ';' });
                            HttpRequest.Printf(formats.Length.ToString());
                            i = 0;
                            while (i < formats.Length)
                            {
                                if ((formats[i] != null) && (formats[i] != ""))
                                {
                                    string[] parts = formats[i].Split(new char[] { '.' });
                                    if (filePath.EndsWith(parts[parts.Length - 1]))
                                    {
                                        // A match only sets Flag to true; nothing here resets it,
                                        // so a Flag that was already true stays true.
                                        additionalEntity.Flag = true;
                                    }
                                }
                                i++;
                            }
                            // With no fileformat posted, formatAllowed stays true and the format
                            // check is skipped.
                            formatAllowed = additionalEntity.Flag;
                        }
                        if (formatAllowed)
                        {
                            bool accepted = false;
                            try
                            {
                                HttpRequest.Printf(LoginService.curUser.GetRoleTid());
                                // Admins and users whose role tid appears in this fixed
                                // comma-separated list are accepted regardless of size, and Flag
                                // is set.
                                if (LoginService.curUser.isAdmin() || ("6210af93-2ae2-4e2d-8d36-c87ce43a1fb1,a4ae7cf7-3788-44a2-ae96-8a0f2264e3a9".IndexOf(LoginService.curUser.GetRoleTid()) >= 0))
                                {
                                    additionalEntity.Flag = true;
                                    accepted = true;
                                }
                                else if (new IOperator().FileSecurity(int.Parse(System.Web.HttpContext.Current.Request["filesize"])))
                                {
                                    // Passing the filesize check marks the file accepted but
                                    // leaves Flag as it was, so without an earlier format match
                                    // the record is not written.
                                    accepted = true;
                                }
                                else
                                {
                                    // An oversized file is deleted from disk and a failTask entry
                                    // is recorded. Flag is cleared so the finally block skips
                                    // RecordUpload.
                                    File.Delete(filePath);
                                    additionalEntity.Flag = false;
                                    new IOperator().RecordTask("failTask", "上传文件", this.GetSessionValue(0) + additionalEntity.Path);
                                    HttpRequest.Printf("上传文件过大！");
                                }
                            }
                            catch (Exception)
                            {
                            }
                            // A missing or non-numeric filesize makes int.Parse throw; the empty
                            // catch above swallows it, leaving accepted false and Flag unchanged.
                            if (accepted)
                            {
                                HttpRequest.Printf(additionalEntity.Path);
                                this.PrintUploadResult(additionalEntity.Path, additionalEntity.FileName);
                            }
                        }
                    }
                    else
                    {
                        HttpRequest.Printf("文件不存在！");
                    }
                }
                catch (Exception exception)
                {
                    HttpRequest.Printf(exception.ToString());
                }
            }
            finally
            {
                // Runs even when an exception was caught and printed above.
                if (additionalEntity.Flag)
                {
                    this.RecordUpload(additionalEntity);
                }
            }
            HttpRequest.PrintEnd();
        }

        /// <summary>
        /// Writes a plain success line and then a JSON object whose path is session value 0
        /// followed by path.
        /// </summary>
        private void PrintUploadResult(string path, string name)
        {
            string directoryName = this.GetSessionValue(0);
            HttpRequest.Printf("Upload success!");
            HttpRequest.Printf(@"{""success"":true, ""path"":" + JSON.Encode(directoryName + path) + "}");
        }

        /// <summary>
        /// The file is opened only when it exists and its resolved path starts with the resolved
        /// sLocalPath. A JSON success line is written, the file is started as a process on the
        /// server host, and the request waits for that process to exit. Exceptions are swallowed,
        /// and the response is ended in every case.
        /// </summary>
        public void OpenFile(AdditionalEntity additionalEntity)
        {
            string filePath = sLocalPath + @"\" + additionalEntity.Path;
            HttpRequest.Printf(filePath);
            if (File.Exists(filePath) && (sLocalPath != null) && Path.GetFullPath(filePath).StartsWith(Path.GetFullPath(sLocalPath), StringComparison.OrdinalIgnoreCase))
            {
                try
                {
                    HttpRequest.Printf(@"{""success"":true, ""path"":" + JSON.Encode(this.GetSessionValue(0) + additionalEntity.Path) + "}");
                    Process process = new Process();
                    process.StartInfo = new ProcessStartInfo(filePath);
                    process.Start();
                    process.WaitForExit();
                    process.Dispose();
                    HttpRequest.PrintEnd();
                }
                catch (Exception)
                {
                }
            }
            HttpRequest.End();
        }

        /// <summary>
        /// Deletes the ANNEX rows and file for seeid, then handles the current request as an upload
        /// through AddFiles. Both write to the response and call HttpRequest.End, and true is
        /// returned regardless of their outcome.
        /// </summary>
        public bool ReFiles(string seeid, string filename)
        {
            this.RemoveFiles(seeid, filename);
            this.AddFiles();
            return true;
        }
    }
}
