// Stand-in of the news portal's servers: the Solr query forms the app sends, evaluated over the
// in-memory documents (q with AND/OR and boosts, fq filters, sort, start, rows).
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace NewsPortalApi
{
    public static class Solr
    {
        public static object Answer(List<JObject> docs, IQueryCollection query)
        {
            return Answer(docs, query["q"].FirstOrDefault() ?? "*:*", query["fq"].ToArray(), query["sort"].FirstOrDefault(),
                int.TryParse(query["start"], out var start) ? start : 0, int.TryParse(query["rows"], out var rows) ? rows : 10);
        }

        /// <summary>
        /// Documents matching q and every fq, by sort when one is given, else by score (sum of the
        /// boosts of the clauses matched) descending; numFound counts them all, docs holds the page.
        /// </summary>
        public static object Answer(List<JObject> docs, string q, string[] fq, string sort, int start, int rows)
        {
            var matched = docs.Select(d => (Doc: d, Score: Score(d, q)))
                .Where(h => h.Score != null && fq.All(f => Score(h.Doc, f) != null));
            var hits = matched.OrderByDescending(h => h.Score);
            if (!string.IsNullOrEmpty(sort))
            {
                var parts = sort.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                Func<(JObject Doc, double? Score), IComparable> key = h => Key(Text(h.Doc[parts[0]]));
                hits = parts.Length > 1 && parts[1].Equals("desc", StringComparison.OrdinalIgnoreCase) ? matched.OrderByDescending(key) : matched.OrderBy(key);
            }
            var found = hits.Select(h => h.Doc).ToList();
            return new
            {
                responseHeader = new { status = 0, QTime = 0, @params = new { q, wt = "json" } },
                response = new { numFound = found.Count, start, docs = found.Skip(start).Take(rows) }
            };
        }

        /// <summary>
        /// Score of a document for a query, null when it does not match. OR joins groups of
        /// clauses that AND joins.
        /// </summary>
        public static double? Score(JObject doc, string query)
        {
            double? total = null;
            foreach (var group in Split(query, "OR"))
            {
                var scores = Split(group, "AND").Select(c => Clause(doc, c)).ToList();
                if (scores.All(s => s != null))
                {
                    total = (total ?? 0) + scores.Sum();
                }
            }
            return total;
        }

        /// <summary>
        /// Splits on a keyword standing alone outside parentheses, brackets and quotes.
        /// </summary>
        private static List<string> Split(string text, string keyword)
        {
            var parts = new List<string>();
            var depth = 0;
            var quoted = false;
            var last = 0;
            for (int i = 0; i < text.Length; i++)
            {
                var c = text[i];
                quoted ^= c == '"';
                depth += quoted ? 0 : c == '(' || c == '[' ? 1 : c == ')' || c == ']' ? -1 : 0;
                if (!quoted && depth == 0 && string.CompareOrdinal(text, i, " " + keyword + " ", 0, keyword.Length + 2) == 0)
                {
                    parts.Add(text.Substring(last, i - last));
                    last = i + keyword.Length + 2;
                    i = last - 1;
                }
            }
            parts.Add(text.Substring(last));
            return parts.Select(p => p.Trim()).Where(p => p.Length > 0).ToList();
        }

        private static double? Clause(JObject doc, string clause)
        {
            var negated = clause.StartsWith("-");
            var m = Regex.Match(negated ? clause.Substring(1) : clause, @"^(?<field>[^:]+):(?<value>.+?)(\^(?<boost>[\d.]+))?$");
            if (!m.Success)
            {
                return null;
            }
            var field = m.Groups["field"].Value;
            var boost = m.Groups["boost"].Success ? double.Parse(m.Groups["boost"].Value, CultureInfo.InvariantCulture) : 1;
            var score = field == "*" ? 1 : Match(doc[field], m.Groups["value"].Value);
            if (negated)
            {
                return score == null ? 0 : null;
            }
            return score * boost;
        }

        /// <summary>
        /// Matches one field against a value form: (terms with boosts), [range], "phrase",
        /// prefix*, or an exact value. Arrays match when any element does.
        /// </summary>
        private static double? Match(JToken field, string value)
        {
            var values = field is JArray array ? array.ToList() : field == null || field.Type == JTokenType.Null ? new List<JToken>() : new List<JToken> { field };
            if (value.StartsWith("(") && value.EndsWith(")"))
            {
                var terms = Regex.Matches(value.Substring(1, value.Length - 2), "\"[^\"]*\"(\\^[\\d.]+)?|\\S+").Select(t => t.Value);
                return terms.Select(t => Regex.Match(t, @"^(.+?)(?:\^([\d.]+))?$"))
                    .Where(t => Match(field, t.Groups[1].Value) != null)
                    .Select(t => t.Groups[2].Success ? double.Parse(t.Groups[2].Value, CultureInfo.InvariantCulture) : 1)
                    .Cast<double?>().Max();
            }
            if (value.StartsWith("[") && value.EndsWith("]"))
            {
                var bounds = value.Substring(1, value.Length - 2).Split(" TO ");
                return values.Any(v => In(Text(v), bounds[0].Trim(), bounds[1].Trim())) ? 1 : null;
            }
            if (value.StartsWith("\"") && value.EndsWith("\"") && value.Length > 1)
            {
                var phrase = Fold(Uri.UnescapeDataString(value.Substring(1, value.Length - 2)));
                return values.Any(v => Fold(Text(v)).Contains(phrase)) ? 1 : null;
            }
            if (value.EndsWith("*"))
            {
                var prefix = value.TrimEnd('*');
                return values.Any(v => Text(v).StartsWith(prefix, StringComparison.OrdinalIgnoreCase)) ? 1 : null;
            }
            if (values.Count == 0)
            {
                // An absent field counts as its default: false (or 0) and empty.
                return value == "false" || value == "0" ? 1 : null;
            }
            return values.Any(v => string.Equals(Text(v), value, StringComparison.OrdinalIgnoreCase)
                || v.Type == JTokenType.Boolean && value == ((bool)v ? "1" : "0")) ? 1 : null;
        }

        private static bool In(string text, string low, string high)
        {
            try
            {
                var key = Key(text);
                return key != null && (low == "*" || key.CompareTo(Key(low)) >= 0) && (high == "*" || key.CompareTo(Key(high)) <= 0);
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        /// <summary>
        /// A comparable form of a value: a number, a date (NOW is now), else the text.
        /// </summary>
        private static IComparable Key(string text)
        {
            return text == null ? null
                : text == "NOW" ? DateTime.UtcNow
                : double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var number) ? number
                : DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out var date) ? date
                : text;
        }

        private static string Text(JToken token)
        {
            return token == null || token.Type == JTokenType.Null ? null
                : token.Type == JTokenType.Boolean ? ((bool)token ? "true" : "false")
                : token is JValue value ? Convert.ToString(value.Value, CultureInfo.InvariantCulture) : token.ToString();
        }

        /// <summary>
        /// The words of a text without tags, accents and case, each between spaces, so that a
        /// phrase matches whole words.
        /// </summary>
        private static string Fold(string text)
        {
            var plain = Regex.Replace(text ?? "", "<[^>]*>", " ").Normalize(NormalizationForm.FormD);
            var folded = new string(plain.Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark).ToArray()).ToLowerInvariant();
            return " " + string.Join(" ", Regex.Split(folded, @"\W+").Where(w => w.Length > 0)) + " ";
        }
    }
}
