using Hofsuite.Properties;

namespace Hofsuite.Core.Business
{
    static class SettingsBusiness
    {
        /// <summary>
        /// Whether the string boxes use the masks of their templates
        /// </summary>
        public static bool MaskEnabled
        {
            get { return Settings.Default.MaskEnabled; }
            set
            {
                Settings.Default.MaskEnabled = value;
                ApplicationState.OnMaskChanged(null);
            }
        }

        /// <summary>
        /// Reads the link from the settings LinkGitlab, LinkForum and LinkWebdisk
        /// </summary>
        public static string GetLink(HyperlinkType type)
        {
            return (string)Settings.Default["Link" + type];
        }
    }
}
