/*
 * Tests run the ToolBoxControl entry point with chosen arguments and compare its captured console
 * output: no arguments must print one prompt line, and a DLL path must print nothing.
 */
using System;
using System.IO;
using Xunit;

namespace ToolBoxControl.Tests
{
    public class ToolBoxControlTests
    {
        // Runs the program's own private Main, as the program starts it, and returns what it printed.
        static string Run(params string[] args)
        {
            var main = System.Reflection.Assembly.Load("ToolBoxControl").EntryPoint;
            var output = new StringWriter();
            var original = Console.Out;
            Console.SetOut(output);
            try
            {
                // Wrapping args in an object array matches a Main(string[]) signature.
                main.Invoke(null, new object[] { args });
            }
            finally
            {
                // Restoring in finally keeps the real console even when Main throws.
                Console.SetOut(original);
            }
            return output.ToString();
        }

        [Fact]
        public void NoArgumentPrintsUsage()
        {
            Assert.Equal("Please enter the full path of the control you would like to add" + Environment.NewLine, Run());
        }

        [Fact]
        public void PathWithoutRegisteredVisualStudioDoesNothing()
        {
            Assert.Equal("", Run(@"C:\bin\My.dll"));
        }
    }
}
