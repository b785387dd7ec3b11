using System;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Hosting;
using System.Web.SessionState;

namespace SOLVOTRA.Tests.Support
{
    /// <summary>
    /// A request outside any web host: sets HttpContext.Current to a context with an in-process
    /// session, and keeps the bytes the response sends. Pages can be created while it is current
    /// (Page's constructor reads configuration through the request's MapPath).
    /// </summary>
    public sealed class FakeWeb : SimpleWorkerRequest
    {
        readonly MemoryStream body = new MemoryStream();

        static FakeWeb()
        {
            if (AppDomain.CurrentDomain.GetData(".appVPath") == null) AppDomain.CurrentDomain.SetData(".appVPath", "/");
        }

        public HttpContext Context { get; }
        public HttpSessionState Session => Context.Session;

        /// <summary>New context for page?query (e.g. "Default.aspx", "a=1"), made current.</summary>
        public FakeWeb(string page = "Default.aspx", string query = "")
            : base("/", Path.GetTempPath(), page, query, new StringWriter())
        {
            Context = new HttpContext(this);
            SessionStateUtility.AddHttpSessionStateToContext(Context, new HttpSessionStateContainer(
                "fake", new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true,
                HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = Context;
        }

        byte[] posted;
        string postedType;

        /// <summary>New POST context for page whose body is posted as contentType (e.g. a multipart form), made current.</summary>
        public FakeWeb(string page, string contentType, byte[] body) : this(page)
        {
            posted = body;
            postedType = contentType;
        }

        /// <summary>New POST context for page with a multipart form: the fields, then one file part named "file".</summary>
        public static FakeWeb Multipart(string page, string boundary, string fileName, string fileType, byte[] file, params (string Name, object Value)[] fields)
        {
            MemoryStream body = new MemoryStream();
            Action<string> write = s => { byte[] x = Encoding.UTF8.GetBytes(s); body.Write(x, 0, x.Length); };
            foreach (var field in fields)
                write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + field.Name + "\"\r\n\r\n" + field.Value + "\r\n");
            write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"file\"; filename=\"" + fileName + "\"\r\nContent-Type: " + fileType + "\r\n\r\n");
            body.Write(file, 0, file.Length);
            write("\r\n--" + boundary + "--\r\n");
            return new FakeWeb(page, "multipart/form-data; boundary=" + boundary, body.ToArray());
        }

        public override string GetHttpVerbName() => posted == null ? base.GetHttpVerbName() : "POST";

        public override string GetKnownRequestHeader(int index) =>
            posted == null ? base.GetKnownRequestHeader(index)
            : index == HeaderContentType ? postedType
            : index == HeaderContentLength ? posted.Length.ToString() : base.GetKnownRequestHeader(index);

        public override byte[] GetPreloadedEntityBody() => posted ?? base.GetPreloadedEntityBody();

        public override bool IsEntireEntityBodyIsPreloaded() => posted != null || base.IsEntireEntityBodyIsPreloaded();

        public override string MapPath(string virtualPath) => Path.Combine(Path.GetTempPath(), virtualPath.TrimStart('/'));

        public override void SendResponseFromMemory(byte[] data, int length) => body.Write(data, 0, length);

        /// <summary>Flushes the response and returns every byte sent so far.</summary>
        public byte[] ResponseBytes()
        {
            Context.Response.Flush();
            return body.ToArray();
        }
    }
}
