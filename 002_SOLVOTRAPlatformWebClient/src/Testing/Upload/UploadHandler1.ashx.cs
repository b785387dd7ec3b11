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
                    saveFile(postedFile, folder, saveName);
                } catch (Exception ex) {
                    filename = "";
                }
            }

            context.Response.Write(filename);
        }
        private void saveFile(HttpPostedFile postedFile, String filepath, String saveName) {
            String saveFolder = System.Web.HttpContext.Current.Request.MapPath("~" + filepath + "/");
            if (!Directory.Exists(saveFolder)) {
                Directory.CreateDirectory(saveFolder);
            }

            try {
                postedFile.SaveAs(saveFolder + saveName);
            } catch (Exception ex) {
                throw new ApplicationException(ex.Message);
            }
        }

        public bool IsReusable {
            get {
                return false;
            }
        }
    }
}
