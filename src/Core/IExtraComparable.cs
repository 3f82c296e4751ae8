namespace Hofsuite.Core {
    internal interface IExtraComparable {
        int CompareByName( object other );
    }
}
