/*
 * Parses a Hof text file line by line into a new Hof object and collects problems in Errors
 * instead of stopping. ReadFile owns a single Reader and switches on exact section keywords. Each
 * handler pulls the lines that follow from that shared reader, so the main loop resumes right
 * after the section a handler consumed. The stringcount values and the service trip name are held
 * in fields between sections, and the service trip is linked only after the whole file is read.
 * Routes look up destinations and stops already added to the Hof, so those sections must come
 * earlier in the file.
 */
using Hofsuite.Core.Structs;
using Hofsuite.Properties;
using System;
using System.Collections.Generic;

namespace Hofsuite.Core.Business
{
    /// <summary>
    /// Nothing here clears NewHoffile or Errors, so calling ReadFile a second time appends to the
    /// same Hof and error list.
    /// </summary>
    internal class HofReader : IHasErrors
    {
        public List<Error> Errors { get; } = new List<Error>();
        public Hof NewHoffile { get; } = new Hof();

        /// <summary>
        /// Number of strings expected in each [addterminus] block, set by a stringcount_terminus
        /// line. 0 means no count was read; such blocks then end only at the dotted separator line.
        /// </summary>
        private int tempTerminusStringcount = 0;
        /// <summary>
        /// Number of strings expected in each [addbusstop] block, set by stringcount_busstop, with
        /// the same meaning of 0 as the terminus count.
        /// </summary>
        private int tempBusstopStringcount = 0;
        /// <summary>
        /// Name given under [servicetrip]. It is kept as text and resolved only by
        /// LinkServicetripTerminus, because the matching terminus may appear later in the file.
        /// </summary>
        private string tempServicetrip;


        public HofReader(string filename)
        {
            Filename = filename;
        }

        /// <summary>
        /// path of the Hof file to read
        /// </summary>
        private string Filename { get; }


        /// <summary>
        /// Reads the file and fills the NewHoffile
        /// </summary>
        public void ReadFile()
        {
            using (Reader reader = new Reader(Filename))
            {
                string line;
                // Lines that match no case are skipped. This includes the dotted separators left
                // behind when a counted [addterminus] or [addbusstop] block stops at its count.
                while ((line = reader.ReadLine()) != null)
                {
                    try
                    {
                        switch (line)
                        {
                            case "[HOF_SUITE_DIRECTORIES]":
                                AddExportDirectories(reader);
                                break;

                            case "[name]":
                                SetName(reader);
                                break;

                            case "[servicetrip]":
                                SetServicetrip(reader);
                                break;

                            case "[global_strings]":
                                SetGlobalStrings(reader);
                                break;

                            case "stringcount_terminus":
                                SetStringcount(reader, StringType.Destination);
                                break;

                            case "stringcount_busstop":
                                SetStringcount(reader, StringType.Stop);
                                break;

                            case "[addterminus]":
                                AddTerminus(reader, false);
                                break;

                            case "[addterminus_allexit]":
                                AddTerminus(reader, true);
                                break;

                            case "[addterminus_list]":
                                AddTerminusList(reader);
                                break;

                            case "[addbusstop]":
                                AddBusstop(reader);
                                break;

                            case "[addbusstop_list]":
                                AddBusstopList(reader);
                                break;

                            case "[infosystem_trip]":
                                AddRoute(reader);
                                break;
                        }
                    }
                    catch (Exception e)
                    {
                        // An exception escaping a handler is recorded with the reader's current
                        // line, and reading goes on with the next line.
                        Errors.Add(new Error(Filename, reader.CurrentLine, string.Format(Text.IMPORT_Exception, e.Message, e.TargetSite), true));
                    }
                }
                // Runs after the loop so that a [servicetrip] name can refer to a terminus defined
                // anywhere in the file.
                LinkServicetripTerminus(reader);
            }
        }


        #region Read methods

        private void SetName(Reader reader)
        {
            NewHoffile.Settings.Name = reader.ReadLine();
        }


        private void SetServicetrip(Reader reader)
        {
            tempServicetrip = reader.ReadLine();
        }

