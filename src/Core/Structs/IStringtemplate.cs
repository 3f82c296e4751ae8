namespace Hofsuite.Core.Structs {
    internal interface IStringtemplate {
        /// <summary>
        /// German name, "name|tooltip"
        /// </summary>
        string Name_DE { get; }

        /// <summary>
        /// English name, "name|tooltip"
        /// </summary>
        string Name_EN { get; }

        /// <summary>
        /// Mask of the MaskedTextBox
        /// </summary>
        string Mask { get; }
    }
}
