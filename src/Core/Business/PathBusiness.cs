using Hofsuite.Properties;
using System.IO;

namespace Hofsuite.Core.Business
{
    static class PathBusiness
    {
        /// <summary>
        /// The maps folder inside the game folder of the settings
        /// </summary>
        public static string GetMapDirectory()
        {
            return Path.Combine(Settings.Default.GameDirectory, "maps");
        }
    }
}
