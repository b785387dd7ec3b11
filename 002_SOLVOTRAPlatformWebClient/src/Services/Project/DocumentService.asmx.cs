/*
 * Serves project documents to the browser and deletes them in batches. DownLoadFile streams a
 * stored document record by its numeric key. DownLoadFileByUrl streams a file from the site's
 * disk, but first IsServerFile rules out paths outside the application root, build and data
 * folders, and program or configuration extensions. LoadGridData and DeleteTemplates forward to
 * the document controller, and DeleteTemplates first splits a comma-separated key list.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Web;
using System.Web.Script.Services;
using System.Web.Services;
using System.Web.UI.WebControls;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.ORM.Engine;

namespace SOLVOTRA.Platform.WebClient.Services.Project
{
    /// <summary>
    /// DocumentService 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    [ToolboxItem(false)]
    public class DocumentService : System.Web.Services.WebService
    {
        #region 文档管理方法

        /// <summary>
        /// 动态下载文件
        /// </summary>
        [WebMethod]
        public void DownLoadFile()
        {
            // 获取文档的主键
            string key = Context.Request["FileKey"];

            // FileKey must be a numeric string; a non-numeric value makes Convert.ToInt32 throw a
            // FormatException before any lookup.
            ProjDocumentFile file = ProjectControllerContext.Current.DocumentController.GetDocumentFile(Convert.ToInt32(key));
            if (file != null)
            {
                Context.Response.Clear();
                // The stored Type is appended right after the URL-encoded name, so it carries its
                // own leading dot, matching the ".doc" value other callers store.
                Context.Response.AppendHeader("Content-Disposition", "attachment;filename =" + Server.UrlEncode(file.Name) + file.Type);
                Context.Response.ContentType = "application/ms-word"; //HTTP头，设置了Content-Type为ms-word，即Word文档
                Context.Response.BinaryWrite(file.Body);
            }
            // End runs whether or not the file was found, so an unknown key yields an empty
            // response with no error status.
            Context.Response.End();
        }
      
        /// <summary>
        /// 加载数据表格数据
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat=ResponseFormat.Json)]
        public string LoadGridData(int pageIndex, int pageSize, string orderby)
        {
            return ProjectControllerContext.Current.DocumentController.GetPagingData(pageIndex, pageSize, orderby).ToJson();
        }

        /// <summary>
        /// 删除模板
        /// </summary>
        /// <param name="TemplateKeys"></param>
        /// <returns> Y- 成功； N-失败</returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat=ResponseFormat.Json)]
        public bool DeleteTemplates(string TemplateKeys)
        {
            string strKey = TemplateKeys;
            // Empty entries are dropped, so "3,,5," yields two keys; an empty string yields none,
            // and the method then returns true because 0 equals 0.
            string[] arrKey = strKey.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int result = 0;

            for (int i = 0; i < arrKey.Length; i++)
            {
                bool IsDelete = ProjectControllerContext.Current.DocumentController.DeleteDocument(Convert.ToInt32(arrKey[i]));
                if (IsDelete) result++;
            }

            // True only when every key was deleted; keys removed before a failed one stay removed.
            if (result == arrKey.Length)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        [WebMethod]
        public void DownLoadFileByUrl()
        {
            string Path = Context.Request["Path"];
            string fileName = Server.MapPath(Path);
            // A request that maps to a refused location is answered with 403 and no body.
            if (IsServerFile(fileName))
            {
                Context.Response.StatusCode = 403;
                Context.Response.End();
                return;
            }

            System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);

            Context.Response.Clear();
            Context.Response.ClearContent();
            Context.Response.ClearHeaders();
            Context.Response.AddHeader("Content-Disposition", "attachment;filename=" + Server.UrlEncode(fileInfo.Name));
            // The length comes from the file on disk, read before any bytes are written.
            Context.Response.AddHeader("Content-Length", fileInfo.Length.ToString());
            Context.Response.AddHeader("Content-Transfer-Encoding", "binary");
            Context.Response.ContentType = "application/octet-stream";
            Context.Response.ContentEncoding = System.Text.Encoding.GetEncoding("gb2312");
            Context.Response.WriteFile(fileInfo.FullName);
            Context.Response.Flush();
            Context.Response.End();
        }

        /// <summary>
        /// 判断是否为站点外或站点自身的程序、配置文件
        /// </summary>
        private static bool IsServerFile(string fileName)
        {
            string root = HttpRuntime.AppDomainAppPath;
            string full = System.IO.Path.GetFullPath(fileName);
            // GetFullPath has already resolved any ".." segments, so a path that climbs out of the
            // application root fails this prefix test and is refused.
            if (!full.StartsWith(root, StringComparison.OrdinalIgnoreCase))
                return true;
            // Example: with root C:\site\, the path C:\site\App_Data\a.txt gives relative
            // "app_data/a.txt", which the next check refuses; C:\site\Uploads\a.doc gives
            // "uploads/a.doc", which passes.
            string relative = full.Substring(root.Length).Replace('\\', '/').TrimStart('/').ToLowerInvariant();
            if (relative.StartsWith("bin/") || relative.StartsWith("obj/") || relative.StartsWith("app_"))
                return true;
            string ext = System.IO.Path.GetExtension(full).ToLowerInvariant();
            // The extension is lowercased and matched exactly, so "Web.CONFIG" is refused, while a
            // file with no extension yields an empty string and is allowed.
            return Array.IndexOf(new string[] { ".config", ".cs", ".vb", ".asax", ".asmx", ".aspx", ".ascx", ".master", ".ashx", ".svc", ".cshtml", ".vbhtml", ".csproj", ".vbproj", ".sln", ".resx", ".resources", ".sitemap", ".skin", ".browser", ".licx", ".mdf", ".ldf", ".dll", ".pdb" }, ext) >= 0;
        }

        #endregion


    }
}
