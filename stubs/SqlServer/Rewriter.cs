// Stand-in for SQL Server: splits the T-SQL that the program sends into statements and rewrites
// each into PostgreSQL's dialect. The rewrites cover what the program's SQL and EF6 use.
using System.Text;

namespace SqlServer;

enum K { Word, Quoted, Str, Num, Param, Var, Op, Space }

sealed class Tok
{
    public readonly K Kind;
    public readonly string Text;

    public Tok(K kind, string text)
    {
        Kind = kind;
        Text = text;
    }

    public bool Is(string s) => (Kind == K.Word || Kind == K.Op) && string.Equals(Text, s, StringComparison.OrdinalIgnoreCase);
    public string Upper => Text.ToUpperInvariant();
    public bool IsName => Kind == K.Word || Kind == K.Quoted;
}

/// <summary>Names in the PostgreSQL database, found without regard to case as SQL Server does.</summary>
sealed class Catalog
{
    public readonly Dictionary<string, string> Names = new(StringComparer.OrdinalIgnoreCase);
    public readonly HashSet<string> BoolColumns = new(StringComparer.OrdinalIgnoreCase);
    public readonly Dictionary<string, string> Identity = new(StringComparer.OrdinalIgnoreCase);
    public readonly Dictionary<string, char> Routines = new(StringComparer.OrdinalIgnoreCase);
    public readonly Dictionary<string, string> ColumnTypes = new(StringComparer.OrdinalIgnoreCase);
}

