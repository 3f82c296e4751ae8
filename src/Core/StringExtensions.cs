/*
 * Provides string checks for input: detecting blank text and detecting characters the platform
 * forbids in file names.
 */
using System.IO;
using System.Linq;

namespace Hofsuite.Core {
    internal static class StringExtensions {
        // Block empty lines
        public static bool IsEmpty( this string s ) {
            // Null, empty and whitespace-only strings all count as empty.
            return s == null || s.Trim( ) == "";
        }

        // Block file manipulations
        public static bool ContainsInvalidPathChars( this string s ) {
            // Returns on the first forbidden character found.
            foreach ( var c in Path.GetInvalidFileNameChars( ) ) {
                if ( s.Contains( c ) ) {
                    return true;
                }
            }
            foreach ( var c in Path.GetInvalidFileNameChars( ) ) {
                if ( s.Contains( c ) ) {
                    return true;
                }
            }
            return false;
        }
    }
}
