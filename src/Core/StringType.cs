namespace Hofsuite.Core {
    internal enum StringType {
        Destination,
        Stop
    }
}