static class TSql
{
    public static List<Tok> Tokenize(string s)
    {
        var list = new List<Tok>();
        var i = 0;
        while (i < s.Length)
        {
            var c = s[i];
            var next = i + 1 < s.Length ? s[i + 1] : '\0';
            var start = i;
            if (char.IsWhiteSpace(c))
            {
                while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
                list.Add(new Tok(K.Space, " "));
            }
            else if (c == '-' && next == '-')
            {
                while (i < s.Length && s[i] != '\n') i++;
                list.Add(new Tok(K.Space, " "));
            }
            else if (c == '/' && next == '*')
            {
                var end = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                i = end < 0 ? s.Length : end + 2;
                list.Add(new Tok(K.Space, " "));
            }
            else if (c == '\'' || ((c == 'N' || c == 'n') && next == '\''))
            {
                // The N prefix is dropped, so N'x' and 'x' become the same token; SQL Server types
                // the first nvarchar and the second varchar.
                if (c != '\'')
                {
                    i++;
                    start++;
                }
                i++;
                while (i < s.Length && (s[i] != '\'' || (i + 1 < s.Length && s[i + 1] == '\'' && ++i > 0))) i++;
                i++;
                list.Add(new Tok(K.Str, s.Substring(start, Math.Min(i, s.Length) - start)));
            }
            else if (c == '[' || c == '"')
            {
                var close = c == '[' ? ']' : '"';
                var sb = new StringBuilder();
                i++;
                while (i < s.Length)
                {
                    if (s[i] == close)
                    {
                        if (i + 1 < s.Length && s[i + 1] == close)
                        {
                            sb.Append(close);
                            i += 2;
                            continue;
                        }
                        break;
                    }
                    sb.Append(s[i++]);
                }
                i++;
                list.Add(new Tok(K.Quoted, sb.ToString()));
            }
            else if (c == '@')
            {
                i += next == '@' ? 2 : 1;
                while (i < s.Length && IsWordChar(s[i])) i++;
                list.Add(new Tok(next == '@' ? K.Var : K.Param, s.Substring(start, i - start)));
            }
            else if (char.IsDigit(c) || (c == '.' && char.IsDigit(next)))
            {
                if (c == '0' && (next == 'x' || next == 'X'))
                {
                    i += 2;
                    while (i < s.Length && Uri.IsHexDigit(s[i])) i++;
                }
                else
                {
                    while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.' ||
                        ((s[i] == 'e' || s[i] == 'E') && i + 1 < s.Length && (char.IsDigit(s[i + 1]) || s[i + 1] == '-' || s[i + 1] == '+')) ||
                        ((s[i] == '-' || s[i] == '+') && (s[i - 1] == 'e' || s[i - 1] == 'E')))) i++;
                }
                list.Add(new Tok(K.Num, s.Substring(start, i - start)));
            }
            else if (char.IsLetter(c) || c == '_' || c == '#')
            {
                while (i < s.Length && IsWordChar(s[i])) i++;
                list.Add(new Tok(K.Word, s.Substring(start, i - start)));
            }
            else
            {
                var two = s.Substring(i, Math.Min(2, s.Length - i));
                i += two is "<>" or "!=" or ">=" or "<=" or "!<" or "!>" or "||" ? 2 : 1;
                list.Add(new Tok(K.Op, s.Substring(start, i - start)));
            }
        }
        return list;
    }

    private static bool IsWordChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '$';

    private static readonly HashSet<string> Starters = new()
    {
        "SELECT", "INSERT", "UPDATE", "DELETE", "DECLARE", "SET", "IF", "ELSE", "EXEC", "EXECUTE", "USE", "BEGIN",
        "END", "COMMIT", "ROLLBACK", "SAVE", "CREATE", "DROP", "ALTER", "TRUNCATE", "PRINT", "RETURN", "WITH",
        "MERGE", "WHILE", "GRANT", "BACKUP", "RESTORE", "KILL",
    };

    /// <summary>Splits a batch into statements: at ';' and, as T-SQL allows, before a statement's first word.</summary>
    public static List<List<Tok>> Split(List<Tok> toks)
    {
        var result = new List<List<Tok>>();
        var cur = new List<Tok>();
        string head = null;
        string prev = null;
        var depth = 0;
        var caseDepth = 0;
        var seenValues = false;
        var seenSelect = false;
        var seenSet = false;
        var seenMain = false;

        void Flush()
        {
            if (head != null)
            {
                result.Add(cur);
            }
            cur = new List<Tok>();
            head = prev = null;
            caseDepth = 0;
            seenValues = seenSelect = seenSet = seenMain = false;
        }

        for (var i = 0; i < toks.Count; i++)
        {
            var t = toks[i];
            if (t.Kind == K.Space)
            {
                cur.Add(t);
                continue;
            }
            if (t.Is(";") && depth == 0)
            {
                Flush();
                continue;
            }
            var w = t.Kind == K.Word ? t.Upper : null;
            if (w != null && depth == 0)
            {
                if (w == "CASE")
                {
                    caseDepth++;
                }
                else if (w == "END" && caseDepth > 0)
                {
                    caseDepth--;
                    w = null;
                }
                if (w != null && caseDepth == 0 && head != null && Starters.Contains(w) && !ContinuesStatement(w, head, prev, seenValues, seenSelect, seenSet, seenMain))
                {
                    Flush();
                }
                if (w == "VALUES") seenValues = true;
                if (w == "SELECT" && head != null) seenSelect = true;
                if (w == "SET" && head == "UPDATE") seenSet = true;
                if (head == "WITH" && w is "SELECT" or "INSERT" or "UPDATE" or "DELETE") seenMain = true;
            }
            if (t.Is("(")) depth++;
            if (t.Is(")")) depth--;
            cur.Add(t);
            head ??= w ?? t.Upper;
            prev = t.Kind == K.Word ? t.Upper : t.Text;
            // A block's BEGIN/END and ELSE stand alone: what follows them is a statement of its own.
            if (depth == 0 && caseDepth == 0 && ((w == "BEGIN" && !IsTran(toks, i)) || w == "END" || w == "ELSE"))
            {
                Flush();
            }
        }
        Flush();
        return result;
    }

    private static bool IsTran(List<Tok> toks, int i)
    {
        var j = NextSig(toks, i);
        return j >= 0 && (toks[j].Is("TRAN") || toks[j].Is("TRANSACTION") || toks[j].Is("DISTRIBUTED"));
    }

    private static bool ContinuesStatement(string w, string head, string prev, bool seenValues, bool seenSelect, bool seenSet, bool seenMain)
    {
        // A CTE after the start of a statement is a table hint (T-SQL wants ';' before a CTE).
        // A MERGE holds UPDATE, INSERT and SELECT and ends only at ';'.
        if (head is "CREATE" or "ALTER" or "MERGE" || w == "WITH")
        {
            return true;
        }
        if (prev is "UNION" or "ALL" or "EXCEPT" or "INTERSECT" or "(")
        {
            return true;
        }
        if (head == "WITH" && !seenMain)
        {
            return true;
        }
        return (w == "SELECT" && head == "INSERT" && !seenValues && !seenSelect) || (w == "SET" && head == "UPDATE" && !seenSet);
    }

    public static int NextSig(List<Tok> t, int i)
    {
        for (var j = i + 1; j < t.Count; j++)
        {
            if (t[j].Kind != K.Space) return j;
        }
        return -1;
    }

    public static int PrevSig(List<Tok> t, int i)
    {
        for (var j = i - 1; j >= 0; j--)
        {
            if (t[j].Kind != K.Space) return j;
        }
        return -1;
    }

    public static string Head(List<Tok> t)
    {
        var j = NextSig(t, -1);
        return j < 0 ? "" : t[j].Upper;
    }
}

