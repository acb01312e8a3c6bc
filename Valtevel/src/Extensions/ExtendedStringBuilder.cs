/*
 * Adds an AppendLines extension that writes each string of a sequence to a StringBuilder with
 * AppendLine, in enumeration order.
 */
using System.Collections.Generic;
using System.Text;

namespace Valtevel.Extensions {
    public static class ExtendedStringBuilder {
        public static void AppendLines(this StringBuilder sb, IEnumerable<string> enumerable) {
            foreach (var line in enumerable) {
                sb.AppendLine(line);
            }
        }
    }
}