        private void SetGlobalStrings(Reader reader)
        {
            try
            {
                // int.Parse throws ArgumentNullException when the file ends here and
                // FormatException for non-numeric text; the catch below maps each case to its own
                // message.
                int stringCount = int.Parse(reader.ReadLine());
                for (int i = 0; i < stringCount; i++)
                {
                    // The loop index selects the global string by the enum's numeric value, so the
                    // order of the lines decides which setting each one fills.
                    NewHoffile.Settings.SetGlobalString((GlobalStringType)i, reader.ReadLine());
                }
            }
            catch (Exception e)
            {
                if (e is FormatException)
                {
                    Errors.Add(new Error(Filename, reader.CurrentLine, Text.IMPORT_GlobalStringsCounterNotValid, false));
                }
                else if (e is ArgumentNullException)
                {
                    Errors.Add(new Error(Filename, reader.CurrentLine, Text.IMPORT_GlobalStringsCounterEmpty, false));
                }
                else
                {
                    Errors.Add(new Error(Filename, reader.CurrentLine, string.Format(Text.IMPORT_GlobalStringsException, e.Message, e.TargetSite), true));
                }
            }
        }


        private void SetStringcount(Reader reader, StringType type)
        {
            try
            {
                string stringcount = reader.ReadLine();
                if (type == StringType.Destination)
                {
                    tempTerminusStringcount = int.Parse(stringcount);
                }
                else if (type == StringType.Stop)
                {
                    tempBusstopStringcount = int.Parse(stringcount);
                }
                else
                {
                    // Reached only for a StringType other than the two handled above; the general
                    // catch records it.
                    throw new ArgumentException("Internal error: Enum is not valid!");
                }
            }
            catch (Exception e)
            {
                if (e is FormatException)
                {
                    Errors.Add(new Error(Filename, reader.CurrentLine, type == StringType.Destination ? Text.IMPORT_StringcountTerminusNotValid : Text.IMPORT_StringcountBusstopNotValid, false));
                }
                else if (e is ArgumentNullException)
                {
                    Errors.Add(new Error(Filename, reader.CurrentLine, type == StringType.Destination ? Text.IMPORT_StringcountTerminusEmpty : Text.IMPORT_StringcountBusstopEmpty, false));
                }
                else
                {
                    Errors.Add(new Error(Filename, reader.CurrentLine, string.Format(type == StringType.Destination ? Text.IMPORT_StringcountTerminusException : Text.IMPORT_StringcountBusstopException, e.Message, e.TargetSite), false));
                }
            }
        }


        private void AddTerminusList(Reader reader)
        {
            string line;
            // The list ends at an [end] line or at the end of the file.
            while ((line = reader.ReadLine()) != null && line != "[end]")
            {
                try
                {
                    string[] content = line.Split('\t');
                    Destination destination = new Destination(string.Empty, 0, false);
                    // A line with fewer than three fields is reported but still processed, so a
                    // destination is added with only the fields that are present.
                    if (content.Length < 3)
                    {
                        Errors.Add(new Error(Filename, reader.CurrentLine, Text.IMPORT_TerminusListTooLittleTabs, false));
                    }

                    for (int i = 0; i < content.Length; i++)
                    {
                        // Fields: 0 is the all-exit flag (any non-empty text means true), 1 is the
                        // numeric code, 2 is the name, and 3 onward are strings stored from index
                        // 0. For example "x\t5\tMain\tA\tB" gives Allexit true, Code 5, Name Main,
                        // string 0 = A and string 1 = B.
                        switch (i)
                        {
                            case 0:
                                destination.Allexit = content[i] != "";
                                break;

                            case 1:
                                try
                                {
                                    destination.Code = int.Parse(content[i]);
                                }
                                catch (Exception) // Parse error
                                {
                                    Errors.Add(new Error(Filename, reader.CurrentLine, string.Format(Text.IMPORT_TerminusCodeNotValid, destination), false));
                                    // A code that cannot be parsed is stored as 0, and the rest of
                                    // the line is still read.
                                    destination.Code = 0;
                                }
                                break;

                            case 2:
                                destination.Name = content[i];
                                break;

                            default:
                                destination.StringList.SetString(i - 3, content[i]);
                                break;
                        }
                    }
                    NewHoffile.Destinations.Add(destination);
                }
                catch (Exception e)
                {
                    Errors.Add(new Error(Filename, reader.CurrentLine, string.Format(Text.IMPORT_TerminusListException, e.Message, e.TargetSite), true));
                }
            }
        }