sealed class Rewriter
{
    /// <summary>
    /// Every version query gets this fixed build; a real server reports its own.
    /// </summary>
    public const string ProductVersion = "13.0.4001.0";

    private static readonly HashSet<string> Keywords = new(StringComparer.OrdinalIgnoreCase)
    {
        "ALL", "AND", "ANY", "AS", "ASC", "BETWEEN", "BY", "CASE", "CAST", "COLLATE", "CROSS", "CURRENT_DATE",
        "CURRENT_TIMESTAMP", "DEFAULT", "DELETE", "DESC", "DISTINCT", "ELSE", "END", "ESCAPE", "EXCEPT", "EXISTS",
        "FETCH", "FIRST", "FOR", "FROM", "FULL", "GROUP", "HAVING", "IN", "INNER", "INSERT", "INTERSECT", "INTO",
        "IS", "JOIN", "LAST", "LEFT", "LIKE", "LIMIT", "NEXT", "NOT", "NULL", "NULLS", "OFFSET", "ON", "ONLY", "OR",
        "ORDER", "OUTER", "OVER", "PARTITION", "RIGHT", "ROW", "ROWS", "SELECT", "SET", "SOME", "THEN", "UNION",
        "UPDATE", "USING", "VALUES", "WHEN", "WHERE", "WITH", "TRUE", "FALSE", "CALL", "RETURNING", "LATERAL",
        "TABLE", "TRUNCATE", "DROP", "CREATE", "INDEX", "VIEW", "COALESCE", "NULLIF", "LOCALTIMESTAMP", "PERCENT",
        "TIES", "INTERVAL", "AT", "TIME", "ZONE", "RECURSIVE", "PRIMARY", "KEY", "REFERENCES", "CONSTRAINT", "UNIQUE",
        "CHECK", "FOREIGN", "CURRENT_USER", "ILIKE", "SIMILAR", "RANGE", "PRECEDING", "FOLLOWING", "UNBOUNDED",
        "CURRENT", "FILTER", "WITHIN", "OF", "ANY", "EXTRACT", "IF", "MATCHED",
    };

    private static readonly HashSet<string> TableHints = new(StringComparer.OrdinalIgnoreCase)
    {
        "NOLOCK", "UPDLOCK", "ROWLOCK", "READPAST", "HOLDLOCK", "TABLOCK", "TABLOCKX", "XLOCK", "READUNCOMMITTED",
        "READCOMMITTED", "PAGLOCK", "SERIALIZABLE", "REPEATABLEREAD", "NOWAIT",
    };

    /// <summary>SQL Server's system views that the program reads, over PostgreSQL's catalog.</summary>
    private static readonly Dictionary<string, string> SystemViews = new(StringComparer.OrdinalIgnoreCase)
    {
        ["sysprocesses"] = "SELECT pid AS spid, CAST(datid AS integer) AS dbid FROM pg_stat_activity WHERE backend_type = 'client backend'",
    };

    private readonly Catalog _cat;
    public long RowCount;
    public long? Identity;
    public bool InTransaction;
    public string Login = "sa";
    public string BackupDirectory = "";

    /// <summary>True when the last rewritten INSERT returns the identity it made.</summary>
    public bool ReturnsIdentity;

    public Rewriter(Catalog cat)
    {
        _cat = cat;
    }

    private sealed class Frame
    {
        public string Func;
        public string Before = "";
        public string After = "";
        public bool OnTrue;
    }

