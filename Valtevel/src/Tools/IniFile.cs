/*
 * Parses and writes INI-style text held as a two-level dictionary of section name to key to value.
 * Assigning Content, directly or through the constructor or Load, clears Values and rebuilds it
 * line by line. Save writes Values back out, so comments, blank lines and the original layout are
 * not kept. Lookups read Values, and the indexer creates a section when it is missing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace Valtevel.Tools {
    public class IniFile {
        /// <summary>
        /// Last text given to Content; Save does not use it, so it can differ from Values after
        /// edits.
        /// </summary>
        private string RawContent { get; set; } = null;

        public Dictionary<string,Dictionary<string,string>> Values { get; set; } = new Dictionary<string, Dictionary<string, string>>();

        public IniFile(string filename) {
            Content = File.ReadAllText(filename);
        }

        public IniFile() {

        }

        public void Load(string filename) {
            Content = File.ReadAllText(filename);
        }

        public void Save(string filename) {
            string content = "";
            foreach(KeyValuePair<string,Dictionary<string,string>> kvp in Values) {
                // Lines end with \r\n; sections and keys follow dictionary enumeration order, and
                // a section with no keys is written as a bare header.
                content += "[" + kvp.Key + "]\r\n";
                foreach(KeyValuePair<string,string> kvp2 in kvp.Value) {
                    content += kvp2.Key + "=" + kvp2.Value + "\r\n";
                }
            }
            File.WriteAllText(filename, content);
        }

        public string Content {
            get {
                return RawContent;
            }
            set {
                string currCat = "default";
                int currLine = 1;

                RawContent = value;
                // Clearing first means loading replaces earlier data instead of merging with it.
                Values.Clear();

                // Splitting on \n and then trimming each line handles both \n and \r\n line ends.
                string[] lines = RawContent.Split('\n');

                for (int i = 0; i < lines.Length; ++currLine, ++i) {
                    string line = lines[i];
                    string eLine = line.Trim();

                    // A trimmed line starting with [ and ending with ] opens a section; every
                    // bracket is removed from the name. Keys before any header go to section
                    // "default".
                    if (Regex.IsMatch(eLine, @"^\[.*\]$", RegexOptions.Multiline)) {
                        currCat = eLine.Replace("[", "").Replace("]", "");
                    } else {
                        // Lines are already trimmed, so only lines whose first non-space character
                        // is # count as comments.
                        if (Regex.IsMatch(eLine, @"^ *#.*")) {
                            continue; //comment
                        }

                        // Needs at least one character before an equals sign; lines without one
                        // are ignored.
                        if (Regex.IsMatch(eLine, @".+=.*")) {
                            string[] parts = eLine.Split('=');
                            string key = parts[0].Trim();
                            string val = "";

                            // Rejoins everything after the first =, so "url=a=b" gives key "url"
                            // and value "a=b".
                            for (int j = 1; j < parts.Length; ++j) {
                                if (j > 1) { val += "="; }
                                val += parts[j];
                            }

                            // A section is added only when it gets its first key, so a header with
                            // no keys leaves no entry.
                            if (!Values.ContainsKey(currCat)) {
                                Values.Add(currCat, new Dictionary<string, string>());
                            }

                            // A repeated key in the same section keeps the last value.
                            if (!Values[currCat].ContainsKey(key)) {
                                Values[currCat].Add(key, val.Trim());
                            } else {
                                Values[currCat][key] = val.Trim();
                            }
                        }
                    }
                }
            }
        }

        public string GetValue(string category, string key) {
            string ret = null;
            if (Values.ContainsKey(category)) {
                if (Values[category].ContainsKey(key)) {
                    ret = Values[category][key];
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns defaultValue when the section or the key is missing.
        /// </summary>
        public string GetValue(string category, string key, string defaultValue) {
            string ret = defaultValue;
            if (Values.ContainsKey(category)) {
                if (Values[category].ContainsKey(key)) {
                    ret = Values[category][key];
                }
            } else {
                ret = defaultValue;
            }
            return ret;
        }

        public int GetInt(string category, string key, int defaultValue) {
            int ret = defaultValue;
            try {
                // A missing entry yields defaultValue's text, which parses back to it; a value
                // int.Parse rejects, including one that overflows, also falls back to
                // defaultValue.
                ret = int.Parse(GetValue(category, key, defaultValue.ToString()));
            } catch { }
            return ret;
        }

        /// <summary>
        /// Reading a missing section adds an empty one to Values, which Save then writes as a
        /// header.
        /// </summary>
        public Dictionary<string, string> this[string key] {
            get {
                if (!Values.ContainsKey(key)) {
                    Values[key] = new Dictionary<string, string>();
                }
                return Values[key];
            }
        }

        /// <summary>
        /// Returns the same dictionary object as Values, so edits through it change this file's
        /// data.
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> Categories {
            get {
                return Values;
            }
        }
    }
}
