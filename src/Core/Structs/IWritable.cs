namespace Hofsuite.Core.Structs {
    internal interface IWritable {
        void Write( Writer writer );
    }
}
