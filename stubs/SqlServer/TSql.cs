// Part of the SQL Server stand-in: turns the T-SQL that callers send into PostgreSQL. [Names]
// become quoted lower-case names (the schema's tables are unquoted, so PostgreSQL folds them to
// lower case) and SELECT TOP n becomes LIMIT n; the rest passes as it is (dbo.* functions and the
// tables live in the schema dbo of schema.sql).
using System;
using System.Collections.Generic;
using System.Text;

namespace SqlServerStandIn {
	static class TSql {
		public static string ToPostgres(string sql) {
			var text = new StringBuilder();
			var limits = new Stack<KeyValuePair<int, string>>();
			int depth = 0, i = 0;
			string lastWord = string.Empty;
			while (i < sql.Length) {
				char c = sql[i];
				int end = SkipQuotedOrComment(sql, i);
				if (end > i) {
					text.Append(sql, i, end - i);
					i = end;
					continue;
				}
				if (c == '[') {
					end = sql.IndexOf(']', i);
					if (end < 0)
						end = sql.Length;
					text.Append('"').Append(sql.Substring(i + 1, end - i - 1).ToLowerInvariant()).Append('"');
					i = end + 1;
					continue;
				}
				if (IsWordChar(c)) {
					end = i;
					while (end < sql.Length && IsWordChar(sql[end]))
						end++;
					string word = sql.Substring(i, end - i);
					string count;
					if (word.Equals("top", StringComparison.OrdinalIgnoreCase)
						&& (lastWord == "select" || lastWord == "distinct" || lastWord == "all")
						&& ReadTopCount(sql, ref end, out count)) {
						limits.Push(new KeyValuePair<int, string>(depth, count));
					} else {
						text.Append(word);
					}
					lastWord = word.ToLowerInvariant();
					i = end;
					continue;
				}
				if (c == ')' || c == ';') {
					while (limits.Count > 0 && limits.Peek().Key == depth)
						text.Append(" limit ").Append(limits.Pop().Value);
					if (c == ')')
						depth--;
				}
				if (c == '(')
					depth++;
				text.Append(c);
				i++;
			}
			while (limits.Count > 0)
				text.Append(" limit ").Append(limits.Pop().Value);
			return text.ToString();
		}

		/// <summary>
		/// Maps a lower-case column name from PostgreSQL to the spelling the query used for it.
		/// </summary>
		public static Func<string, string> ColumnNames(string sql) {
			var names = new Dictionary<string, string>();
			for (int i = 0; i < sql.Length;) {
				int end = SkipQuotedOrComment(sql, i);
				if (end > i) {
					i = end;
					continue;
				}
				if (!IsWordChar(sql[i])) {
					i++;
					continue;
				}
				end = i;
				while (end < sql.Length && IsWordChar(sql[end]))
					end++;
				string word = sql.Substring(i, end - i);
				if (!names.ContainsKey(word.ToLowerInvariant()))
					names.Add(word.ToLowerInvariant(), word);
				i = end;
			}
			return name => names.ContainsKey(name) ? names[name] : name;
		}

		static bool IsWordChar(char c) {
			return char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$';
		}

		// Returns the index after a string literal, quoted name or comment starting at i, or i.
		static int SkipQuotedOrComment(string sql, int i) {
			char c = sql[i];
			if (c == '\'' || c == '"') {
				int end = i + 1;
				while (end < sql.Length) {
					if (sql[end] == c) {
						if (end + 1 < sql.Length && sql[end + 1] == c) {
							end += 2;
							continue;
						}
						return end + 1;
					}
					end++;
				}
				return sql.Length;
			}
			if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-') {
				int end = sql.IndexOf('\n', i);
				return end < 0 ? sql.Length : end;
			}
			if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*') {
				int end = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
				return end < 0 ? sql.Length : end + 2;
			}
			return i;
		}

		// Reads "n" or "(n)" after TOP; on success i is moved past it.
		static bool ReadTopCount(string sql, ref int i, out string count) {
			int at = i;
			while (at < sql.Length && char.IsWhiteSpace(sql[at]))
				at++;
			bool parenthesized = at < sql.Length && sql[at] == '(';
			if (parenthesized)
				at++;
			while (at < sql.Length && char.IsWhiteSpace(sql[at]))
				at++;
			int start = at;
			while (at < sql.Length && char.IsDigit(sql[at]))
				at++;
			count = sql.Substring(start, at - start);
			if (count.Length == 0)
				return false;
			if (parenthesized) {
				while (at < sql.Length && char.IsWhiteSpace(sql[at]))
					at++;
				if (at >= sql.Length || sql[at] != ')')
					return false;
				at++;
			}
			i = at;
			return true;
		}
	}
}
