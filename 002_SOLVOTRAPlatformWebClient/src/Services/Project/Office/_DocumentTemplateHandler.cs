/*
 * Serves and stores document template bodies for an Office control through OfficeHandler's open
 * and save hooks. Open looks up a template by the templateKey request value, then its file by
 * TemplateFileKey, and writes the raw bytes. Save reads the first uploaded file and either updates
 * the keyed template or adds a new one. Implementing IRequiresSessionState gives both hooks access
 * to session state.
 */
using SOLVOTRA.OfficeControl;
using System;
using System.IO;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.Utility;

namespace SOLVOTRA.Platform.WebClient.Services.Project.Office
{
    public class _DocumentTemplateHandler : OfficeHandler, System.Web.SessionState.IRequiresSessionState
    {
        public override void ProcessOpen(System.Web.HttpContext context)
        {
            string templateKey = context.Request["templateKey"];
            if (!string.IsNullOrWhiteSpace(templateKey))
            {
                // A key that is not numeric makes Convert.ToInt32 throw; a missing or blank key
                // skips the lookup entirely.
                var template = ProjectControllerContext.Current.DocumentController.GetDocumentTemplate(Convert.ToInt32(templateKey));
                if (template != null)
                {
                    var templateFile = ProjectControllerContext.Current.DocumentController.GetDocumentTemplateFile(template.TemplateFileKey);
                    if (templateFile != null)
                    {
                        // Bytes are written only when both the template and its file are found;
                        // any miss falls through to an empty response body.
                        context.Response.BinaryWrite(templateFile.Body);
                    }
                }
            }
            // Ending the response here stops the request once the body is written.
            context.Response.End();
        }

        public override void ProcessSave(System.Web.HttpContext context)
        {
            string templateKey = context.Request["templateKey"];
            string templateName = context.Request["templateName"];
            // Takes the first posted file; a request without files fails at this index.
            System.Web.HttpPostedFile file = context.Request.Files[0];
            System.IO.Stream stream = file.InputStream;

            // The buffer is sized from the stream's full length and filled by a single Read call.
            byte[] buffer = new byte[stream.Length];
            stream.Read(buffer, 0, buffer.Length);

            // A key means edit and no key means create; the plain-text reply tells the client
            // which one happened.
            if (!string.IsNullOrWhiteSpace(templateKey))
            {
                ProjectControllerContext.Current.DocumentController.UpdateDocumentTemplate(Convert.ToInt32(templateKey), templateName, buffer);
                context.Response.Write("编辑成功");
            }
            else
            {
                ProjectControllerContext.Current.DocumentController.AddDocumentTemplate(templateName, buffer);
                context.Response.Write("添加成功");
            }
            context.Response.End();
        }
    }
}