    public string Rewrite(List<Tok> t)
    {
        ReturnsIdentity = false;
        var open = Match(t);
        var concat = new HashSet<int>();
        var boolNum = new HashSet<int>();
        for (var i = 0; i < t.Count; i++)
        {
            if (t[i].Is("+") && (Stringy(t, TSql.PrevSig(t, i), open, true) || Stringy(t, TSql.NextSig(t, i), open, false)))
            {
                // '+' becomes '||' only beside a string literal or a CAST to a character type;
                // between two string columns or parameters it stays '+', which PostgreSQL has no
                // text operator for, while SQL Server concatenates.
                concat.Add(i);
            }
            if (t[i].Kind == K.Num && t[i].Text is "0" or "1" && IsBoolComparison(t, i))
            {
                boolNum.Add(i);
            }
        }

        var sb = new StringBuilder();
        var frames = new Stack<Frame>();
        string pendingFunc = null;
        string pendingAfter = "";
        var pendingOnTrue = false;
        var awaitAlias = false;
        string limit = null;
        string insertTable = null;
        var expectInsertTable = false;
        var mergeTarget = MergeTarget(t);

        for (var i = 0; i < t.Count; i++)
        {
            var tok = t[i];
            var ni = TSql.NextSig(t, i);
            var pi = TSql.PrevSig(t, i);
            var next = ni >= 0 ? t[ni] : null;
            var prev = pi >= 0 ? t[pi] : null;
            if (tok.Kind == K.Space)
            {
                if (sb.Length > 0 && sb[^1] != ' ') sb.Append(' ');
                continue;
            }
            if (awaitAlias && tok.IsName && !tok.Is("AS"))
            {
                awaitAlias = false;
                sb.Append(Name(tok.Text)).Append(" ON TRUE");
                continue;
            }
            switch (tok.Kind)
            {
                case K.Param:
                    // MERGE ... USING (SELECT @p AS c, ...): the parameter takes the type of the target's column c,
                    // as SQL Server converts it on assignment (a NULL parameter has no type of its own).
                    var asAt = next != null && next.Is("AS") ? TSql.NextSig(t, ni) : -1;
                    if (mergeTarget != null && asAt >= 0 && t[asAt].IsName &&
                        _cat.ColumnTypes.TryGetValue(mergeTarget + "." + t[asAt].Text, out var columnType))
                    {
                        sb.Append("CAST(").Append(tok.Text).Append(" AS ").Append(columnType).Append(')');
                        break;
                    }
                    sb.Append(tok.Text);
                    break;
                case K.Str:
                    sb.Append(tok.Text);
                    break;
                case K.Num:
                    if (boolNum.Contains(i)) sb.Append(tok.Text == "1" ? "TRUE" : "FALSE");
                    else if (tok.Text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) sb.Append("'\\x").Append(tok.Text, 2, tok.Text.Length - 2).Append("'::bytea");
                    else sb.Append(tok.Text);
                    break;
                case K.Var:
                    sb.Append(Variable(tok.Text));
                    break;
                case K.Op:
                    if (tok.Is("("))
                    {
                        frames.Push(new Frame { Func = pendingFunc, After = pendingAfter, OnTrue = pendingOnTrue });
                        pendingFunc = null;
                        pendingAfter = "";
                        pendingOnTrue = false;
                        sb.Append('(');
                    }
                    else if (tok.Is(")") && frames.Count > 0)
                    {
                        var f = frames.Pop();
                        sb.Append(f.Before).Append(')').Append(f.After);
                        awaitAlias = f.OnTrue;
                    }
                    else if (concat.Contains(i)) sb.Append("||");
                    else if (tok.Is("!<")) sb.Append(">=");
                    else if (tok.Is("!>")) sb.Append("<=");
                    else sb.Append(tok.Text);
                    break;
                case K.Quoted:
                case K.Word:
                    var w = tok.Upper;
                    // dbo.X and db.dbo.X name the table X of the public schema.
                    if (next != null && next.Is(".") && (w == "DBO" || IsDboAfter(t, ni)))
                    {
                        // The database part is skipped too, so db.dbo.X reads X in the connected
                        // PostgreSQL database whatever db names; SQL Server would read db's table.
                        i = ni;
                        break;
                    }
                    // MERGE's UPDATE SET o.c = ...: PostgreSQL takes the target's column unqualified.
                    if (mergeTarget != null && frames.Count == 0 && next != null && next.Is(".") && prev != null &&
                        (prev.Is("SET") || prev.Is(",")))
                    {
                        var column = TSql.NextSig(t, ni);
                        var eq = column >= 0 ? TSql.NextSig(t, column) : -1;
                        if (eq >= 0 && t[eq].Is("="))
                        {
                            i = ni;
                            break;
                        }
                    }
                    if (expectInsertTable && !tok.Is("INTO"))
                    {
                        expectInsertTable = false;
                        insertTable = tok.Text;
                    }
                    // sysprocesses here has only spid and dbid and lists only client backends; SQL
                    // Server's view also has columns such as loginame, status and hostname.
                    if (SystemViews.TryGetValue(tok.Text, out var view) && !_cat.Names.ContainsKey(tok.Text))
                    {
                        var aliased = next != null && (next.Is("AS") || (next.IsName && !Keywords.Contains(next.Text)));
                        sb.Append('(').Append(view).Append(')').Append(aliased ? "" : " AS " + Name(tok.Text));
                        break;
                    }
                    if (tok.Kind == K.Quoted || (prev != null && prev.Is(".")))
                    {
                        sb.Append(Name(tok.Text));
                        break;
                    }
                    var cast = frames.Count > 0 && frames.Peek().Func == "CAST" && prev != null && prev.Is("AS");
                    if (cast)
                    {
                        var args = new List<string>();
                        if (next != null && next.Is("("))
                        {
                            var close = open[ni];
                            for (var j = ni + 1; j < close; j++)
                            {
                                if (t[j].Kind != K.Space && !t[j].Is(",")) args.Add(t[j].Text);
                            }
                            i = close;
                        }
                        sb.Append(MapType(tok.Text, args));
                        break;
                    }
                    if (w == "TOP" && prev != null && (prev.Is("SELECT") || prev.Is("DISTINCT") || prev.Is("ALL")))
                    {
                        var end = next.Is("(") ? open[ni] : ni;
                        var text = new StringBuilder();
                        for (var j = next.Is("(") ? ni + 1 : ni; j <= end && j < t.Count; j++)
                        {
                            if (!(next.Is("(") && j == end)) text.Append(t[j].Text);
                        }
                        i = end;
                        if (frames.Count > 0) frames.Peek().Before = " LIMIT " + text;
                        else limit = text.ToString();
                        break;
                    }
                    if (w == "WITH" && next != null && next.Is("(") && IsHint(t, ni))
                    {
                        // WITH (NOLOCK) and the other listed hints are removed and their locking
                        // is lost; NOLOCK, for one, no longer reads uncommitted rows, as
                        // PostgreSQL has no dirty reads.
                        i = open[ni];
                        break;
                    }
                    if (next != null && next.Is("("))
                    {
                        i = Function(t, i, ni, open, sb, ref pendingFunc, ref pendingAfter);
                        break;
                    }
                    if (w == "MERGE" && mergeTarget != null)
                    {
                        sb.Append("MERGE");
                        if (next != null && !next.Is("INTO")) sb.Append(" INTO");
                        break;
                    }
                    if (w == "INSERT" && mergeTarget != null)
                    {
                        sb.Append("INSERT");
                        break;
                    }
                    if (w == "INSERT")
                    {
                        sb.Append("INSERT");
                        if (next != null && !next.Is("INTO")) sb.Append(" INTO");
                        expectInsertTable = true;
                        break;
                    }
                    if (w == "DELETE")
                    {
                        sb.Append("DELETE");
                        if (next != null && !next.Is("FROM")) sb.Append(" FROM");
                        break;
                    }
                    if ((w == "OUTER" || w == "CROSS") && next != null && next.Is("APPLY"))
                    {
                        sb.Append(w == "OUTER" ? "LEFT JOIN LATERAL" : "CROSS JOIN LATERAL");
                        pendingOnTrue = w == "OUTER";
                        i = ni;
                        break;
                    }
                    if (Keywords.Contains(w))
                    {
                        sb.Append(w);
                        break;
                    }
                    sb.Append(Name(tok.Text));
                    break;
            }
        }
        if (limit != null)
        {
            sb.Append(" LIMIT ").Append(limit);
        }
        if (insertTable != null && _cat.Identity.TryGetValue(insertTable, out var idColumn) &&
            !t.Exists(x => x.Is("RETURNING")))
        {
            sb.Append(" RETURNING ").Append(Name(idColumn));
            ReturnsIdentity = true;
        }
        return sb.ToString().Trim();
    }

