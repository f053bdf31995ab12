// Stand-in for SQL Server (see README): translates the T-SQL that EF's SqlProviderServices and this project's
// repositories write into PostgreSQL. Covers what the project uses, not T-SQL at large:
// [x] -> "x" lower-cased, N'..' -> '..', TOP (n) -> LIMIT n at the same paren level, INSERT without INTO, DELETE without FROM,
// @0 -> @p0, type names (bit, uniqueidentifier, datetime2, nvarchar(max), ...), ISNULL -> COALESCE, ASC/DESC with
// SQL Server's NULL order, UNPIVOT -> CROSS JOIN LATERAL (VALUES ...) without NULLs, DECLARE/SET/IF/BEGIN/RETURN
// batches -> a PL/pgSQL DO block (parsed with ScriptDom), EXEC proc args -> CALL proc(args).
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    public static class TSqlTranslator
    {
        static readonly ConcurrentDictionary<string, string> cache = new ConcurrentDictionary<string, string>();

        static readonly Dictionary<string, string> types = new Dictionary<string, string>
        {
            { "BIT", "smallint" }, { "TINYINT", "smallint" }, { "UNIQUEIDENTIFIER", "uuid" }, { "DATETIME2", "timestamp" },
            { "DATETIME", "timestamp" }, { "SMALLDATETIME", "timestamp" }, { "DATETIMEOFFSET", "timestamptz" },
            { "NVARCHAR", "varchar" }, { "NCHAR", "char" }, { "NTEXT", "text" }, { "IMAGE", "bytea" }, { "VARBINARY", "bytea" },
        };

        public static string Translate(string tsql) { return cache.GetOrAdd(tsql, Run); }

        /// <summary>A parameter's name as the translated text uses it: no '@', lower case, "p" before a leading digit.</summary>
        public static string ParameterName(string name)
        {
            name = name.TrimStart('@').ToLowerInvariant();
            return name.Length > 0 && char.IsDigit(name[0]) ? "p" + name : name;
        }

        static string Run(string tsql)
        {
            var parser = new TSql150Parser(true);
            IList<ParseError> errors;
            var tokens = parser.GetTokenStream(new StringReader(tsql), out errors);
            var first = Next(tokens, 0);
            // Text with no tokens other than blanks and comments is returned as given.
            if (first >= tokens.Count) return tsql;
            switch (tokens[first].TokenType)
            {
                case TSqlTokenType.Declare:
                    var script = (TSqlScript)parser.Parse(new StringReader(tsql), out errors);
                    // Only DECLARE batches are checked for parse errors; other text is translated
                    // token by token and any error is left for PostgreSQL to report, whereas SQL
                    // Server would reject it itself.
                    if (errors.Count > 0) throw new System.Data.DataException("T-SQL: " + errors[0].Message + " at line " + errors[0].Line);
                    return new Script(script.ScriptTokenStream).Run(script);
                case TSqlTokenType.Exec:
                case TSqlTokenType.Execute:
                    var end = first + 1;
                    while (end + 1 < tokens.Count && (tokens[end + 1].TokenType == TSqlTokenType.Dot || IsName(tokens[end + 1]))) end++;
                    var writer = new Writer(tokens, null);
                    return "CALL " + writer.Run(first + 1, end).Trim() + "(" + writer.Run(end + 1, tokens.Count - 1).Trim().TrimEnd(';') + ")";
                default:
                    return new Writer(tokens, null).Run(0, tokens.Count - 1);
            }
        }

        static bool IsName(TSqlParserToken t)
        {
            return t.TokenType == TSqlTokenType.Identifier || t.TokenType == TSqlTokenType.QuotedIdentifier;
        }

        static string Name(TSqlParserToken t)
        {
            return (t.TokenType == TSqlTokenType.QuotedIdentifier ? t.Text.Substring(1, t.Text.Length - 2) : t.Text).ToLowerInvariant();
        }

        /// <summary>Index of the first token at or after i that is not blank or a comment.</summary>
        static int Next(IList<TSqlParserToken> t, int i)
        {
            while (i < t.Count && (t[i].TokenType == TSqlTokenType.WhiteSpace || t[i].TokenType == TSqlTokenType.SingleLineComment
                || t[i].TokenType == TSqlTokenType.MultilineComment || t[i].TokenType == TSqlTokenType.EndOfFile)) i++;
            return i;
        }

        /// <summary>Index of the parenthesis closing the one at i.</summary>
        static int Close(IList<TSqlParserToken> t, int i)
        {
            for (int depth = 0; ; i++)
            {
                if (t[i].TokenType == TSqlTokenType.LeftParenthesis) depth++;
                if (t[i].TokenType == TSqlTokenType.RightParenthesis && --depth == 0) return i;
            }
        }

        /// <summary>Writes a token range as PostgreSQL. Variables named in vars are PL/pgSQL variables ("@name"), others parameters.</summary>
        class Writer
        {
            readonly IList<TSqlParserToken> t;
            readonly HashSet<string> vars;
            public Writer(IList<TSqlParserToken> tokens, HashSet<string> vars) { t = tokens; this.vars = vars; }

            public string Run(int from, int to)
            {
                var sb = new StringBuilder();
                var limits = new List<string> { null };
                for (int i = from; i <= to && i < t.Count; i++)
                {
                    var text = t[i].Text;
                    var up = (text ?? "").ToUpperInvariant();
                    switch (t[i].TokenType)
                    {
                        case TSqlTokenType.EndOfFile: continue;
                        case TSqlTokenType.QuotedIdentifier: text = "\"" + Name(t[i]) + "\""; break;
                        case TSqlTokenType.UnicodeStringLiteral: text = text.Substring(1); break;
                        case TSqlTokenType.Variable:
                            text = vars != null && vars.Contains(up) ? "\"" + text.ToLowerInvariant() + "\"" : "@" + ParameterName(text);
                            break;
                        case TSqlTokenType.Top:
                            var a = Next(t, i + 1);
                            if (t[a].TokenType == TSqlTokenType.LeftParenthesis) { var b = Close(t, a); limits[limits.Count - 1] = Run(a + 1, b - 1); i = b; }
                            else { limits[limits.Count - 1] = t[a].Text; i = a; }
                            continue;
                        case TSqlTokenType.LeftParenthesis: limits.Add(null); break;
                        case TSqlTokenType.RightParenthesis: Flush(sb, limits); if (limits.Count > 1) limits.RemoveAt(limits.Count - 1); break;
                        case TSqlTokenType.Semicolon: Flush(sb, limits); break;
                        case TSqlTokenType.Insert: if (t[Next(t, i + 1)].TokenType != TSqlTokenType.Into) text += " INTO"; break;
                        case TSqlTokenType.Delete: if (t[Next(t, i + 1)].TokenType != TSqlTokenType.From) text += " FROM"; break;
                        // Only an explicit ASC gets NULLS FIRST; an ORDER BY item with no
                        // direction keeps PostgreSQL's default of NULLs last, whereas SQL Server
                        // puts NULLs first.
                        case TSqlTokenType.Asc: text += " NULLS FIRST"; break;
                        case TSqlTokenType.Desc: text += " NULLS LAST"; break;
                        case TSqlTokenType.Unpivot: i = Unpivot(sb, i); continue;
                        case TSqlTokenType.Identifier:
                            string mapped;
                            // COALESCE takes its result type from all of its arguments, whereas
                            // SQL Server's ISNULL takes the type of the first.
                            if (up == "ISNULL") text = "COALESCE";
                            else if (types.TryGetValue(up, out mapped))
                            {
                                text = mapped;
                                var p = Next(t, i + 1);
                                if (p < t.Count && t[p].TokenType == TSqlTokenType.LeftParenthesis && (mapped == "bytea" || t[Next(t, p + 1)].Text.ToUpperInvariant() == "MAX"))
                                {
                                    if (mapped != "bytea") text = "text";
                                    i = Close(t, p);
                                }
                            }
                            break;
                    }
                    sb.Append(text);
                }
                Flush(sb, limits);
                return sb.ToString();
            }

            static void Flush(StringBuilder sb, List<string> limits)
            {
                if (limits[limits.Count - 1] == null) return;
                sb.Append(" LIMIT ").Append(limits[limits.Count - 1]).Append(' ');
                limits[limits.Count - 1] = null;
            }

            /// <summary>
            /// src UNPIVOT (value FOR name IN (c1, c2)) AS alias -> src CROSS JOIN LATERAL (SELECT * FROM (VALUES ('c1', c1), ('c2', c2))
            /// AS u(name, value) WHERE value IS NOT NULL) AS alias; the values are text where the query compares them with the name.
            /// </summary>
            int Unpivot(StringBuilder sb, int i)
            {
                var open = Next(t, i + 1);
                var close = Close(t, open);
                var inner = Enumerable.Range(open + 1, close - open - 1).Where(k => Next(t, k) == k).ToList();
                string value = Name(t[inner[0]]), name = Name(t[inner[2]]);
                var columns = inner.Where(k => k > inner[4] && IsName(t[k])).Select(k => Name(t[k])).ToList();
                var aliasAt = Next(t, close + 1);
                if (t[aliasAt].TokenType == TSqlTokenType.As) aliasAt = Next(t, aliasAt + 1);
                var names = t.Where(k => IsName(k) || k.TokenType == TSqlTokenType.EqualsSign).Select(k => k.TokenType == TSqlTokenType.EqualsSign ? "=" : Name(k)).ToList();
                var asText = Enumerable.Range(1, names.Count - 2).Any(k => names[k] == "=" && (names[k - 1] == name && names[k + 1] == value || names[k - 1] == value && names[k + 1] == name));
                sb.Append("CROSS JOIN LATERAL (SELECT * FROM (VALUES ")
                  .Append(string.Join(", ", columns.Select(c => "('" + c + "', \"" + c + "\"" + (asText ? "::text" : "") + ")")))
                  .Append(") AS u(\"" + name + "\", \"" + value + "\") WHERE \"" + value + "\" IS NOT NULL) AS \"" + Name(t[aliasAt]) + "\"");
                return aliasAt;
            }
        }

        /// <summary>A DECLARE/SET/SELECT @v =/IF/BEGIN..END/RETURN batch as a PL/pgSQL DO block (run without parameters).</summary>
        class Script
        {
            readonly HashSet<string> vars = new HashSet<string>();
            readonly StringBuilder declare = new StringBuilder();
            readonly Writer writer;
            public Script(IList<TSqlParserToken> tokens) { writer = new Writer(tokens, vars); }

            public string Run(TSqlScript script)
            {
                var body = string.Concat(script.Batches.SelectMany(b => b.Statements).Select(Statement));
                return "DO $$ DECLARE " + declare + "BEGIN " + body + "END $$";
            }

            string Text(TSqlFragment f) { return Text(f.FirstTokenIndex, f.LastTokenIndex); }
            string Text(int from, int to) { return writer.Run(from, to).Trim().TrimEnd(';').Trim(); }
            string Var(VariableReference v) { return "\"" + v.Name.ToLowerInvariant() + "\""; }

            string Statement(TSqlStatement s)
            {
                if (s is DeclareVariableStatement)
                {
                    foreach (var d in ((DeclareVariableStatement)s).Declarations)
                    {
                        vars.Add(d.VariableName.Value.ToUpperInvariant());
                        // Variables are declared at the top of the DO block, so a DECLARE's
                        // initial value is computed when the block starts, not at its place in the
                        // batch as in T-SQL.
                        declare.Append("\"" + d.VariableName.Value.ToLowerInvariant() + "\" " + Text(d.DataType) + (d.Value != null ? " := " + Text(d.Value) : "") + "; ");
                    }
                    return "";
                }
                if (s is SetVariableStatement)
                    return Var(((SetVariableStatement)s).Variable) + " := " + Text(((SetVariableStatement)s).Expression) + "; ";
                var select = s as SelectStatement;
                var query = select?.QueryExpression as QuerySpecification;
                if (query != null && query.SelectElements.All(e => e is SelectSetVariable))
                {
                    var sets = query.SelectElements.Cast<SelectSetVariable>().ToList();
                    return "SELECT " + string.Join(", ", sets.Select(e => Text(e.Expression))) + " INTO " + string.Join(", ", sets.Select(e => Var(e.Variable)))
                        + (query.FromClause != null ? " " + Text(query.FromClause.FirstTokenIndex, s.LastTokenIndex) : "") + "; ";
                }
                // A SELECT that sets no variables runs as PERFORM and its rows are discarded,
                // whereas SQL Server would return them to the caller; the DO block returns no
                // result set.
                if (select != null) return "PERFORM " + Text(s.FirstTokenIndex + 1, s.LastTokenIndex) + "; ";
                var ifs = s as IfStatement;
                if (ifs != null)
                    return "IF " + Text(ifs.Predicate) + " THEN " + Statement(ifs.ThenStatement)
                        + (ifs.ElseStatement != null ? "ELSE " + Statement(ifs.ElseStatement) : "") + "END IF; ";
                if (s is BeginEndBlockStatement) return string.Concat(((BeginEndBlockStatement)s).StatementList.Statements.Select(Statement));
                // Any return value is dropped, whereas SQL Server's RETURN n hands back a status
                // code.
                if (s is ReturnStatement) return "RETURN; ";
                return Text(s) + "; ";
            }
        }
    }
}
