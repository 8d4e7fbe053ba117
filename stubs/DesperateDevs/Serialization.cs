// Stand-in for DesperateDevs.Serialization: Properties (key=value text), written for this project.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace DesperateDevs.Serialization {

    public class InvalidKeyPropertiesException : Exception {
        public InvalidKeyPropertiesException(string key)
            : base("Invalid key-value pair: '" + key + "'! Each line needs key=value.") {
        }
    }

    /// <summary>
    /// Text of key=value lines. Empty lines and lines starting with '#' are skipped, a trailing
    /// backslash continues the value on the next line, key and value are trimmed and \n, \t
    /// escapes become newline and tab. Reading a value replaces ${otherKey} with that key's
    /// value; unknown references stay as written.
    /// </summary>
    public class Properties {

        static readonly Regex Reference = new Regex(@"\$\{(.+?)\}");

        readonly Dictionary<string, string> _dict = new Dictionary<string, string>();
        readonly List<string> _keys = new List<string>();

        public Properties(string properties) {
            var lines = GetLines(properties ?? string.Empty);
            foreach (var line in lines) {
                var i = line.IndexOf('=');
                if (i < 0) {
                    throw new InvalidKeyPropertiesException(line);
                }
                var key = line.Substring(0, i).Trim();
                var value = line.Substring(i + 1).Trim()
                    .Replace("\\n", "\n")
                    .Replace("\\t", "\t");
                if (!_dict.ContainsKey(key)) {
                    _keys.Add(key);
                }
                _dict[key] = value;
            }
        }

        static List<string> GetLines(string text) {
            var raw = text.Replace("\r\n", "\n").Replace("\r", "\n").Split('\n');
            var lines = new List<string>();
            string pending = null;
            foreach (var r in raw) {
                var line = r.TrimStart();
                if (pending == null && (line.Length == 0 || line.StartsWith("#"))) {
                    continue;
                }
                line = pending != null ? pending + line : line;
                var trimmedEnd = line.TrimEnd();
                if (trimmedEnd.EndsWith("\\")) {
                    pending = trimmedEnd.Substring(0, trimmedEnd.Length - 1);
                    continue;
                }
                pending = null;
                lines.Add(line);
            }
            if (pending != null && pending.Trim().Length > 0) {
                lines.Add(pending);
            }
            return lines;
        }

        public string[] keys { get { return _keys.ToArray(); } }

        public bool HasKey(string key) {
            return _dict.ContainsKey(key);
        }

        public string this[string key] {
            get { return Resolve(_dict[key], 0); }
        }

        string Resolve(string value, int depth) {
            if (depth > 16) {
                return value;
            }
            return Reference.Replace(value, match => {
                string referenced;
                return _dict.TryGetValue(match.Groups[1].Value, out referenced)
                    ? Resolve(referenced, depth + 1)
                    : match.Value;
            });
        }
    }
}