    /// <summary>A name as PostgreSQL knows it: the catalog's spelling when it has one, quoted.</summary>
    public string Name(string name)
    {
        return "\"" + (_cat.Names.TryGetValue(name, out var exact) ? exact : name).Replace("\"", "\"\"") + "\"";
    }

    /// <summary>The table a MERGE statement writes, or null for any other statement.</summary>
    private static string MergeTarget(List<Tok> t)
    {
        var i = TSql.NextSig(t, -1);
        if (i < 0 || !t[i].Is("MERGE"))
        {
            return null;
        }
        string name = null;
        for (i = TSql.NextSig(t, i); i >= 0 && (t[i].IsName || t[i].Is(".")) && !t[i].Is("AS") && !t[i].Is("USING"); i = TSql.NextSig(t, i))
        {
            if (t[i].IsName && !t[i].Is("INTO")) name = t[i].Text;
        }
        return name;
    }

    private static bool IsDboAfter(List<Tok> t, int dot)
    {
        var j = TSql.NextSig(t, dot);
        var k = j >= 0 ? TSql.NextSig(t, j) : -1;
        return j >= 0 && t[j].IsName && t[j].Text.Equals("dbo", StringComparison.OrdinalIgnoreCase) && k >= 0 && t[k].Is(".");
    }

