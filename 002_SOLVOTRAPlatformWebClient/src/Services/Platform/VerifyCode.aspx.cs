/*
 * Adjusts the inherited image verification-code handler's default parameters to an 85 by 26 image
 * with four characters.
 */
using SOLVOTRA.VerifyCode;
using SOLVOTRA.VerifyCode.ImageVerifyCode;

namespace SOLVOTRA.Platform.WebClient.Services.Platform
{
    public class VerifyCode : WebImageVerifyCodeHandler
    {
        protected override VerifyCodeParameter GetVerifyCodeParameter()
        {
            // Only width, height and text length change here; every other setting keeps the base
            // class's value.
            ImageVerifyCodeParameter result = base.GetVerifyCodeParameter() as ImageVerifyCodeParameter;
            result.ImageWidth = 85;
            result.ImageHeight = 26;
            result.TextLength = 4;
            return result;
        }
    }
}
