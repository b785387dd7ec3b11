namespace SOLVOTRA.VerifyCode.ImageVerifyCode
{
    /// <summary>
    /// Settings of a verify code drawn as an image.
    /// </summary>
    public class ImageVerifyCodeParameter : VerifyCodeParameter
    {
        /// <summary>
        /// Image width in pixels.
        /// </summary>
        public int ImageWidth { get; set; } = 85;

        /// <summary>
        /// Image height in pixels.
        /// </summary>
        public int ImageHeight { get; set; } = 26;
    }
}
