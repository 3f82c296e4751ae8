namespace Hofsuite.Core.Structs {
    internal abstract class Item {
        public string Name { get; set; }

        public abstract void Write( Writer writer );

        public abstract Item DuplicateItem( );
    }
}
