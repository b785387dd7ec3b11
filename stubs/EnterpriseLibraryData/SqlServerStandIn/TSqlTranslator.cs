// Part of the SQL Server stand-in on SQLite: rewrites exactly the T-SQL this program sends into SQLite SQL.
// [names] and @parameters pass as they are (SQLite has both). Handled: N'..' literals, '+' joining strings,
// [dbo]. prefixes, DELETE without FROM, (max) lengths, the ORM's paging batch ("SELECT @p = ...;"
// assigns an output parameter, OVER(ORDER BY @@ROWCOUNT) numbers rows in stored order, the page keeps
// its row order), and CREATE TABLE with IDENTITY columns (filled by a trigger when an INSERT omits them).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Microsoft.Practices.EnterpriseLibrary.Data.SqlServerStandIn
{
    internal sealed class TSqlStatement
    {
        public string Text;
        // The parameter a "SELECT @p = expr ..." statement assigns, else null.
        public string AssignedParameter;
        // The parameter names (with '@') the text uses.
        public List<string> Parameters;
    }

    internal static class TSqlTranslator
    {
        private enum Kind { String, Name, Parameter, Word, Number, Symbol }

        private sealed class Token
        {
            public Kind Kind;
            public string Text;
            // The blanks (and comments, as one blank) before the token, kept so the text stays as sent.
            public string Lead = " ";

            public Token(Kind kind, string text)
            {
                Kind = kind;
                Text = text;
            }

            public bool Is(string text)
            {
                return string.Equals(Text, text, StringComparison.OrdinalIgnoreCase);
            }
        }

        public static List<TSqlStatement> Translate(string sql, Func<string, bool> isStringParameter)
        {
            List<TSqlStatement> statements = new List<TSqlStatement>();
            foreach (List<Token> tokens in SplitStatements(Tokenize(sql)))
            {
                statements.AddRange(TranslateStatement(tokens, isStringParameter));
            }
            return statements;
        }

        private static List<Token> Tokenize(string sql)
        {
            List<Token> tokens = new List<Token>();
            StringBuilder lead = new StringBuilder();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                int start = i;
                if (char.IsWhiteSpace(c))
                {
                    while (i < sql.Length && char.IsWhiteSpace(sql[i])) i++;
                    lead.Append(sql, start, i - start);
                    continue;
                }
                if (c == '-' && At(sql, i + 1) == '-')
                {
                    while (i < sql.Length && sql[i] != '\n') i++;
                    lead.Append(' ');
                    continue;
                }
                if (c == '/' && At(sql, i + 1) == '*')
                {
                    int end = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = end < 0 ? sql.Length : end + 2;
                    lead.Append(' ');
                    continue;
                }
                if (c == '\'' || ((c == 'N' || c == 'n') && At(sql, i + 1) == '\''))
                {
                    // N'..' is an ordinary '..' literal in SQLite (all text is Unicode).
                    if (c != '\'') start = ++i;
                    i = Closing(sql, i, '\'');
                    tokens.Add(new Token(Kind.String, sql.Substring(start, i - start)));
                }
                else if (c == '[' || c == '"')
                {
                    i = Closing(sql, i, c == '[' ? ']' : '"');
                    tokens.Add(new Token(Kind.Name, sql.Substring(start, i - start)));
                }
                else if (c == '@' || char.IsLetter(c) || c == '_' || c == '#')
                {
                    i++;
                    while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '@' || sql[i] == '#' || sql[i] == '$')) i++;
                    string text = sql.Substring(start, i - start);
                    tokens.Add(new Token(c == '@' && !text.StartsWith("@@", StringComparison.Ordinal) ? Kind.Parameter : Kind.Word, text));
                }
                else if (char.IsDigit(c))
                {
                    while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '.')) i++;
                    tokens.Add(new Token(Kind.Number, sql.Substring(start, i - start)));
                }
                else
                {
                    string two = i + 1 < sql.Length ? sql.Substring(i, 2) : null;
                    i += (two == "<>" || two == "!=" || two == ">=" || two == "<=" || two == "||") ? 2 : 1;
                    tokens.Add(new Token(Kind.Symbol, sql.Substring(start, i - start)));
                }
                tokens[tokens.Count - 1].Lead = lead.ToString();
                lead.Clear();
            }
            return tokens;
        }

        private static char At(string s, int i)
        {
            return i < s.Length ? s[i] : '\0';
        }

        // The index after the quote that closes the one at i (a doubled quote is an escaped one).
        private static int Closing(string sql, int i, char quote)
        {
            i++;
            while (i < sql.Length)
            {
                if (sql[i] == quote)
                {
                    if (At(sql, i + 1) != quote) return i + 1;
                    i++;
                }
                i++;
            }
            return i;
        }

        private static IEnumerable<List<Token>> SplitStatements(List<Token> tokens)
        {
            List<Token> current = new List<Token>();
            int depth = 0;
            foreach (Token token in tokens)
            {
                if (token.Kind == Kind.Symbol && token.Text == "(") depth++;
                if (token.Kind == Kind.Symbol && token.Text == ")") depth--;
                if (depth == 0 && token.Kind == Kind.Symbol && token.Text == ";")
                {
                    if (current.Count > 0) yield return current;
                    current = new List<Token>();
                    continue;
                }
                current.Add(token);
            }
            if (current.Count > 0) yield return current;
        }

        private static IEnumerable<TSqlStatement> TranslateStatement(List<Token> t, Func<string, bool> isStringParameter)
        {
            string assigned = null;
            string orderPageBy = null;
            List<string> triggers = new List<string>();

            for (int i = 0; i < t.Count; i++)
            {
                // [dbo].[T] or [dbo] .[T] -> [T]
                if ((t[i].Is("dbo") || t[i].Is("[dbo]")) && i + 1 < t.Count && t[i + 1].Text == ".")
                {
                    Remove(t, i, 2);
                    i--;
                }
                // nvarchar(max), varbinary(max) -> nvarchar, varbinary
                else if (t[i].Text == "(" && i > 0 && t[i - 1].Kind == Kind.Word && i + 2 < t.Count && t[i + 1].Is("max") && t[i + 2].Text == ")")
                {
                    Remove(t, i, 3);
                    i--;
                }
                // '+' joining strings -> '||'
                else if (t[i].Kind == Kind.Symbol && t[i].Text == "+" && i > 0 && i + 1 < t.Count
                    && (IsString(t[i - 1], isStringParameter) || IsString(t[i + 1], isStringParameter)))
                {
                    t[i] = new Token(Kind.Symbol, "||");
                }
                // DELETE [T] WHERE ... -> DELETE FROM [T] WHERE ...
                else if (i == 0 && t[i].Is("DELETE") && i + 1 < t.Count && !t[i + 1].Is("FROM"))
                {
                    t.Insert(i + 1, new Token(Kind.Word, "FROM"));
                }
                // OVER(ORDER BY @@ROWCOUNT) -> OVER(): rows numbered in the order they are read.
                else if (t[i].Is("ORDER") && i + 3 < t.Count && t[i + 1].Is("BY") && t[i + 2].Is("@@ROWCOUNT") && t[i + 3].Text == ")")
                {
                    Remove(t, i, 3);
                    i--;
                }
            }

            if (t.Count > 2 && t[0].Is("SELECT") && t[1].Kind == Kind.Parameter && t[2].Text == "=")
            {
                assigned = t[1].Text;
                Remove(t, 1, 2);
            }
            else if (t.Count > 0 && t[0].Is("WITH"))
            {
                // WITH [cte] AS (... ROW_NUMBER() ...) SELECT ... WHERE [sort] BETWEEN a AND b: keep the page in [sort] order.
                int depth = 0;
                for (int i = 0; i < t.Count; i++)
                {
                    if (t[i].Text == "(") depth++;
                    if (t[i].Text == ")") depth--;
                    if (depth == 0 && t[i].Is("WHERE") && i + 2 < t.Count && t[i + 2].Is("BETWEEN")) orderPageBy = t[i + 1].Text;
                }
            }
            else if (t.Count > 2 && t[0].Is("CREATE") && t[1].Is("TABLE"))
            {
                TranslateIdentityColumns(t, triggers);
            }

            StringBuilder text = new StringBuilder();
            foreach (Token token in t)
            {
                text.Append(text.Length > 0 ? token.Lead : string.Empty).Append(token.Text);
            }
            if (orderPageBy != null) text.Append(" ORDER BY ").Append(orderPageBy);

            yield return new TSqlStatement
            {
                Text = text.ToString(),
                AssignedParameter = assigned,
                Parameters = t.Where(x => x.Kind == Kind.Parameter).Select(x => x.Text).Distinct(StringComparer.OrdinalIgnoreCase).ToList(),
            };
            foreach (string trigger in triggers)
            {
                yield return new TSqlStatement { Text = trigger, Parameters = new List<string>() };
            }
        }

        // Removes count tokens at index; the token after them keeps a blank before it.
        private static void Remove(List<Token> t, int index, int count)
        {
            if (index + count < t.Count)
            {
                string lead = t[index].Lead + t[index + count].Lead;
                t[index + count].Lead = lead.Length == 0 ? " " : lead;
            }
            t.RemoveRange(index, count);
        }

        private static bool IsString(Token token, Func<string, bool> isStringParameter)
        {
            return token.Kind == Kind.String || (token.Kind == Kind.Parameter && isStringParameter(token.Text));
        }

        // CREATE TABLE [T] (..., [ID] int IDENTITY(seed, step) NOT NULL, ...): the column drops IDENTITY and
        // NOT NULL, and a trigger gives a row inserted without it the next value.
        private static void TranslateIdentityColumns(List<Token> t, List<string> triggers)
        {
            string table = t[2].Text;
            int depth = 0;
            int columnStart = -1;
            for (int i = 3; i < t.Count; i++)
            {
                if (t[i].Text == "(" && ++depth == 1) { columnStart = i + 1; continue; }
                if (t[i].Text == ")") depth--;
                if (t[i].Text == "," && depth == 1) { columnStart = i + 1; continue; }
                if (depth != 1 || !t[i].Is("IDENTITY")) continue;

                string column = t[columnStart].Text;
                string seed = "1", step = "1";
                int length = 1;
                if (i + 5 < t.Count && t[i + 1].Text == "(" && t[i + 3].Text == "," && t[i + 5].Text == ")")
                {
                    seed = t[i + 2].Text;
                    step = t[i + 4].Text;
                    length = 6;
                }
                Remove(t, i, length);
                if (i + 1 < t.Count && t[i].Is("NOT") && t[i + 1].Is("NULL")) Remove(t, i, 2);
                i--;

                // The last value given is kept in [StandIn_Identity], so values of deleted rows are not given again.
                string name = table.Trim('[', ']', '"') + "_" + column.Trim('[', ']', '"');
                triggers.Add("CREATE TABLE IF NOT EXISTS [StandIn_Identity] ([Name] text PRIMARY KEY, [Value] bigint NOT NULL)");
                triggers.Add(string.Format(
                    "CREATE TRIGGER [{0}_identity] AFTER INSERT ON {1} FOR EACH ROW WHEN NEW.{2} IS NULL BEGIN " +
                    "INSERT OR REPLACE INTO [StandIn_Identity] ([Name], [Value]) VALUES ('{0}', MAX(" +
                    "IFNULL((SELECT [Value] FROM [StandIn_Identity] WHERE [Name] = '{0}'), ({3}) - ({4})), " +
                    "IFNULL((SELECT MAX({2}) FROM {1}), ({3}) - ({4}))) + ({4})); " +
                    "UPDATE {1} SET {2} = (SELECT [Value] FROM [StandIn_Identity] WHERE [Name] = '{0}') WHERE rowid = NEW.rowid; END",
                    name.Replace("'", "''"), table, column, seed, step));
            }
        }
    }
}
