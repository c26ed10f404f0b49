namespace UnityEngine.UI.ProceduralImage
{
    /// <summary>
    /// An attribute that can be used to discover modifiers automaticly.
    /// Free feel to replace it with your custom solution.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Class)]
    public class ModifierID : System.Attribute
    {
        /// <summary>
        /// Creates the attribute
        /// </summary>
        /// <param name="name">Name used if items are listed in menu.</param>
        public ModifierID(string name)
        {
            this.name = name;
        }
        /// <summary>
        /// Name of the modifier, can be used in GUI if desired.
        /// </summary>
        public string Name { get { return name; } }
        /// <summary>
        /// Set only by the constructor, and Name has no setter, so the name stays as given.
        /// </summary>
        private string name;
    }
}