        private void AddBusstopList(Reader reader)
        {
            string line;
            while ((line = reader.ReadLine()) != null && line != "[end]")
            {
                try
                {
                    // Field 0 is the stop name and each later field is stored as a string from
                    // index 0. For example "Market\tA\tB" gives name Market, string 0 = A and
                    // string 1 = B.
                    string[] content = line.Split('\t');
                    Stop stop = new Stop(string.Empty);
                    if (content.Length < 1)
                    {
                        Errors.Add(new Error(Filename, reader.CurrentLine, Text.IMPORT_BusstopListLineEmpty, false));
                        continue;
                    }

                    for (int i = 0; i < content.Length; i++)
                    {
                        if (i == 0)
                        {
                            stop.Name = content[i];
                        }
                        else
                        {
                            stop.StringList.SetString(i - 1, content[i]);
                        }
                    }
                    NewHoffile.Stops.Add(stop);
                }
                catch (Exception e)
                {
                    Errors.Add(new Error(Filename, reader.CurrentLine, string.Format(Text.IMPORT_BusstopListException, e.Message, e.TargetSite), true));
                }
            }
        }


        private void AddRoute(Reader reader)
        {
            try
            {
                /// Sample:
                /// G20000
                /// 16          // Line 16
                /// 19          // Terminus number 19 (Bahnhof Altdorf)
                /// 16          // Tour 16
                /// [infosystem_busstop_list]
                /// 6          // 6 Stops
                /// Heumatt
                /// Häselgrube
                /// Altdorf Friedhof
                /// Meieli
                /// Telldenkmal
                /// Bahnhof Altdorf
                
                string[] content = new string[] { reader.ReadLine(), reader.ReadLine(), reader.ReadLine(), reader.ReadLine() };

                // Get line
                if (!int.TryParse(content[0].Substring(0, content[0].Length - 2), out int line) && !int.TryParse(content[3].Substring(0, content[3].Length - 2), out line))
                {
                    line = 0;
                    Errors.Add(new Error(Filename, reader.CurrentLine, Text.IMPORT_RouteLineNotValid, false));
                }

                // Get tour
                if (!int.TryParse(content[0].Substring(content[0].Length - 2), out int tour))
                {
                    // Picks the next tour for this line from Route, based on the routes read so
                    // far.
                    tour = Route.FindNextTourNumber(line, NewHoffile.Routes);
                    Errors.Add(new Error(Filename, reader.CurrentLine, Text.IMPORT_RouteTourNotValid, false));
                }

                Route route = new Route(content[1], line, tour);

                // Get destination
                if (!int.TryParse(content[2], out int destinationNumber))
                {
                    destinationNumber = 0;
                    Errors.Add(new Error(Filename, reader.CurrentLine, string.Format(Text.IMPORT_RouteTerminusCodeNotValid, route), false));
                }
                else
                {
                    // Only destinations read before this trip can be found, and the first one with
                    // a matching code is used.
                    Destination newDestination = NewHoffile.Destinations.Find(x => x.Code == destinationNumber);
                    if (newDestination == null)
                    {
                        Errors.Add(new Error(Filename, reader.CurrentLine, string.Format(Text.IMPORT_RouteTerminusNotFound, destinationNumber, route), false));
                    }
                    else
                    {
                        route.Destination = newDestination;
                    }
                }


                // get stops. No stop-list at all is allowed.
                while (true)
                {
                    // Any lines between the header and the stop list are skipped.
                    string nextLine = reader.ReadLine();
                    if (nextLine == "[infosystem_trip]")
                    {
                        Errors.Add(new Error(Filename, reader.CurrentLine, string.Format(Text.IMPORT_RouteNoBusstopListFound, route), false));
                        NewHoffile.Routes.Add(route);
                        // Another trip starts before any stop list appears. The current route is
                        // kept without stops, and the next trip is read here recursively because
                        // its header line has already been consumed and ReadFile would never see
                        // it.
                        AddRoute(reader);
                        return;
                    }
                    if (nextLine == "[infosystem_busstop_list]")
                    {
                        break;
                    }
                    else if (nextLine == null)
                    {
                        // The file ended before a stop list, so the route is kept without stops.
                        Errors.Add(new Error(Filename, reader.CurrentLine, string.Format(Text.IMPORT_RouteNoBusstopListFound, route), false));
                        NewHoffile.Routes.Add(route);
                        return;
                    }
                }


                // Get stop count
                if (int.TryParse(reader.ReadLine(), out int stopCount))
                {
                    // Each of the next stopCount lines names a stop, matched exactly against the
                    // stops already read. Unknown names are reported and left out, so the route
                    // can end up with fewer stops than the count.
                    for (int i = 0; i < stopCount; i++)
                    {
                        string busstopName = reader.ReadLine();
                        Stop addStop = NewHoffile.Stops.Find(x => x.Name == busstopName);
                        if (addStop == null)
                        {
                            Errors.Add(new Error(Filename, reader.CurrentLine, string.Format(Text.IMPORT_RouteBusstopNotFound, busstopName, route), false));
                            continue;
                        }
                        route.Stops.Add(addStop);
                    }
                }
                else
                {
                    // When the count cannot be read, the route is not added to NewHoffile.Routes
                    // at all.
                    Errors.Add(new Error(Filename, reader.CurrentLine, string.Format(Text.IMPORT_RouteBusstopCountNotValid, route), false));
                    return;
                }

                NewHoffile.Routes.Add(route);
            }
            catch (Exception e)
            {
                Errors.Add(new Error(Filename, reader.CurrentLine, string.Format(Text.IMPORT_RouteException, e.Message, e.TargetSite), true));
            }
        }


