/*
 * Accepts one posted file and saves it under a folder named by the "folder" request parameter,
 * which must resolve inside the site's Upload folder. ProcessRequest checks the file name, then
 * saveFile checks the folder and writes the file. Any failure in either is caught, and the
 * plain-text response is then empty. On success the response is the posted file name.
 */
using System;
using System.Web;
using System.IO;

namespace SOLVOTRA.Platform.WebClient.Testing.Upload {
    /// <summary>
    /// UploadHandler1 的摘要说明
    /// </summary>
    public class UploadHandler1 : IHttpHandler {

        public void ProcessRequest(HttpContext context) {
            context.Response.ContentType = "text/plain";
            string filename = "";

            HttpPostedFile postedFile = context.Request.Files[0];
            string folder = context.Request.Params["folder"];

            if (null != postedFile) {
                try {
                    filename = System.IO.Path.GetFileName(postedFile.FileName);

                    String extend = System.IO.Path.GetExtension(postedFile.FileName);
                    String saveName = "uploadfile" + extend;
                    saveName = System.IO.Path.GetFileName(postedFile.FileName);
                    if (!isAllowedName(saveName)) {
                        throw new ApplicationException("File type not allowed.");
                    }
                    saveFile(postedFile, folder, saveName);
                } catch (Exception ex) {
                    // Clearing the name here is how a caller tells a rejected or failed upload
                    // from a saved one.
                    filename = "";
                }
            }

            context.Response.Write(filename);
        }
        private void saveFile(HttpPostedFile postedFile, String filepath, String saveName) {
            String saveFolder = System.Web.HttpContext.Current.Request.MapPath("~" + filepath + "/");
            // Uploads stay inside the site's Upload folder.
            String uploadRoot = Path.GetFullPath(System.Web.HttpContext.Current.Request.MapPath("~/Upload")).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // Both paths end in a separator, so a sibling folder such as UploadOld cannot pass the
            // prefix test; for example "/Upload/docs" passes, while "/Bin" throws.
            if (!(Path.GetFullPath(saveFolder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar).StartsWith(uploadRoot, StringComparison.OrdinalIgnoreCase)) {
                throw new ApplicationException("Folder not allowed.");
            }
            if (!Directory.Exists(saveFolder)) {
                Directory.CreateDirectory(saveFolder);
            }

            try {
                // SaveAs errors are rewrapped keeping only the message, which ProcessRequest then
                // discards.
                postedFile.SaveAs(saveFolder + saveName);
            } catch (Exception ex) {
                throw new ApplicationException(ex.Message);
            }
        }

        private static readonly String[] blockedExtensions = {
            ".aspx", ".asp", ".ashx", ".asmx", ".ascx", ".asax", ".axd", ".config", ".cs", ".vb",
            ".cshtml", ".vbhtml", ".svc", ".master", ".soap", ".rem", ".shtml", ".shtm", ".stm",
            ".asa", ".cer", ".cdx", ".idc", ".exe", ".dll", ".bat", ".cmd", ".php", ".pl", ".cgi", ".jsp", ".ps1"
        };

        private static bool isAllowedName(String name) {
            // Windows drops trailing dots and spaces, so "x.aspx." would be stored as x.aspx; a
            // colon could name a stream or drive.
            if (String.IsNullOrEmpty(name) || name.IndexOf(':') >= 0 || name != name.TrimEnd('.', ' ')) {
                return false;
            }
            // The extension is lowercased before lookup, so "Report.ASPX" is blocked while
            // "photo.jpg" passes.
            return Array.IndexOf(blockedExtensions, Path.GetExtension(name).ToLowerInvariant()) < 0;
        }

        public bool IsReusable {
            get {
                return false;
            }
        }
    }
}
