using System;
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace BSPEngine
{
    /// <summary>
    /// Defines methods of dynamically building command lines from user-supplied arguments.
    /// </summary>
    public static class CommandLineTools
    {
        /// <summary>
        /// Dynamically assembles a command line based on arguments
        /// </summary>
        /// <param name="args">The dynamic tool arguments</param>
        /// <param name="systemVariables">System variables</param>
        /// <param name="configVariables">Configuration variables</param>
        /// <returns>The command line</returns>
        static public string BuildCommandLine(DynamicToolArguments args,
                                              Dictionary<string, string> systemVariables,
                                              Dictionary<string, string> configVariables)
        {
            string result = null;

            // A template takes precedence over a missing property list, so null is returned only
            // when neither a template nor properties are available. A template with null
            // properties is returned expanded, even with GNUStyle set.
            if (args.Template != null)
            {
                result = VariableHelper.ExpandVariables(args.Template, systemVariables, configVariables);
            }
            else if (args.Properties == null)
            {
                return null;
            }

            string gnuArguments = null;
            if (args.GNUStyle && args.Properties != null)
            {
                gnuArguments = BuildGNUStyleCommandLine(
                    args.GNUArgumentPrefix,
                    args.GNUArgumentSuffix,
                    args.Properties,
                    configVariables,
                    systemVariables);
            }

            // An empty GNU part leaves the template result as it is, which may itself be null when
            // GNUStyle is set but no template exists. The single joining space is added only when
            // both parts are non-empty.
            if (string.IsNullOrEmpty(gnuArguments))
                return result;
            if (string.IsNullOrEmpty(result))
                return gnuArguments;
            return result + " " + gnuArguments;
        }

        /// <summary>
        /// Dynamically assembles a command line in GNU style (-arg1=val1 arg2="val 2") based
        /// on arguments in the property list.
        /// </summary>
        /// <param name="prefix">A string that will appear before any generated parameters</param>
        /// <param name="suffix">A string that will appear after any generated parameters</param>
        /// <param name="properties">The properties from which command line parameters are built</param>
        /// <param name="configVariables">Configuration variables</param>
        /// <param name="systemVariables">System variables</param>
        /// <returns>The command line</returns>
        public static string BuildGNUStyleCommandLine(string prefix,
                                                      string suffix,
                                                      PropertyList properties,
                                                      Dictionary<string, string> configVariables,
                                                      Dictionary<string, string> systemVariables)
        {
            StringBuilder result = new StringBuilder();

            if (!string.IsNullOrEmpty(prefix))
            {
                result.Append(prefix);
                // The prefix is always followed by exactly one separating space, whether or not it
                // already ends in one.
                if (!prefix.EndsWith(" "))
                {
                    result.Append(" ");
                }
            }

            // Arguments are emitted in group order and then in property order, so the order of the
            // property list determines the order on the command line.
            foreach (PropertyGroup group in properties.PropertyGroups)
            {
                foreach (PropertyEntry property in group.Properties)
                {
                    string value;
                    string key = property.UniqueID;
                    if (!string.IsNullOrEmpty(group.UniqueID))
                    {
                        // Grouped properties are looked up by the group ID joined directly to the
                        // property ID with no separator, so "Grp" + "Opt" reads the config
                        // variable "GrpOpt". Properties without a config value add nothing to the
                        // line.
                        key = group.UniqueID + property.UniqueID;
                    }
                    if (configVariables.TryGetValue(key, out value))
                    {
                        // Values holding "$$" are expanded against system variables only, with
                        // null passed for config variables, so a config value cannot pull in
                        // another config value. This step is skipped when systemVariables is null.
                        if (value.Contains("$$") && systemVariables != null)
                        {
                            value = VariableHelper.ExpandVariables(value, systemVariables, null);
                        }
                        // A separator space is added only when the builder is non-empty and does
                        // not already end in a space. This avoids double spaces after a prefix
                        // that ends in one, or after a value that does.
                        if ((result.Length != 0) && (result[result.Length-1] != ' '))
                        {
                            result.Append(" ");
                        }
                        if (property.GNUPrefix != null)
                        {
                            // The prefix is written unless OmitPrefixIfEmpty is set and the value
                            // is null or empty. With the flag clear, a bare switch such as "-g" is
                            // emitted even when its value is empty.
                            if (!property.OmitPrefixIfEmpty || !string.IsNullOrEmpty(value))
                            {
                                result.Append(property.GNUPrefix);
                            }
                        }
                        if (value != null)
                        {
                            result.Append(value);
                        }
                    }
                }
            }

            if (!string.IsNullOrEmpty(suffix))
            {
                // The suffix is separated by a space only when something precedes it. A builder
                // that already ends in a space still gets another one here.
                if (result.Length > 0)
                {
                    result.Append(" ");
                }
                result.Append(suffix);
            }
            // Returns an empty string, never null, when no prefix, values or suffix are produced.
            return result.ToString();
        }

    }

    public class EmbeddedDebugPackage
    {
        /// <summary>
        /// String identifying the debug package.
        /// </summary>
        public string PackageID;

        public string UserFriendlyName;

        /// <summary>
        /// Debug methods supported by this package.
        /// </summary>
        public DebugMethod[] SupportedDebugMethods;

        public DebugMethod[] KernelDebugMethods;

        public string GNUTargetFilter;

        public string ToolchainIDFilter;

        public string BSPFilter;

        public string ExtensionDLL;

        /// <summary>
        /// This version is used when none is supplied.
        /// </summary>
        public string PackageVersion = "1.0";
    }

    /// <summary>
    /// A command that has an associated condition. If the condition holds,
    /// the command is executed.
    /// </summary>
    public class ConditionalCommand
    {
        /// <summary>
        /// Condition to test
        /// </summary>
        public Condition CommandCondition;

        /// <summary>
        /// Command to perform if condition is true
        /// </summary>
        public string Command;
    }

    /// <summary>
    /// Describes which system variables to program automatically and under which condition
    /// </summary>
    public class AutoProgramProfile
    {
        /// <summary>
        /// Condition under which to use this profile
        /// </summary>
        public Condition AutoProgramCondition;

        /// <summary>
        /// Variables to autoprogram
        /// </summary>
        public SysVarEntry[] VarsToProgram;

        /// <summary>
        /// Variables to skip when autoprogramming
        /// </summary>
        public SysVarEntry [] VarsToSkip;

        /// <summary>
        /// Regex to build programming command
        /// </summary>
        public string ProgramCommandRegex;
    }

    /// <summary>
    /// Describes settings used for multi-core debugging commands.
    /// </summary>
    public class MultiCoreDebugSettings
    {
        /// <summary>
        /// Command to halt all cores
        /// </summary>
        public string FreezeCommand;

        public string FreezeCounterRegex;
    }

    /// <summary>
    /// Describes a step of a custom start-up sequence which can be used instead of the standard set of commands
    /// including "connect", "reset", etc.
    /// </summary>
    public struct CustomStartStep
    {
        /// <summary>
        /// Weight of this step. Zero means a weight is not provided for this step.
        /// </summary>
        public int  ProgressWeight;

        /// <summary>
        /// Flag to indicate whether or not to check the result of the step against
        /// ResultCheckExpression
        /// </summary>
        public bool CheckResult;

        /// <summary>
        /// Array of commands to sent to the debugger.
        /// </summary>
        public string[] Commands;

        /// <summary>
        /// Regular expression to check the result of the step against.
        /// </summary>
        public string ResultCheckExpression;

        /// <summary>
        /// Condition under which result expression check is valid.
        /// </summary>
        public Condition ResultCheckCondition;

        /// <summary>
        /// Custom error message to display if result check fails
        /// </summary>
        public string ErrorMessage;

        /// <summary>
        /// If this is true and a step fails, we offer the user Retry option
        /// </summary>
        public bool CanRetry;

        /// <summary>
        /// Constructor to create a start step with a set of commands
        /// </summary>
        /// <param name="commands">The commands.</param>
        public CustomStartStep(params string[] commands)
        {
            // With no arguments, the params array is empty rather than null. All other fields
            // start as zero, false or null, which means no weight, no result check and no retry.
            Commands = commands;
            ProgressWeight = 0;
            ResultCheckCondition = null;
            ResultCheckExpression = null;
            ErrorMessage = null;
            CheckResult = false;
            CanRetry = false;
        }
    }

    /// <summary>
    /// Describes the list of steps which can be used to make up a custom start-up sequence
    /// </summary>
    public class CustomStartupSequence
    {
        public List<CustomStartStep> Steps;
        public string InitialHardBreakpointExpression;
    }
}
