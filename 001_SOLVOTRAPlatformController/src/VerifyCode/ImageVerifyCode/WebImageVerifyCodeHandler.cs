using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;

namespace SOLVOTRA.VerifyCode.ImageVerifyCode
{
    /// <summary>
    /// Page that answers with a PNG image of a random code and keeps the code in the session.
    /// </summary>
    public class WebImageVerifyCodeHandler : Page, IRequiresSessionState
    {
        const string Chars = "23456789ABCDEFGHJKLMNPQRSTUVWXYZ";

        /// <summary>
        /// Settings for this request; subclasses adjust the result of the base call.
        /// </summary>
        protected virtual VerifyCodeParameter GetVerifyCodeParameter()
        {
            return new ImageVerifyCodeParameter();
        }

        /// <summary>
        /// Draws a new code into the response and stores it under the parameter's key.
        /// </summary>
        public override void ProcessRequest(HttpContext context)
        {
            ImageVerifyCodeParameter parameter = (ImageVerifyCodeParameter)GetVerifyCodeParameter();
            Random random = new Random(Guid.NewGuid().GetHashCode());
            StringBuilder code = new StringBuilder();
            for (int i = 0; i < parameter.TextLength; i++)
            {
                code.Append(Chars[random.Next(Chars.Length)]);
            }
            context.Session[parameter.Key] = code.ToString();

            using (Bitmap image = new Bitmap(parameter.ImageWidth, parameter.ImageHeight))
            using (Graphics g = Graphics.FromImage(image))
            using (Font font = new Font(FontFamily.GenericSansSerif, parameter.ImageHeight * 0.6f, FontStyle.Bold, GraphicsUnit.Pixel))
            using (MemoryStream stream = new MemoryStream())
            {
                g.Clear(Color.White);
                for (int i = 0; i < 6; i++)
                {
                    g.DrawLine(Pens.Silver, random.Next(image.Width), random.Next(image.Height), random.Next(image.Width), random.Next(image.Height));
                }
                float step = (float)image.Width / Math.Max(1, code.Length);
                for (int i = 0; i < code.Length; i++)
                {
                    g.DrawString(code[i].ToString(), font, Brushes.DarkBlue, i * step + random.Next(3), random.Next(Math.Max(1, image.Height - (int)font.Size)));
                }
                image.Save(stream, ImageFormat.Png);

                context.Response.Clear();
                context.Response.ContentType = "image/png";
                context.Response.Cache.SetCacheability(HttpCacheability.NoCache);
                context.Response.BinaryWrite(stream.ToArray());
            }
        }

        /// <summary>
        /// Whether code matches the one kept under key in the current session. The code stays in the
        /// session, so a pre-check and the login that follows can both see it.
        /// </summary>
        public static bool CheckVerifyCode(string code, string key, StringComparison comparison)
        {
            HttpContext context = HttpContext.Current;
            string expected = context == null || context.Session == null ? null : context.Session[key] as string;
            return expected != null && code != null && string.Equals(expected, code, comparison);
        }
    }
}
