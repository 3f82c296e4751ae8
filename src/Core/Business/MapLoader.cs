/*
 * Finds installed maps and turns their timetable trip files into a new Hof. GetAllMaps lists map
 * folders. GetAllTripFiles parses one map's .TTP files into TripFile objects and resolves numeric
 * stop references through the map's Busstops.cfg. GetHoffileFromTrips builds destinations, stops
 * and routes from a chosen set of those trips. Folders and files that fail to read are skipped
 * without being reported.
 */
using Hofsuite.Core.Structs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;

namespace Hofsuite.Core.Business
{
    static class MapLoader
    {
        /// <summary>
        /// Gets all maps on the system
        /// </summary>
        public static List<Map> GetAllMaps()
        {
            List<Map> maps = new List<Map>();
            // Only subfolders that hold both a global.cfg file and a TTData folder count as maps.
            foreach (string dir in Directory.GetDirectories(PathBusiness.GetMapDirectory()).Where(x => File.Exists(Path.Combine(x, "global.cfg")) && Directory.Exists(Path.Combine(x, "TTData"))))
            {
                try
                {
                    // we have to read out the global.cfg for the displayname!
                    string displayname = "";
                    // The display name is the line after the first [name] keyword. A missing or
                    // empty name throws, and the catch below skips the folder.
                    using (StreamReader reader = new StreamReader(Path.Combine(dir, "global.cfg"), Encoding.Default))
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            if (line == "[name]")
                            {
                                displayname = reader.ReadLine();
                                break;
                            }
                        }
                        if (displayname == "")
                        {
                            throw new Exception("Keyword [name] was not found in global.cfg!");
                        }
                    }

                    if (File.Exists(Path.Combine(dir, "picture.jpg")))
                    {
                        // picture.jpg is optional; without it the map gets a null image.
                        maps.Add(new Map(dir, displayname, Image.FromFile(Path.Combine(dir, "picture.jpg"))));
                    }
                    else
                    {
                        maps.Add(new Map(dir, displayname, null));
                    }
                }
                catch (Exception)
                {
                    continue;
                }
            }
            return maps;
        }


        /// <summary>
        /// Maps stop IDs to names using TTData/Busstops.cfg. Each [busstop] block is read as a
        /// name, one ignored line, then a numeric ID. Blocks with a non-numeric ID are left out. A
        /// repeated ID makes Add throw, so the first name read for that ID is kept.
        /// </summary>
        private static Dictionary<int, string> GetBusstopIdDictionary(Map map)
        {
            Dictionary<int, string> busstopDictionary = new Dictionary<int, string>();

            using (StreamReader reader = new StreamReader(Path.Combine(map.Path, "TTData", "Busstops.cfg"), Encoding.Default))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    try
                    {
                        if (line == "[busstop]")
                        {
                            string busstopName = reader.ReadLine();
                            _ = reader.ReadLine();
                            if (int.TryParse(reader.ReadLine(), out int busstopId))
                            {
                                busstopDictionary.Add(busstopId, busstopName);
                            }
                        }
                        else { continue; }
                    }
                    catch (Exception) { continue; }
                }
            }

            return busstopDictionary;
        }


        public static List<TripFile> GetAllTripFiles(Map map)
        {
            List<TripFile> trips = new List<TripFile>();
            // Only .TTP files directly inside TTData are read.
            foreach (string file in Directory.GetFiles(Path.Combine(map.Path, "TTData"), "*.TTP", SearchOption.TopDirectoryOnly))
            {
                TripFile trip = new TripFile(Path.GetFileNameWithoutExtension(file));
                // Loaded only for files whose stops are given by ID. Because it is declared inside
                // the loop, Busstops.cfg is read again for each such file.
                Dictionary<int, string> busstopDictionary = null;
                using (StreamReader reader = new StreamReader(file, Encoding.Default))
                {
                    try
                    {
                        // Set when a [trip] block is found. Files without one are not returned.
                        bool idCheck = false;
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            switch (line)
                            {
                                // A trip block is one ignored line, then the destination, then the
                                // line text.
                                case "[trip]":
                                    _ = reader.ReadLine();
                                    trip.Destination = reader.ReadLine();
                                    trip.Line = reader.ReadLine();
                                    idCheck = true;
                                    break;

                                case "[station]":
                                    // IsStationLink takes the kind of the last station block in
                                    // the file, and that decides how all stored stops are
                                    // resolved.
                                    trip.IsStationLink = false;
                                    _ = reader.ReadLine();
                                    _ = reader.ReadLine();
                                    // Skips two lines; the third line is the stop name.
                                    trip.Stops.Add(reader.ReadLine());
                                    break;

                                case "[station_typ2]":
                                    trip.IsStationLink = true;
                                    // The next line is a numeric stop ID, stored as text until it
                                    // is resolved below.
                                    if (int.TryParse(reader.ReadLine(), out int id))
                                    {
                                        trip.Stops.Add(id.ToString());
                                    }
                                    break;
                            }
                        }

                        // Resolve busstop id
                        if (trip.IsStationLink)
                        {
                            if (busstopDictionary == null) { busstopDictionary = GetBusstopIdDictionary(map); }
                            // Each stored ID is turned into a stop name. An ID missing from the
                            // dictionary throws, and the catch skips the whole file.
                            trip.Stops = trip.Stops.Select(x => busstopDictionary[int.Parse(x)]).ToList();
                        }

                        // Add to trip list
                        if (idCheck) { trips.Add(trip); }
                        else { continue; }
                    }
                    catch (Exception) { continue; }
                }
            }

            // Sorted using TripFile's own comparison.
            trips.Sort();
            return trips;
        }

       
        /// <summary>
        /// Fills a hoffile with the given trips and loads destinations and stops
        /// </summary>
        public static Hof GetHoffileFromTrips(Map selectedMap, List<TripFile> trips)
        {
            Hof hoffile = new Hof();
            // The map's display name is used as the Hof name and as the announcement, rollsign and
            // side plate folder.
            string folder = selectedMap.Displayname;

            hoffile.Settings.Name = folder;
            hoffile.Settings.SetGlobalString(GlobalStringType.AnnouncementFolder, folder);
            hoffile.Settings.SetGlobalString(GlobalStringType.RollsignFolder, folder);
            hoffile.Settings.SetGlobalString(GlobalStringType.SideplateFolder, folder);
            // IBIS codes 5, 8 and 9 are preset to 00.
            hoffile.Settings.SetGlobalString(GlobalStringType.IBISCode5, "00");
            hoffile.Settings.SetGlobalString(GlobalStringType.IBISCode8, "00");
            hoffile.Settings.SetGlobalString(GlobalStringType.IBISCode9, "00");

            // A destination named Empty with code 0 and all-exit set always comes first and is the
            // service trip. Destinations taken from trips are numbered from 1 in order of first
            // appearance.
            Destination emptyDestination = new Destination("Empty", 0, true);
            hoffile.Destinations.Add(emptyDestination);
            hoffile.Settings.Servicetrip = emptyDestination;
            int destinationCounter = 1;
            foreach (TripFile trip in trips)
            {
                // Add route
                Route route = new Route(trip.Filename, GetIntegerLineNumber(trip.Line), 1);
                // The route is created with tour 1, then given the next tour for its line from the
                // routes built so far, capped at 99.
                int tour = Route.FindNextTourNumber(route.Line, hoffile.Routes);
                route.Tour = tour > 99 ? 99 : tour;

                // Add destination if neccesarry
                Destination destination = hoffile.Destinations.Find(x => x.Name == trip.Destination);
                if (destination == null)
                {
                    destination = new Destination(trip.Destination, destinationCounter++, false);
                    hoffile.Destinations.Add(destination);
                }
                route.Destination = destination;

                // Add stops
                foreach (string stopString in trip.Stops)
                {
                    // Stops are shared between routes by exact name. Each route keeps its trip's
                    // stop order, including repeated stops.
                    Stop stop = hoffile.Stops.Find(x => x.Name == stopString);
                    if (stop == null)
                    {
                        stop = new Stop(stopString);
                        hoffile.Stops.Add(stop);
                    }
                    route.Stops.Add(stop);
                }

                hoffile.Routes.Add(route);
            }
            return hoffile;
        }


        /// <summary>
        /// Returns line number, or 1 if there is no number found
        /// </summary>
        private static int GetIntegerLineNumber(string line)
        {
            // A short, purely numeric text is used as it is; for example "42" gives 42.
            if (line.Length < 4 && int.TryParse(line.Trim(), out int num))
            {
                return num;
            }

            // Otherwise letters, umlauts, '.', '-' and ',' are trimmed from both ends. For example
            // "N12" becomes 12 and "M105" becomes 105, while "1234" is still four characters long
            // and falls through to 1.
            char[] removable = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyzÄÖÜäöü.-,".ToCharArray();
            if (line.Trim(removable).Length < 4 && int.TryParse(line.Trim(removable), out num))
            {
                return num;
            }

            return 1;
        }
    }
}
