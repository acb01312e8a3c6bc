/*
 * Holds one command addressed to receivers, a module and a method, with string parameters. It is
 * either built locally for sending or parsed from received UTF-8 bytes that give one field per
 * line, followed by the quoted parameter list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Valtevel.Core.Net {
    public class PanCommand {
        // Fields

        public String Receivers { get; set; }
        public String Module { get; set; }
        public String Method { get; set; }
        public Dictionary<string, string> Parameters { get; set; }

        // Constructors

        public PanCommand(string method) {
            this.Receivers = "*";
            this.Module = "Core";
            this.Method = method;
            this.Parameters = new Dictionary<string, string>();
        }

        public PanCommand(byte[] bytes) {
            String val = Encoding.UTF8.GetString(bytes);

            // Fewer than three lines makes the indexing below throw. Exactly three lines leaves an
            // empty parameter section.
            String[] splitted = val.Split('\n');

            this.Receivers = splitted[0];
            this.Module = splitted[1];
            this.Method = splitted[2];
            this.Parameters = new Dictionary<string, string>();

            // The rest holds the parameters as written by Protocol.SendCommand: key="value",... with \" for a quote in the value
            foreach(Match match in Regex.Matches(String.Join("\n", splitted, 3, splitted.Length - 3), "([^=,]*)=\"((?:\\\\\"|[^\"])*)\"")) {
                // Because this assigns through the indexer, a repeated key keeps its last value.
                this.Parameters[match.Groups[1].Value] = match.Groups[2].Value.Replace("\\\"", "\"");
            }
        }

        // Methods

        public string DebugString() {
            string result = "";
            result += "To: " + this.Receivers + "\n";
            result += "Module: " + this.Module + "\n";
            result += "Method: " + this.Method + "\n";
            
            foreach(var param in this.Parameters) {
                result += "  " + param.Key + " = " + param.Value;
            }

            return result;
        }
    }
}
