/*
 * Writes a Hof to a text file in the section format that HofReader parses. The order is a header,
 * the settings, all destinations inside one [addterminus_list] block, all stops inside one
 * [addbusstop_list] block, and then the routes. Each object writes itself through its own Write
 * method onto the shared Writer. Each destination, stop and route is written in its own try, so a
 * failing item is recorded in Errors and the rest are still written. Failures outside those calls
 * stop the remaining output and are recorded by WriteFile.
 */
using Hofsuite.Core.Structs;
using Hofsuite.Properties;
using System;
using System.Collections.Generic;

namespace Hofsuite.Core.Business
{
    class HofWriter : IHasErrors
    {
        public List<Error> Errors { get; } = new List<Error>();

        public HofWriter(string filename, Hof hoffile)
        {
            Filename = filename;
            Hoffile = hoffile;
        }


        /// <summary>
        /// Hof to write
        /// </summary>
        public Hof Hoffile { get; }


        /// <summary>
        /// path of the Hof file
        /// </summary>
        private string Filename { get; }


        /// <summary>
        /// Writes the Hof to file
        /// </summary>
        public void WriteFile()
        {
            // The using block disposes the Writer and closes the file even after an error.
            using (Writer writer = new Writer(Filename))
            {
                try
                {
                    WriteHeader(writer);
                    WriteProperties(writer);
                    
                    writer.WriteTitle("Termini");
                    // Both lists end with an [end] line, because the reader's list loops stop only
                    // at that line or at the end of the file.
                    writer.WriteLine("[addterminus_list]");
                    foreach (Destination destination in Hoffile.Destinations)
                    {
                        WriteTerminus(writer, destination);
                    }
                    writer.WriteLine("[end]");
                    writer.WriteLine();

                    writer.WriteTitle("Busstops");
                    writer.WriteLine("[addbusstop_list]");
                    foreach (Stop stop in Hoffile.Stops)
                    {
                        WriteBusstop(writer, stop);
                    }
                    writer.WriteLine("[end]");
                    writer.WriteLine();

                    writer.WriteTitle("Routes");
                    // No [end] line follows the routes; they are the last section written.
                    foreach (Route route in Hoffile.Routes)
                    {
                        WriteRoute(writer, route);
                    }
                }
                catch (Exception e)
                {
                    Errors.Add(new Error(Filename, writer.CurrentLine, string.Format(Text.EXPORT_Exception, e.Message, e.TargetSite), true));
                }
            }
        }

        private void WriteHeader(Writer writer)
        {
            try
            {
                // The header lines match no keyword in HofReader, so they are skipped when the
                // file is read back.
                writer.WriteLine("Diese Datei wurde mit der HOF Suite von Jalvevik geschrieben.");
                writer.WriteLine("This file was written with HOF Suite by Jalvevik.");
                writer.WriteLine();
            }
            catch (Exception e)
            {
                Errors.Add(new Error(Filename, writer.CurrentLine, string.Format(Text.EXPORT_ExceptionHeader, e.Message, e.TargetSite), true));
            }
        }

        private void WriteProperties(Writer writer)
        {
            try
            {
                writer.WriteTitle("HOF File properties");
                Hoffile.Settings.Write(writer);
            }
            catch (Exception e)
            {
                Errors.Add(new Error(Filename, writer.CurrentLine, string.Format(Text.EXPORT_ExceptionProperties, e.Message, e.TargetSite), true));
            }
        }

        private void WriteTerminus(Writer writer, Destination destination)
        {
            try
            {
                destination.Write(writer);
            }
            catch (Exception e)
            {
                // The item's ToString text is put into the message so that the failing item can be
                // identified.
                Errors.Add(new Error(Filename, writer.CurrentLine, string.Format(Text.EXPORT_ExceptionTerminus, destination.ToString(), e.Message, e.TargetSite), true));
            }
        }

        private void WriteBusstop(Writer writer, Stop stop)
        {
            try
            {
                stop.Write(writer);
            }
            catch (Exception e)
            {
                Errors.Add(new Error(Filename, writer.CurrentLine, string.Format(Text.EXPORT_ExceptionBusstop, stop.ToString(), e.Message, e.TargetSite), true));
            }
        }

        private void WriteRoute(Writer writer, Route route)
        {
            try
            {
                route.Write(writer);
            }
            catch (Exception e)
            {
                Errors.Add(new Error(Filename, writer.CurrentLine, string.Format(Text.EXPORT_ExceptionRoute, route.ToString(), e.Message, e.TargetSite), true));
            }
        }
    }
}
