using Hofsuite.Core.Structs;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Hofsuite.Core.Business
{
    static class StringtemplateLoader
    {
        /// <summary>
        /// Lines of Stringtemplates.txt: kind (terminus or busstop), German name, English name and mask, separated by tabs
        /// </summary>
        private static readonly string[][] templates = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Stringtemplates.txt")).Select(x => x.Split('\t')).ToArray();

        public static SortedList<int, IStringtemplate> GetDestinationStrings()
        {
            return GetStrings("terminus");
        }

        public static SortedList<int, IStringtemplate> GetStopStrings()
        {
            return GetStrings("busstop");
        }

        public static int GetDestinationStringcount()
        {
            return GetDestinationStrings().Count;
        }

        public static int GetStopStringcount()
        {
            return GetStopStrings().Count;
        }

        private static SortedList<int, IStringtemplate> GetStrings(string kind)
        {
            SortedList<int, IStringtemplate> strings = new SortedList<int, IStringtemplate>();
            foreach (string[] template in templates.Where(x => x[0] == kind))
            {
                strings.Add(strings.Count, new Stringtemplate(template[1], template[2], template[3]));
            }
            return strings;
        }
    }
}
