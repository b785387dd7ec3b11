/*
 * Evaluates an arithmetic expression string by wrapping it in a generated class, compiling that
 * class in memory with the C# CodeDOM provider and calling its one method through reflection.
 * IsMathExpression reuses this path and only reports whether evaluation threw.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.CodeDom.Compiler;
using System.Reflection;

namespace SOLVOTRA.Utility
{
    /// <summary>
    /// 数学计算做拓展方法
    /// </summary>
    public static class MathExtensions
    {
        /// <summary>
        /// 计算表达式的值
        /// </summary>
        /// <param name="expression">表达式,例如(1 + 2 + 3 - 5 * 7) / 8</param>
        /// <returns>表达式的值</returns>
        public static double EvalExpression(string expression)
        {
            double result = 0;
            if (String.IsNullOrWhiteSpace(expression))
            {
                throw new ArgumentNullException("传入的表达式参数为空，不能用于计算。");
            }

            // The "N" Guid format gives 32 hex digits with no hyphens, so each call gets valid
            // identifiers of its own.
            string className = "EvalExpression" + Guid.NewGuid().ToString("N");
            string methodName = "Evel" + Guid.NewGuid().ToString("N");

            // Spaces are removed and every division gets a double factor, so "7/2" becomes
            // "7*1.0/2" and yields 3.5 rather than the integer 3.
            string codeText = expression.Replace(" ", "").Replace("/", "*1.0/");
            // Only digits, the operators + - * / %, parentheses and the decimal point pass, so
            // letters or other symbols are rejected before compiling.
            if (!Regex.IsMatch(codeText, @"^[0-9+\-*/().%]+$"))
            {
                throw new ArgumentException(String.Format("传入的字符串不是一个合法的数学表达式。", expression));
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("public class {0}", className)).AppendLine();
            sb.Append("{").AppendLine();
            sb.Append(string.Format("    public object {0}()", methodName)).AppendLine();
            sb.Append("    {").AppendLine();
            sb.Append(string.Format("        return {0};", codeText)).AppendLine();
            sb.Append("    }").AppendLine();
            sb.Append("}");
            CodeDomProvider compiler = null; ;
            CompilerParameters cp = null;
            CompilerResults cr = null;
            Assembly assembly = null;
            object instance = null;
            MethodInfo mi = null;
            object returnedValue = null;

            try
            {
                compiler = CodeDomProvider.CreateProvider("CSharp");
                cp = new CompilerParameters();
                cp.GenerateExecutable = false;
                cp.GenerateInMemory = true;
                cr = compiler.CompileAssemblyFromSource(cp, sb.ToString());
                assembly = cr.CompiledAssembly;
                instance = assembly.CreateInstance(className);
                mi = instance.GetType().GetMethod(methodName);
                returnedValue = mi.Invoke(instance, null);
                // The generated method returns the value boxed as object, so its ToString text is
                // parsed back into a double.
                result = Double.Parse(returnedValue.ToString());
            }
            catch
            {
                // Any exception from compiling, instantiating, invoking or parsing comes out as
                // this ArgumentException.
                throw new ArgumentException(String.Format("传入的字符串不是一个合法的数学表达式。", expression));
            }
            finally
            {
                if (compiler != null)
                {
                    compiler.Dispose();
                }
                GC.Collect();
            }

            return result;
        }

        /// <summary>
        /// Returns true when EvalExpression completes and false when it throws for any reason,
        /// including null or blank input.
        /// </summary>
        public static bool IsMathExpression(string expression)
        {
            try
            {
                MathExtensions.EvalExpression(expression);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
