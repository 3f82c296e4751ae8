using System.Configuration;

namespace Hofsuite.Properties {
    /// <summary>
    /// The settings in the section applicationSettings of App.config (Hofsuite.exe.config next to the program)
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase {
        public static Settings Default { get; } = new Settings( );

        /// <summary>
        /// Folder of the game; its maps lie in the subfolder maps
        /// </summary>
        [ApplicationScopedSetting]
        public string GameDirectory {
            get { return ( string )this[nameof( GameDirectory )]; }
            set { this[nameof( GameDirectory )] = value; }
        }

        [ApplicationScopedSetting]
        public bool MaskEnabled {
            get { return ( bool )this[nameof( MaskEnabled )]; }
            set { this[nameof( MaskEnabled )] = value; }
        }

        [ApplicationScopedSetting]
        public string LinkGitlab => ( string )this[nameof( LinkGitlab )];

        [ApplicationScopedSetting]
        public string LinkForum => ( string )this[nameof( LinkForum )];

        [ApplicationScopedSetting]
        public string LinkWebdisk => ( string )this[nameof( LinkWebdisk )];
    }
}
