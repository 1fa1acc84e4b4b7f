using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace BSPEngine
{
    /// <summary>
    /// Expands $$NAME$$ variables in strings.
    /// </summary>
    public static class VariableHelper
    {
        static readonly Regex VariablePattern = new Regex(@"\$\$([^$\s]+)\$\$");

        /// <summary>
        /// Replaces each $$NAME$$ in a string with the value of NAME from the system variables,
        /// else from the configuration variables. A name found in neither stays as written.
        /// </summary>
        /// <param name="str">The string to expand</param>
        /// <param name="systemVariables">System variables, or null</param>
        /// <param name="configVariables">Configuration variables, or null</param>
        /// <returns>The expanded string</returns>
        public static string ExpandVariables(string str,
                                             Dictionary<string, string> systemVariables,
                                             Dictionary<string, string> configVariables)
        {
            return VariablePattern.Replace(str, match =>
            {
                string name = match.Groups[1].Value, value;
                if (systemVariables != null && systemVariables.TryGetValue(name, out value))
                    return value;
                if (configVariables != null && configVariables.TryGetValue(name, out value))
                    return value;
                return match.Value;
            });
        }
    }
}
