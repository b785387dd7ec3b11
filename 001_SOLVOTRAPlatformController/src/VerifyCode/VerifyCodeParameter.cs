namespace SOLVOTRA.VerifyCode
{
    /// <summary>
    /// Settings of a verify code.
    /// </summary>
    public class VerifyCodeParameter
    {
        /// <summary>
        /// Session key the code is kept under; login checks "loginVerifyCode".
        /// </summary>
        public string Key { get; set; } = "loginVerifyCode";

        /// <summary>
        /// Number of characters in the code.
        /// </summary>
        public int TextLength { get; set; } = 4;
    }
}
