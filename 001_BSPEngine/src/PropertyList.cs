using System.Collections.Generic;

namespace BSPEngine
{
    /// <summary>
    /// An ordered list of property groups.
    /// </summary>
    public class PropertyList
    {
        /// <summary>
        /// The groups, in command line order.
        /// </summary>
        public List<PropertyGroup> PropertyGroups = new List<PropertyGroup>();
    }

    /// <summary>
    /// A group of properties sharing an ID that is put before each property ID.
    /// </summary>
    public class PropertyGroup
    {
        /// <summary>
        /// Group ID, joined directly to the ID of each property. May be null or empty.
        /// </summary>
        public string UniqueID;

        /// <summary>
        /// The properties, in command line order.
        /// </summary>
        public List<PropertyEntry> Properties = new List<PropertyEntry>();
    }

    /// <summary>
    /// A property that becomes one GNU-style argument when it has a configuration value.
    /// </summary>
    public class PropertyEntry
    {
        /// <summary>
        /// Property ID.
        /// </summary>
        public string UniqueID;

        /// <summary>
        /// The switch written before the value, such as "-O".
        /// </summary>
        public string GNUPrefix;

        /// <summary>
        /// Whether the prefix is left out when the value is empty.
        /// </summary>
        public bool OmitPrefixIfEmpty;
    }
}
