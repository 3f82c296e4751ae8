using System.Collections.Generic;
using Hofsuite.Core.Structs;

namespace Hofsuite.Core {
    internal interface IHasErrors {
        List<Error> Errors { get; }
    }
}