    private static bool IsHint(List<Tok> t, int paren)
    {
        var j = TSql.NextSig(t, paren);
        return j >= 0 && TableHints.Contains(t[j].Text);
    }

    /// <summary>Index of the matching parenthesis, both ways.</summary>
    private static Dictionary<int, int> Match(List<Tok> t)
    {
        var m = new Dictionary<int, int>();
        var st = new Stack<int>();
        for (var i = 0; i < t.Count; i++)
        {
            if (t[i].Is("(")) st.Push(i);
            else if (t[i].Is(")") && st.Count > 0)
            {
                var o = st.Pop();
                m[o] = i;
                m[i] = o;
            }
        }
        return m;
    }

    /// <summary>Whether the operand beside a '+' is a string: a literal or a CAST to a character type.</summary>
    private static bool Stringy(List<Tok> t, int j, Dictionary<int, int> open, bool left)
    {
        if (j < 0) return false;
        if (t[j].Kind == K.Str) return true;
        int paren;
        if (left)
        {
            if (!t[j].Is(")") || !open.TryGetValue(j, out paren)) return false;
            var f = TSql.PrevSig(t, paren);
            if (f < 0 || !t[f].Is("CAST")) return false;
        }
        else
        {
            if (!t[j].Is("CAST")) return false;
            paren = TSql.NextSig(t, j);
            if (paren < 0 || !open.ContainsKey(paren)) return false;
        }
        var close = open[paren];
        for (var k = close - 1; k > paren; k--)
        {
            if (t[k].Is("AS"))
            {
                var ty = TSql.NextSig(t, k);
                return ty >= 0 && t[ty].Text.ToLowerInvariant() is "varchar" or "nvarchar" or "char" or "nchar" or "text" or "ntext";
            }
        }
        return false;
    }

    /// <summary>A 0 or 1 compared with a boolean column (SQL Server's bit) becomes FALSE or TRUE.</summary>
    private bool IsBoolComparison(List<Tok> t, int i)
    {
        var p = TSql.PrevSig(t, i);
        if (p >= 0 && t[p].Text is "=" or "<>" or "!=")
        {
            var q = TSql.PrevSig(t, p);
            if (q >= 0 && t[q].IsName && _cat.BoolColumns.Contains(t[q].Text)) return true;
        }
        var n = TSql.NextSig(t, i);
        if (n >= 0 && t[n].Text is "=" or "<>" or "!=")
        {
            var m = TSql.NextSig(t, n);
            while (m >= 0 && t[m].IsName)
            {
                var dot = TSql.NextSig(t, m);
                if (dot < 0 || !t[dot].Is(".")) return _cat.BoolColumns.Contains(t[m].Text);
                m = TSql.NextSig(t, dot);
            }
        }
        return false;
    }

