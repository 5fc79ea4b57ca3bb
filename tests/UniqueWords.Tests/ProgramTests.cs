/*
 * Runs the built program as a separate dotnet process in a temporary working directory and checks
 * the output.txt it leaves there. xUnit makes a new instance for each test, so each test gets its
 * own directory, and Dispose deletes it.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace UniqueWords.Tests
{
    // Each test starts the built program in its own fresh working directory, as its users do.
    public class ProgramTests : IDisposable
    {
        readonly string dir = Directory.CreateTempSubdirectory().FullName;

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        // Types the name at the prompt and returns what the program printed.
        string Run(string name)
        {
            ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "UniqueWords.dll"))
            {
                WorkingDirectory = dir,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            using (Process process = Process.Start(start))
            {
                process.StandardInput.WriteLine(name);
                // Reading all output before waiting lets the process exit instead of blocking on a
                // full output pipe.
                string printed = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return printed;
            }
        }

        [Fact]
        public void CountsWordsCaseApartMostUsedFirst()
        {
            File.WriteAllText(Path.Combine(dir, "words.txt"), "cat dog\tcat.Cat\r\ndog-cat,cat\n");

            Run("words");

            // Expects case-sensitive words split at spaces, tabs, line breaks, dots, hyphens and
            // commas, most frequent first, giving cat 4, dog 2 and Cat 1.
            Assert.Equal(new[] { "cat: 4", "dog: 2", "Cat: 1" }, File.ReadAllLines(Path.Combine(dir, "output.txt")));
        }

        [Fact]
        public void MissingFileStillWritesEmptyOutput()
        {
            Assert.Contains("FileNotFoundException", Run("missing"));
            // The output file must exist and be empty even when the input file is missing.
            Assert.Equal("", File.ReadAllText(Path.Combine(dir, "output.txt")));
        }
    }
}
