/*
 * On a first GET, serves a file from inside the site either as a download or as a short JSON
 * description, chosen by the action query value. Page_Load resolves the path query value against
 * this page's folder and normalizes it. It refuses anything outside the site root or missing, then
 * maps the extension to a MIME type through mime_types before handing off to GetFile or GetInfo.
 * Every failure writes a one-line JSON error and ends the response.
 */
using System;
using System.Web;
using System.IO;
using System.Text;

namespace SOLVOTRA.Platform.WebClient.Testing.Download
{
    public partial class JDownload : Controller.Web.UI.AjaxPageBase
    {
        /// <summary>
        /// Twelve extension-to-MIME pairs with lowercase extensions. The lookup loop is bounded by
        /// the literal 12, so adding a row means changing both the array size and that bound.
        /// </summary>
        private string[,] mime_types = new System.String[12, 2] {
                    { "pdf",  "application/pdf" }, 
                    { "txt",  "text/plain" }, 
                    { "html",  "text/html" }, 
                    { "htm",  "text/html" }, 
                    { "zip",  "application/zip" }, 
                    { "doc",  "application/msword" }, 
                    { "xls",  "application/vnd.ms-excel" }, 
                    { "ppt",  "application/vnd.ms-powerpoint" }, 
                    { "gif",  "image/gif" }, 
                    { "png","image/png" }, 
                    { "jpeg","image/jpg" }, 
                    { "jpg","image/jpg" } 
                };

        /// <summary>
        /// Per-request values set in Page_Load; GetFile reads path again for its
        /// Content-Disposition header.
        /// </summary>
        string ext = null;
        string path = null;
        string action = null;

        protected void Page_Load(object sender, EventArgs e)
        {
            // A postback never serves a file and gets the "No repeat." error instead.
            if (!IsPostBack)	// 页面第一次加载
            {
                action = Request["action"];	// 返回值: download|info
                path = Request["path"];		// 返回值: ../files/Desert.jpg ; 格式的相对路径

                if (action != null && path != null && action.Length > 0 && path.Length > 0)	// 参数验证
                {
                    // 获取网站的绝对物理路径,当客户端访问时获取
                    string ff_path = Server.MapPath(".") + "\\" + path.Replace('/', '\\');	// 返回值: D:\DeployCenter\_TemplateTestSite/../files/Desert.jpg ; 格式的绝对路径
                    // Resolves ".." segments so the site check sees the real location. With the
                    // page in C:\site\Testing\Download and path ../files/a.jpg,
                    // C:\site\Testing\Download\..\files\a.jpg becomes C:\site\Testing\files\a.jpg.
                    ff_path = Path.GetFullPath(ff_path);
                    bool inSite = IsInsideSite(ff_path);
                    FileInfo fileinfo = new FileInfo(ff_path);

                    if (inSite && fileinfo.Exists)
                    {
                        // Extension keeps the leading dot, so ".JPG" becomes "JPG" here. The
                        // lookup below lowercases it, so letter case in file names does not
                        // matter.
                        ext = fileinfo.Extension.Replace(".", "");
                        bool ext_flag = false;
                        string mime_type = "application/force-download";	// 默认mime类型

                        // 验证文件的mime类型是否存在
                        for (int i = 0; i < 12; i++)
                        {
                            // The first matching row wins, and its MIME type replaces the
                            // force-download default.
                            if (ext.ToLower().Equals(mime_types[i, 0]))
                            {
                                ext_flag = true;
                                mime_type = mime_types[i, 1];	// 获取对应的mime类型
                                break;
                            }
                        }
                        // Response.End stops the request here, so an unknown type gets only the
                        // error and neither branch below runs.
                        if (!ext_flag)
                        {
                            Response.Write("{\"error\":\"unknown file type.\"}");
                            Response.End();
                        }
                        // action为下载时
                        if (action.Equals("download"))
                        {
                            // 获取并响应文件的内容
                            GetFile(ff_path, mime_type, fileinfo.Length);
                        }
                        else
                        {
                            // Any action other than exactly "download", compared case-sensitively,
                            // takes this info branch; "Download" and "info" both end up here.
                            GetInfo(fileinfo.Name, ext, fileinfo.Length);
                        }
                    }
                    else
                    {
                        Response.Write("{\"error\":\"File Not Exists.\"}");
                        Response.End();
                    }
                }
                else
                {
                    Response.Write("{\"error\":\"Empty Param.\"}");
                    Response.End();
                }
            }
            else
            {
                Response.Write("{\"error\":\"No repeat.\"}");
                Response.End();
            }
        }

        // 判断文件是否位于网站根目录之内
        private bool IsInsideSite(string fullPath)
        {
            // A trailing separator is added so prefix matching stops at a folder boundary:
            // C:\site2\x is not taken as inside C:\site. The comparison ignores case, as Windows
            // paths do.
            string root = Path.GetFullPath(Server.MapPath("~/"));
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            return fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        // 获取文件的内容
        private void GetFile(string filePath, string contentType, long fileSize)
        {
            // Discards anything already buffered so the file is the only body sent.
            Response.ClearContent();		// 去掉页面的html代码
            Response.AddHeader("Pragma", "public");
            Response.AddHeader("Expires", "0");
            Response.AddHeader("Cache-Control", "must-revalidate, pre-check=0");
            Response.AddHeader("Content-Disposition", "attachment; filename=" + path);	// 返回输出到客户端下载另存为对话框
            Response.AddHeader("Content-Type", contentType);
            Response.AddHeader("Content-Transfer-Encoding", "binary");
            // The length is the size FileInfo measured in Page_Load.
            Response.AddHeader("Content-Length", fileSize.ToString());
            // TransmitFile streams the file from disk without loading it into memory.
            Response.TransmitFile(filePath);
        }

        // 获取文件的类型及文件大小
        private void GetInfo(string fileName, string extension, long fileSize)
        {
            // Name and extension pass through the JScript escape function, so quotes and non-ASCII
            // characters are percent-encoded. The size is whole kilobytes by integer division:
            // 1,500 bytes gives 1, and 900 bytes gives 0.
            Response.Write("{\"filename\":\"" + Microsoft.JScript.GlobalObject.escape(fileName)
                + "\",\"filetype\":\"" + Microsoft.JScript.GlobalObject.escape(extension)
                + "\",\"filesize\":" + (fileSize / 1024) + "}");
        }
    }
}
