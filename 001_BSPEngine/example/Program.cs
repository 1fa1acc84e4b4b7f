/*
 * Builds a gcc command line from a template and three GNU-style properties, takes configuration
 * values from NAME=VALUE arguments and prints the result. The template's $$TOOLCHAIN_ROOT$$ comes
 * from the system variables. Each property is looked up by its group ID joined to its own ID.
 */
using System;
using System.Collections.Generic;
using BSPEngine;

namespace BSPEngineExample
{
    /// <summary>
    /// Builds a compiler command line; each NAME=VALUE argument is a configuration variable.
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            // The group ID is joined directly to each property ID, so a value is passed as, for
            // example, com.example.opt=2 to get -O2.
            PropertyGroup group = new PropertyGroup { UniqueID = "com.example." };
            group.Properties.Add(new PropertyEntry { UniqueID = "opt", GNUPrefix = "-O" });
            group.Properties.Add(new PropertyEntry { UniqueID = "debug", GNUPrefix = "-g" });
            group.Properties.Add(new PropertyEntry { UniqueID = "defines", GNUPrefix = "-D", OmitPrefixIfEmpty = true });

            DynamicToolArguments compiler = new DynamicToolArguments
            {
                Template = "$$TOOLCHAIN_ROOT$$/bin/gcc",
                Properties = new PropertyList(),
                GNUStyle = true,
                GNUArgumentSuffix = "-c main.c",
            };
            compiler.Properties.PropertyGroups.Add(group);

            var systemVariables = new Dictionary<string, string> { { "TOOLCHAIN_ROOT", "/usr" } };
            var configVariables = new Dictionary<string, string>();
            foreach (string arg in args)
            {
                int split = arg.IndexOf('=');
                // Requiring split > 0 skips arguments without '=' and those with an empty name.
                // Only the first '=' splits, so "a=b=c" sets a to "b=c". A repeated name keeps its
                // last value.
                if (split > 0)
                    configVariables[arg.Substring(0, split)] = arg.Substring(split + 1);
            }

            Console.WriteLine(CommandLineTools.BuildCommandLine(compiler, systemVariables, configVariables));
        }
    }
}
