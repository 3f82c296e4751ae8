namespace Hofsuite.Core {
    internal enum HyperlinkType {
        Gitlab,
        Forum,
        Webdisk
    }
}
