using Hofsuite.Core.Structs;

namespace Hofsuite.Core {
    internal interface IHasStringList {
        StringList StringList { get; }
    }
}
