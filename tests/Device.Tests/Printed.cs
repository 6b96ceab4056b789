using System;
using System.IO;
using Xunit;

// The stand-in modules print to the console, and ServiceLocator is one static instance.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gadgeteer.Interfaces.Tests
{
    /// <summary>
    /// What the stand-in modules print, for the tests to read.
    /// </summary>
    static class Printed
    {
        public static string[] By(Action act)
        {
            var writer = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(writer);
            try
            {
                act();
            }
            finally
            {
                Console.SetOut(console);
            }
            return writer.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
