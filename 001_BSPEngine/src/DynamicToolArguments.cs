namespace BSPEngine
{
    /// <summary>
    /// Describes how the command line of a tool is built from a template and from a property list.
    /// </summary>
    public class DynamicToolArguments
    {
        /// <summary>
        /// Command line template that may hold $$NAME$$ variables.
        /// </summary>
        public string Template;

        /// <summary>
        /// Properties from which GNU-style arguments are built.
        /// </summary>
        public PropertyList Properties;

        /// <summary>
        /// Whether GNU-style arguments are built from the properties.
        /// </summary>
        public bool GNUStyle;

        /// <summary>
        /// A string that appears before the GNU-style arguments.
        /// </summary>
        public string GNUArgumentPrefix;

        /// <summary>
        /// A string that appears after the GNU-style arguments.
        /// </summary>
        public string GNUArgumentSuffix;
    }
}