    /// <summary>Writes a function call's name (T-SQL functions mapped) and returns the last index consumed.</summary>
    private int Function(List<Tok> t, int i, int paren, Dictionary<int, int> open, StringBuilder sb, ref string pendingFunc, ref string pendingAfter)
    {
        var name = t[i].Text;
        var close = open.TryGetValue(paren, out var c) ? c : paren;
        switch (name.ToUpperInvariant())
        {
            case "ISNULL":
                sb.Append("COALESCE");
                return i;
            case "GETDATE":
            case "SYSDATETIME":
                // LOCALTIMESTAMP is the start time of the current transaction, so inside one
                // transaction every GETDATE gives the same value, where SQL Server gives the
                // current time.
                sb.Append("LOCALTIMESTAMP");
                return close;
            case "GETUTCDATE":
            case "SYSUTCDATETIME":
                sb.Append("(now() AT TIME ZONE 'UTC')");
                return close;
            case "SCOPE_IDENTITY":
                sb.Append(Identity?.ToString() ?? "NULL");
                return close;
            case "MIN_ACTIVE_ROWVERSION":
                // The next value of the RowVersion sequence moves on even for transactions still
                // open; SQL Server's MIN_ACTIVE_ROWVERSION stays at the lowest value an open
                // transaction still uses.
                sb.Append("(SELECT CASE WHEN is_called THEN last_value + 1 ELSE last_value END FROM \"RowVersion\")");
                return close;
            case "SERVERPROPERTY":
                var arg = "";
                for (var j = paren + 1; j < close; j++)
                {
                    if (t[j].Kind == K.Str) arg = t[j].Text.Trim('\'');
                }
                sb.Append(ServerProperty(arg));
                return close;
            case "SUSER_SNAME":
            case "USER_NAME":
            case "SUSER_NAME":
                // USER_NAME gives the login as well, where SQL Server gives the database user, dbo
                // for sa; any argument to these functions is ignored.
                sb.Append('\'').Append(Login.Replace("'", "''")).Append('\'');
                return close;
            case "DB_NAME":
                sb.Append("current_database()");
                return close;
            case "DB_ID":
                sb.Append("(SELECT CAST(oid AS integer) FROM pg_database WHERE datname = ");
                if (close == TSql.NextSig(t, paren))
                {
                    sb.Append("current_database())");
                    return close;
                }
                pendingAfter = ")";
                return i;
            case "NEWID":
                sb.Append("gen_random_uuid");
                return i;
            case "LEN":
                // length counts trailing spaces, which SQL Server's LEN leaves out: LEN('ab  ') is
                // 2 there and 4 here.
                sb.Append("length");
                return i;
            case "DATALENGTH":
                // octet_length counts bytes of the database encoding; SQL Server's DATALENGTH
                // counts two bytes per character of an nvarchar.
                sb.Append("octet_length");
                return i;
            case "COUNT_BIG":
                sb.Append("count");
                return i;
            case "COUNT":
                // T-SQL's COUNT is an int; PostgreSQL's is a bigint.
                sb.Append("CAST(count");
                pendingAfter = " AS integer)";
                return i;
            case "CAST":
                sb.Append("CAST");
                pendingFunc = "CAST";
                return i;
            case "CONVERT":
                var comma = -1;
                var second = close;
                for (var j = paren + 1; j < close; j++)
                {
                    if (t[j].Is("(")) j = open[j];
                    else if (t[j].Is(","))
                    {
                        if (comma < 0) comma = j;
                        else
                        {
                            // Anything after a second comma, the style, is ignored, so
                            // CONVERT(varchar, d, 112) gives the plain CAST text rather than the
                            // format SQL Server's style 112 selects.
                            second = j;
                            break;
                        }
                    }
                }
                var typeArgs = new List<string>();
                var typeName = t[TSql.NextSig(t, paren)].Text;
                for (var j = TSql.NextSig(t, paren) + 1; j < comma; j++)
                {
                    if (t[j].Kind is K.Num or K.Word) typeArgs.Add(t[j].Text);
                }
                var inner = new Rewriter(_cat) { Identity = Identity, RowCount = RowCount, InTransaction = InTransaction, Login = Login, BackupDirectory = BackupDirectory };
                sb.Append("CAST(").Append(inner.Rewrite(t.GetRange(comma + 1, second - comma - 1))).Append(" AS ")
                    .Append(MapType(typeName, typeArgs)).Append(')');
                return close;
        }
        if (_cat.Names.ContainsKey(name))
        {
            sb.Append(Name(name));
        }
        else
        {
            sb.Append(Keywords.Contains(name) ? name.ToUpperInvariant() : name);
        }
        return i;
    }

