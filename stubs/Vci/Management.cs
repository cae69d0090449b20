/*
 * STAND-IN for the types of System.Management (WMI) that VciDetector uses, which Mono does not implement.
 * A searcher answers "SELECT * FROM Win32_PnPEntity [WHERE ...]" from the devices that `Vci.exe plug` has
 * plugged (PluggedDevices.cs): the WHERE clause is evaluated for each of them, with LIKE ('%', '_' and
 * '[...]'), AND, OR and parentheses, ignoring case as WMI does. Dispose releases nothing: the stand-in holds
 * no WMI handles.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Jalvefen.Stubs.Vci;

namespace System.Management
{
    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message)
        {
        }
    }

    public class ManagementObject : IDisposable
    {
        private readonly Dictionary<string, object> properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        /// <summary>
        /// A property the object lacks gives null here, whereas System.Management throws a
        /// ManagementException for an unknown property name.
        /// </summary>
        public object this[string propertyName] => properties.TryGetValue(propertyName, out object value) ? value : null;

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator() => objects.GetEnumerator();

        public void Dispose()
        {
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string queryString;
        private List<string> tokens;
        private int position;

        public ManagementObjectSearcher(string queryString)
        {
            this.queryString = queryString;
        }

        public ManagementObjectCollection Get()
        {
            Match select = Regex.Match(queryString, @"^\s*SELECT\s+\*\s+FROM\s+(\w+)(?:\s+WHERE\s+(.*?))?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!select.Success)
            {
                throw new ManagementException("Invalid query");
            }
            // Only Win32_PnPEntity can be queried in this stub, and any other class throws, while
            // WMI answers for every class it provides.
            if (!select.Groups[1].Value.Equals("Win32_PnPEntity", StringComparison.OrdinalIgnoreCase))
            {
                throw new ManagementException("Invalid class");
            }

            Func<ManagementObject, bool> where = obj => true;
            if (select.Groups[2].Success)
            {
                tokens = Regex.Matches(select.Groups[2].Value, @"'(?:\\.|[^'\\])*'|[()]|[^\s()']+").Cast<Match>().Select(m => m.Value).ToList();
                position = 0;
                where = ParseOr();
                if (position != tokens.Count)
                {
                    throw new ManagementException("Invalid query");
                }
            }
            return new ManagementObjectCollection(PluggedDevices.Load().Select(device => new ManagementObject(device.Value)).Where(where).ToList());
        }

        private string Next(string expected = null)
        {
            if (position == tokens.Count || (expected != null && !tokens[position].Equals(expected, StringComparison.OrdinalIgnoreCase)))
            {
                throw new ManagementException("Invalid query");
            }
            return tokens[position++];
        }

        private bool NextIs(string word) => position < tokens.Count && tokens[position].Equals(word, StringComparison.OrdinalIgnoreCase);

        private Func<ManagementObject, bool> ParseOr()
        {
            Func<ManagementObject, bool> left = ParseAnd();
            while (NextIs("OR"))
            {
                Next();
                Func<ManagementObject, bool> first = left, second = ParseAnd();
                left = obj => first(obj) || second(obj);
            }
            return left;
        }

        private Func<ManagementObject, bool> ParseAnd()
        {
            Func<ManagementObject, bool> left = ParseCondition();
            while (NextIs("AND"))
            {
                Next();
                Func<ManagementObject, bool> first = left, second = ParseCondition();
                left = obj => first(obj) && second(obj);
            }
            return left;
        }

        /// <summary>
        /// "( expression )" or "Property LIKE 'pattern'".
        /// </summary>
        private Func<ManagementObject, bool> ParseCondition()
        {
            if (NextIs("("))
            {
                Next();
                Func<ManagementObject, bool> inner = ParseOr();
                Next(")");
                return inner;
            }

            // Each condition must have the form Property LIKE 'literal'. WQL comparisons such as =
            // or <> make this stub throw a ManagementException, unlike WMI, which accepts them.
            string property = Next();
            Next("LIKE");
            string literal = Next();
            if (literal.Length < 2 || literal[0] != '\'')
            {
                throw new ManagementException("Invalid query");
            }
            Regex pattern = new Regex(LikeToRegex(Regex.Replace(literal.Substring(1, literal.Length - 2), @"\\(.)", "$1")),
                RegexOptions.IgnoreCase | RegexOptions.Singleline);
            return obj => obj[property] is string value && pattern.IsMatch(value);
        }

        private static string LikeToRegex(string like)
        {
            var regex = new StringBuilder("^");
            for (int i = 0; i < like.Length; i++)
            {
                switch (like[i])
                {
                    case '%':
                        regex.Append(".*");
                        break;
                    case '_':
                        regex.Append('.');
                        break;
                    case '[':
                        int end = like.IndexOf(']', i + 1);
                        if (end < 0)
                        {
                            throw new ManagementException("Invalid query");
                        }
                        string set = like.Substring(i + 1, end - i - 1);
                        regex.Append('[').Append(set.StartsWith("^") ? "^" : "")
                             .Append(Regex.Replace(set.TrimStart('^'), @"[\\\[\]^]", @"\$0")).Append(']');
                        i = end;
                        break;
                    default:
                        regex.Append(Regex.Escape(like[i].ToString()));
                        break;
                }
            }
            return regex.Append('$').ToString();
        }

        public void Dispose()
        {
        }
    }
}
