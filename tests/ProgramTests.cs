using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using VisualGDBVersion;
using Xunit;

namespace Tests
{
    public class ProgramTests
    {
        static readonly Assembly Program = typeof(VisualGDB.EntryPoint).Assembly;

        [Fact]
        public void ProgramReportsWhatItIs()
        {
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            // Console.Out is redirected to capture output. The finally block restores it even if
            // the entry point throws.
            Console.SetOut(output);
            try
            {
                Program.EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Console.SetOut(console);
            }
            // WriteLine ends each line with Environment.NewLine, so splitting yields a trailing
            // empty string.
            Assert.Equal(new[] { $"{Constants.ProductName} {Constants.UserFriendlyVersion} ({Constants.FileVersion})", Constants.Copyright, "" },
                         output.ToString().Split(Environment.NewLine));
        }

        [Fact]
        public void AssemblyCarriesTheVersionOfConstants()
        {
            // FileVersionInfo reads the version resource of the assembly file found at Location.
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(Program.Location);
            Assert.Equal(Constants.FileVersion, info.FileVersion);
            Assert.Equal(Constants.AssemblyVersion, Program.GetName().Version.ToString());
            Assert.Equal(Constants.CompanyName, info.CompanyName);
            Assert.Equal(Constants.ProductName, info.ProductName);
            Assert.Equal(Constants.Copyright, info.LegalCopyright);
        }
    }
}