    public static string MapType(string name, List<string> args)
    {
        var max = args.Count == 0 || args[0].Equals("max", StringComparison.OrdinalIgnoreCase);
        switch (name.ToLowerInvariant())
        {
            case "nvarchar":
            case "varchar":
            case "sysname":
                // A missing length or max gives text here; SQL Server's varchar without a length
                // is 30 characters in CAST and CONVERT and 1 elsewhere, so longer values are cut
                // there but not here.
                return max ? "text" : "varchar(" + args[0] + ")";
            case "nchar":
            case "char":
                // char or nchar without a length becomes char(1), which is SQL Server's length
                // only outside CAST and CONVERT, where it is 30.
                return max ? "char(1)" : "char(" + args[0] + ")";
            case "ntext":
            case "text":
            case "xml":
                return "text";
            case "int":
            case "integer":
                return "integer";
            case "tinyint":
            case "smallint":
                // tinyint becomes smallint, so negative values and values above 255, which SQL
                // Server rejects for tinyint, pass.
                return "smallint";
            case "bit":
                return "boolean";
            case "decimal":
            case "numeric":
                return args.Count == 0 ? "numeric(18,0)" : "numeric(" + string.Join(",", args) + ")";
            case "money":
            case "smallmoney":
                return "numeric(19,4)";
            case "float":
                // float(n) with n up to 24 is real in SQL Server but becomes double precision
                // here, like any float.
                return "double precision";
            case "datetime":
            case "datetime2":
            case "smalldatetime":
                // timestamp keeps microseconds; SQL Server rounds datetime to about 1/300 second
                // and smalldatetime to the minute.
                return "timestamp";
            case "datetimeoffset":
                return "timestamptz";
            case "uniqueidentifier":
                return "uuid";
            case "varbinary":
            case "binary":
            case "image":
            case "rowversion":
            case "timestamp":
                return "bytea";
            default:
                return name.ToLowerInvariant() + (args.Count > 0 ? "(" + string.Join(",", args) + ")" : "");
        }
    }

    private string Variable(string v)
    {
        switch (v.ToUpperInvariant())
        {
            case "@@ROWCOUNT": return RowCount.ToString();
            case "@@IDENTITY": return Identity?.ToString() ?? "NULL";
            // A nested BEGIN TRAN still gives 1 here, where SQL Server counts each level.
            case "@@TRANCOUNT": return InTransaction ? "1" : "0";
            case "@@SPID": return "pg_backend_pid()";
            // @@ERROR is always 0 here, even after a failed statement; SQL Server gives that
            // statement's error number.
            case "@@ERROR": return "0";
            case "@@SERVERNAME": return "'" + Environment.MachineName + "'";
            case "@@VERSION": return "('Microsoft SQL Server 2016 - " + ProductVersion + " (stand-in over ' || version() || ')')";
            default: throw new NotSupportedException("Переменная " + v + " не поддерживается");
        }
    }

    private string ServerProperty(string p)
    {
        switch (p.ToLowerInvariant())
        {
            case "instancedefaultbackuppath": return "'" + BackupDirectory.Replace("'", "''") + "'";
            case "productversion": return "'" + ProductVersion + "'";
            case "productmajorversion": return "'13'";
            case "productlevel": return "'SP1'";
            case "edition": return "'Developer Edition (64-bit)'";
            case "engineedition": return "3";
            case "machinename":
            case "servername": return "'" + Environment.MachineName + "'";
            // The collation reported is case-insensitive, but comparisons run by PostgreSQL follow
            // the database's collation, which by default compares case-sensitively.
            case "collation": return "'SQL_Latin1_General_CP1_CI_AS'";
            case "isclustered":
            case "issingleuser":
            case "isintegratedsecurityonly": return "0";
            default: return "NULL";
        }
    }
}
