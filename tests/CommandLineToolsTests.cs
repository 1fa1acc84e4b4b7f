/*
 * xUnit tests pinning the behavior of CommandLineTools. BuildCommandLine expands the template
 * against system variables, then configuration variables, and joins it to the GNU-style part.
 * BuildGNUStyleCommandLine turns a property list into arguments, covering prefix and suffix
 * spacing, group IDs, value expansion, empty values and null or empty results. The helpers build
 * variable dictionaries and a one-group property list.
 */
using System.Collections.Generic;
using System.Linq;
using BSPEngine;
using Xunit;

namespace Tests
{
    public class CommandLineToolsTests
    {
        static Dictionary<string, string> Vars(params string[] pairs)
        {
            // Split with a count of 2 keeps any later '=' in the value, so "inc=$$ROOT$$/include"
            // works. Vars() with no pairs gives an empty dictionary, and a repeated key makes
            // ToDictionary throw.
            return pairs.Select(p => p.Split('=', 2)).ToDictionary(p => p[0], p => p[1]);
        }

        static PropertyList Properties(string groupID, params PropertyEntry[] entries)
        {
            PropertyList list = new PropertyList();
            list.PropertyGroups.Add(new PropertyGroup { UniqueID = groupID, Properties = entries.ToList() });
            return list;
        }

        /// <summary>
        /// Shared by several tests; with configuration opt=2 it yields "-O2".
        /// </summary>
        static readonly PropertyEntry Opt = new PropertyEntry { UniqueID = "opt", GNUPrefix = "-O" };

        static string GNU(string prefix, string suffix, PropertyList properties,
                          Dictionary<string, string> config, Dictionary<string, string> system)
        {
            return CommandLineTools.BuildGNUStyleCommandLine(prefix, suffix, properties, config, system);
        }

        [Fact]
        public void TemplateIsExpandedWithSystemThenConfigVariables()
        {
            DynamicToolArguments args = new DynamicToolArguments { Template = "$$ROOT$$/gcc $$FLAGS$$ $$BOTH$$ $$UNKNOWN$$" };
            // BOTH is found in both dictionaries and takes the system value. UNKNOWN is found in
            // neither and stays as written.
            Assert.Equal("/usr/gcc -O2 system $$UNKNOWN$$",
                CommandLineTools.BuildCommandLine(args, Vars("ROOT=/usr", "BOTH=system"), Vars("FLAGS=-O2", "BOTH=config")));
        }

        [Fact]
        public void GNUStyleArgumentsFollowThePropertyList()
        {
            PropertyList properties = Properties("g.", Opt, new PropertyEntry { UniqueID = "std", GNUPrefix = "-std=" },
                                                 new PropertyEntry { UniqueID = "unset", GNUPrefix = "-x" });
            // "unset=1" lacks the "g." group ID, so "-x" is not produced. The arguments keep list
            // order.
            Assert.Equal("-O2 -std=c11", GNU(null, null, properties, Vars("g.opt=2", "g.std=c11", "unset=1"), Vars()));
        }

        [Fact]
        public void BuildCommandLineJoinsTemplateAndGNUArguments()
        {
            DynamicToolArguments args = new DynamicToolArguments
            {
                Template = "$$ROOT$$/gcc", Properties = Properties(null, Opt), GNUStyle = true,
                GNUArgumentPrefix = "-pipe", GNUArgumentSuffix = "-c main.c",
            };
            Assert.Equal("/usr/gcc -pipe -O2 -c main.c", CommandLineTools.BuildCommandLine(args, Vars("ROOT=/usr"), Vars("opt=2")));
            args.Template = null;
            // With no template, the expected result is only the GNU part, with no leading space.
            Assert.Equal("-pipe -O2 -c main.c", CommandLineTools.BuildCommandLine(args, Vars(), Vars("opt=2")));
            args.Template = "$$ROOT$$/gcc";
            args.Properties = null;
            // With no properties, only the expanded template is expected, even though GNUStyle is
            // set.
            Assert.Equal("/usr/gcc", CommandLineTools.BuildCommandLine(args, Vars("ROOT=/usr"), Vars("opt=2")));
        }

        [Fact]
        public void NothingProducedGivesNullOrEmpty()
        {
            // With neither a template nor any produced argument, BuildCommandLine is expected to
            // return null. Calling BuildGNUStyleCommandLine directly gives "" instead.
            Assert.Null(CommandLineTools.BuildCommandLine(new DynamicToolArguments { GNUStyle = true }, Vars(), Vars()));
            DynamicToolArguments noTemplate = new DynamicToolArguments { Properties = Properties(null, Opt), GNUStyle = true };
            Assert.Null(CommandLineTools.BuildCommandLine(noTemplate, Vars(), Vars()));
            Assert.Equal("", GNU(null, null, Properties(null, Opt), Vars(), Vars()));
        }

        [Fact]
        public void PrefixAndSuffixAreSeparatedByOneSpace()
        {
            Assert.Equal("-pipe -O2", GNU("-pipe", null, Properties(null, Opt), Vars("opt=2"), Vars()));
            // A trailing space in the prefix must not produce two spaces.
            Assert.Equal("-pipe -O2", GNU("-pipe ", null, Properties(null, Opt), Vars("opt=2"), Vars()));
            Assert.Equal("-c main.c", GNU(null, "-c main.c", Properties(null, Opt), Vars(), Vars()));
        }

        [Fact]
        public void GroupIDIsJoinedToPropertyID()
        {
            // "Grp" joined to "opt" gives the key "Grpopt", so -O3 is chosen. An empty group ID
            // falls back to the bare "opt".
            Assert.Equal("-O3", GNU(null, null, Properties("Grp", Opt), Vars("Grpopt=3", "opt=1"), Vars()));
            Assert.Equal("-O1", GNU(null, null, Properties("", Opt), Vars("Grpopt=3", "opt=1"), Vars()));
        }

        [Fact]
        public void ValuesAreExpandedAgainstSystemVariablesOnly()
        {
            PropertyList properties = Properties(null, new PropertyEntry { UniqueID = "inc", GNUPrefix = "-I" });
            Dictionary<string, string> config = Vars("inc=$$ROOT$$/include$$OTHER$$", "OTHER=x");
            // Property values expand only against system variables, so OTHER stays literal
            // although it is a configuration variable. With null system variables nothing is
            // expanded.
            Assert.Equal("-I/usr/include$$OTHER$$", GNU(null, null, properties, config, Vars("ROOT=/usr")));
            Assert.Equal("-I$$ROOT$$/include$$OTHER$$", GNU(null, null, properties, config, null));
        }

        [Fact]
        public void EmptyValueKeepsPrefixUnlessOmitPrefixIfEmpty()
        {
            PropertyList properties = Properties(null, new PropertyEntry { UniqueID = "D", GNUPrefix = "-D", OmitPrefixIfEmpty = true },
                                                 new PropertyEntry { UniqueID = "g", GNUPrefix = "-g" });
            // D is empty and has OmitPrefixIfEmpty, so it gives no argument. g is empty but keeps
            // its "-g".
            Assert.Equal("-g", GNU(null, null, properties, Vars("D=", "g="), Vars()));
            Assert.Equal("-DNDEBUG", GNU(null, null, properties, Vars("D=NDEBUG"), Vars()));
        }
    }
}
