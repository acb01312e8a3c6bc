/*
 * Parses INI text into a two-level dictionary of section to key to value and writes it back. The
 * Content setter does all the parsing: it keeps the raw text, clears Values and refills it, so
 * each load replaces what was held before. Getters read Values and the indexer creates missing
 * sections. Save writes Values only; Content is not refreshed by edits or saving.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace Valtevel.Tools
{
    public class IniFile
    {
        /// <summary>
        /// Section name to key/value map; Categories returns this same instance.
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> Values { get; set; } = new Dictionary<string, Dictionary<string, string>>();
        /// <summary>
        /// Null until Content is first set, so Content reads null after the parameterless
        /// constructor.
        /// </summary>
        private string RawContent { get; set; }


        public IniFile(string filename)
        {
            Content = File.ReadAllText(filename);
        }

        public IniFile()
        {
        }

        public void Load(string filename)
        {
            Content = File.ReadAllText(filename);
        }

        /// <summary>
        /// Writes every section as a [name] header followed by key=value lines with CRLF endings,
        /// overwriting the file. Keys read before any header come back under [default]. Values are
        /// written as is, without escaping.
        /// </summary>
        public void Save(string filename)
        {
            string content = "";
            foreach (KeyValuePair<string, Dictionary<string, string>> kvp in Values)
            {
                content += "[" + kvp.Key + "]\r\n";
                foreach (KeyValuePair<string, string> kvp2 in kvp.Value)
                {
                    content += kvp2.Key + "=" + kvp2.Value + "\r\n";
                }
            }
            File.WriteAllText(filename, content);
        }



        public string Content
        {
            get
            {
                return RawContent;
            }
            set
            {
                // Keys before the first header land in section default.
                string category = "default";
                int line = 1;
                RawContent = value;
                Values.Clear();
                // Splitting on \n alone works for CRLF text because Trim below also removes the
                // trailing \r.
                string[] lines = RawContent.Split('\n');
                for (; line - 1 < lines.Length; line++)
                {
                    string lineContent = lines[line - 1];
                    string trimmedLine = lineContent.Trim();

                    // A bracketed line switches the section; every [ and ] is removed, so [a]
                    // gives a.
                    if (Regex.IsMatch(trimmedLine, @"^\[.*\]$", RegexOptions.Multiline))
                        category = trimmedLine.Replace("[", "").Replace("]", "");
                    else
                    {
                        if (Regex.IsMatch(trimmedLine, @" *#.*"))
                            continue;

                        // A key needs at least one character before the first =. The remaining
                        // parts are rejoined, so a = b=c gives key a and value b=c. A repeated key
                        // overwrites the earlier one. A section enters Values only once it has a
                        // key, so empty sections are not kept.
                        if (Regex.IsMatch(trimmedLine, @".+=.*"))
                        {
                            string[] split = trimmedLine.Split('=');
                            string key = split[0].Trim();
                            string val = "";
                            for (int i = 1; i < split.Length; i++)
                            {
                                if (i > 1)
                                    val += "=";
                                val += split[i];
                            }
                            if (!Values.ContainsKey(category))
                                Values.Add(category, new Dictionary<string, string>());
                            if (!Values[category].ContainsKey(key))
                                Values[category].Add(key, val.Trim());
                            else
                                Values[category][key] = val.Trim();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Null when the section or key is missing.
        /// </summary>
        public string GetValue(string category, string key)
        {
            string result = null;
            if (Values.ContainsKey(category))
            {
                if (Values[category].ContainsKey(key))
                {
                    result = Values[category][key];
                }
            }
            return result;
        }

        public string GetValue(string category, string key, string defaultValue)
        {
            string result = defaultValue;
            if (Values.ContainsKey(category))
            {
                if (Values[category].ContainsKey(key))
                {
                    result = Values[category][key];
                }
            }
            else
            { result = defaultValue; }
            return result;
        }

        /// <summary>
        /// Returns defaultValue when the key is missing or its value does not parse as an int.
        /// </summary>
        public int GetInt(string category, string key, int defaultValue)
        {
            int res = defaultValue;

            try
            {
                res = int.Parse(GetValue(category, key, defaultValue.ToString()));
            }
            catch { }

            return res;
        }

        /// <summary>
        /// Reading a missing section adds an empty one to Values, which Save then writes as a bare
        /// header.
        /// </summary>
        public Dictionary<string, string> this[string key]
        {
            get
            {
                if (!Values.ContainsKey(key))
                {
                    Values[key] = new Dictionary<string, string>();
                }

                return Values[key];
            }
        }

        public Dictionary<string, Dictionary<string, string>> Categories
        {
            get
            {
                return Values;
            }
        }
    }
}
