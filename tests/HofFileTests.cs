/*
 * Tests the hof reader and writer against a sample text that holds each section form: plain,
 * all-exit and tab-separated termini, single and listed bus stops, global strings, vehicle
 * directories and routes. Each test writes the text to a temp file and reads it with HofReader.
 * The result is then reduced to a one-string summary, so the writer is checked by comparing the
 * summaries before and after a save. Further tests check that a file ending inside a list still
 * finishes reading and that each fault is reported with its line.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Hofsuite.Core;
using Hofsuite.Core.Business;
using Hofsuite.Core.Structs;
using Hofsuite.Properties;
using Xunit;

// The program's state (ApplicationState, settings) is static, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Hofsuite.Tests
{
    public class HofFileTests
    {
        /// <summary>
        /// The bus stop list row has two tabs in a row, so its middle column is empty; the expected
        /// summary shows it as an empty first string.
        /// </summary>
        internal const string Sample = @"[HOF_SUITE_DIRECTORIES]
Vehicles\Bus
[HOF_SUITE_DIRECTORIES_END]

[name]
Testtown

[servicetrip]
Empty

[global_strings]
6
Ansagen
Rollband
Seite
05
08
09

stringcount_terminus
2

stringcount_busstop
2

[addterminus]
0
Empty
Leer
leer

[addterminus_allexit]
5
Depot
Depot
.........................

[addterminus_list]
	7	Bahnhof	Bahnhof Front	Bahnhof Seite
[end]

[addbusstop]
Markt
Markt Innen
markt

[addbusstop_list]
Bahnhof		bahnhof
[end]

[infosystem_trip]
101
Line 1 to Bahnhof
7
1

[infosystem_busstop_list]
2
Markt
Bahnhof

[infosystem_trip]
102
Line 1 to Depot
5
1

[infosystem_busstop_list]
1
Bahnhof
";

        internal static string WriteFile(string content)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, content);
            return file;
        }

        /// <summary>
        /// Asserts that no errors were reported, so a test using this fails on the first import
        /// error instead of comparing partly read data.
        /// </summary>
        private static Hof Read(string file)
        {
            HofReader reader = new HofReader(file);
            reader.ReadFile();
            Assert.Empty(reader.Errors);
            return reader.NewHoffile;
        }

        /// <summary>
        /// Joins the first three strings; the expected text shows unset entries as empty, as in
        /// "Leer,leer,".
        /// </summary>
        private static string Strings(StringList list)
        {
            return string.Join(",", Enumerable.Range(0, 3).Select(list.GetString));
        }

        /// <summary>
        /// Builds four lines: settings, termini, bus stops and routes. Six global strings are read,
        /// matching the count 6 in the sample.
        /// </summary>
        private static string Describe(Hof hof)
        {
            return string.Join("\n",
                $"{hof.Settings.Name} {hof.Settings.Servicetrip.Name} {string.Join(",", Enumerable.Range(0, 6).Select(hof.Settings.GetGlobalString))} {string.Join(",", hof.Settings.VehicleDirectories)}",
                string.Join("; ", hof.Destinations.Select(x => $"{x.Code} {x.Name} {x.Allexit} {Strings(x.StringList)}")),
                string.Join("; ", hof.Stops.Select(x => $"{x.Name} {Strings(x.StringList)}")),
                string.Join("; ", hof.Routes.Select(x => $"{x.Line}/{x.Tour} {x.Name} {x.Destination.Name} {string.Join(",", x.Stops.Select(s => s.Name))}")));
        }

        [Fact]
        public void ReadsEveryFormOfTerminiBusstopsAndRoutes()
        {
            Hof hof = Read(WriteFile(Sample));

            // Route terminus codes 7 and 5 resolve to Bahnhof and Depot, and only the all-exit
            // terminus shows True.
            Assert.Equal(@"Testtown Empty Ansagen,Rollband,Seite,05,08,09 Vehicles\Bus
0 Empty False Leer,leer,; 5 Depot True Depot,,; 7 Bahnhof False Bahnhof Front,Bahnhof Seite,
Markt Markt Innen,markt,; Bahnhof ,bahnhof,
1/1 Line 1 to Bahnhof Bahnhof Markt,Bahnhof; 1/2 Line 1 to Depot Depot Bahnhof".Replace("\r", ""), Describe(hof));
            // The service trip named Empty must be the very terminus with code 0, not an equal
            // copy.
            Assert.Same(hof.Destinations[0], hof.Settings.Servicetrip);
        }

        [Fact]
        public void SavedFileReadsBackTheSame()
        {
            Hof hof = Read(WriteFile(Sample));
            string saved = Path.GetTempFileName();

            HofWriter writer = new HofWriter(saved, hof);
            writer.WriteFile();

            Assert.Empty(writer.Errors);
            // Summaries are compared instead of file text, so the writer may lay out the file
            // differently as long as it reads back to the same data.
            Assert.Equal(Describe(hof), Describe(Read(saved)));
        }

        [Theory]
        [InlineData("[addterminus_list]\n\t7\tBahnhof\tBahnhof Front")]
        [InlineData("[addbusstop_list]\nBahnhof\tBahnhof Front")]
        [InlineData("[HOF_SUITE_DIRECTORIES]\nVehicles")]
        public void FileThatEndsInsideAListIsReadToItsEnd(string content)
        {
            HofReader reader = new HofReader(WriteFile(content));

            // Reading runs on a worker task with a ten-second limit, so a read that never reaches
            // an end marker fails the test instead of stalling the run.
            Assert.True(Task.Run(reader.ReadFile).Wait(TimeSpan.FromSeconds(10)));

            Hof hof = reader.NewHoffile;
            // Each case holds one entry, one terminus, one bus stop or one directory, so the three
            // counts add up to 1.
            Assert.Equal(1, hof.Destinations.Count + hof.Stops.Count + hof.Settings.VehicleDirectories.Count);
        }

        [Fact]
        public void BrokenFileGivesAnErrorForEachFaultWithItsLine()
        {
            // Lines: 2 is "abc", not a count; 9 is terminus code 9, which doesn't exist; 13 is the
            // unknown stop "Nowhere"; 14 is the empty line after the last newline.
            string file = WriteFile("[global_strings]\nabc\n[addterminus_list]\n\t7\tBahnhof\n[end]\n[infosystem_trip]\n101\nLine 1\n9\n1\n[infosystem_busstop_list]\n1\nNowhere\n");
            HofReader reader = new HofReader(file);

            reader.ReadFile();

            Assert.Equal(new[]
            {
                "2 " + Text.IMPORT_GlobalStringsCounterNotValid,
                "10 " + string.Format(Text.IMPORT_RouteTerminusNotFound, 9, "1/1 Line 1"),
                "13 " + string.Format(Text.IMPORT_RouteBusstopNotFound, "Nowhere", "1/1 Line 1"),
                "14 " + string.Format(Text.IMPORT_ServicetripNotFound, ""),
            }, reader.Errors.Select(x => x.SubItems[1].Text + " " + x.SubItems[2].Text));
            // The first column of every error row holds the file's name without its folder.
            Assert.All(reader.Errors, x => Assert.Equal(Path.GetFileName(file), x.Text));
        }
    }
}
