namespace Hofsuite.Core.Structs {
    internal class Stringtemplate : IStringtemplate {
        public Stringtemplate( string name_DE, string name_EN, string mask ) {
            this.Name_DE = name_DE;
            this.Name_EN = name_EN;
            this.Mask = mask;
        }

        public string Name_DE { get; }

        public string Name_EN { get; }

        public string Mask { get; }
    }
}