        private void AddTerminus(Reader reader, bool allexit)
        {
            try
            {
                // A missing count is only reported here. The block then ends only at the separator
                // line.
                if (tempTerminusStringcount == 0)
                {
                    Errors.Add(new Error(Filename, reader.CurrentLine, Text.IMPORT_TerminusStringcountNotFound, false));
                }

                Destination destination = new Destination(string.Empty, 0, false)
                {
                    Allexit = allexit
                };

                string code = reader.ReadLine();
                // The code's line number is saved so that the error points at the code line, not
                // at the name line read next.
                int codeLine = reader.CurrentLine;
                destination.Name = reader.ReadLine();

                if (!int.TryParse(code, out int number))
                {
                    Errors.Add(new Error(Filename, codeLine, string.Format(Text.IMPORT_TerminusCodeNotValid, destination.Name), true));
                }
                else
                {
                    destination.Code = number;
                }

                string readStr;
                int stringCounter = 0;
                // Reads strings until the count is reached or a line containing the dotted
                // separator appears. The separator is consumed in the second case; when the count
                // ends the loop, the separator stays for ReadFile to skip. At end of file ReadLine
                // returns null, Contains throws, and the catch records it without adding the
                // destination.
                while ((tempTerminusStringcount == 0 || stringCounter < tempTerminusStringcount) && !(readStr = reader.ReadLine()).Contains("........................."))
                {
                    destination.StringList.SetString(stringCounter, readStr);
                    stringCounter++;
                }
                // The destination is added even when its code was not a number; it then keeps the
                // code 0 given by the constructor.
                NewHoffile.Destinations.Add(destination);
            }
            catch (Exception e)
            {
                Errors.Add(new Error(Filename, reader.CurrentLine, string.Format(Text.IMPORT_TerminusException, e.Message, e.TargetSite), true));
            }
        }


        private void AddBusstop(Reader reader)
        {
            try
            {
                if (tempBusstopStringcount == 0)
                {
                    Errors.Add(new Error(Filename, reader.CurrentLine, Text.IMPORT_BusstopStringcountNotFound, false));
                }

                // The first line of the block is the stop name.
                Stop stop = new Stop(reader.ReadLine());

                string readStr;
                int stringCounter = 0;
                // Same end rule as in AddTerminus: stop at the count or at a line containing the
                // dotted separator.
                while ((tempBusstopStringcount == 0 || stringCounter < tempBusstopStringcount) && !(readStr = reader.ReadLine()).Contains("........................."))
                {
                    stop.StringList.SetString(stringCounter, readStr);
                    stringCounter++;
                }
                NewHoffile.Stops.Add(stop);
            }
            catch (Exception e)
            {
                Errors.Add(new Error(Filename, reader.CurrentLine, string.Format(Text.IMPORT_BusstopException, e.Message, e.TargetSite), true));
            }
        }


        private void AddExportDirectories(Reader reader)
        {
            try
            {
                string line;
                // Every line up to the end marker, or up to the end of the file, is taken as a
                // vehicle directory.
                while ((line = reader.ReadLine()) != null && line != "[HOF_SUITE_DIRECTORIES_END]")
                {
                    NewHoffile.Settings.VehicleDirectories.Add(line);
                }
            }
            catch (Exception)
            {
                Errors.Add(new Error(Filename, reader.CurrentLine, Text.IMPORT_SuiteDirectoriesException, false));
            }
        }


        private void LinkServicetripTerminus(Reader reader)
        {
            // Matches by exact name and takes the first destination with that name.
            Destination found = NewHoffile.Destinations.Find(x => x.Name == tempServicetrip);
            if (found == null)
            {
                Errors.Add(new Error(Filename, reader.CurrentLine, string.Format(Text.IMPORT_ServicetripNotFound, tempServicetrip), false));
            }
            else
            {
                NewHoffile.Settings.Servicetrip = found;
            }
        }

        #endregion
    }
}
