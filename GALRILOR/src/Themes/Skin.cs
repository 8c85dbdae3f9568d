namespace SoltaRia.GALRILOR.Themes
{
    /// <summary>
    /// A look the user can choose; Skin.Null is no skin at all and loads nothing.
    /// </summary>
    public class Skin
    {
        public static readonly Skin Null = new Skin("Null");

        public Skin(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public virtual void Load()
        {
        }

        public virtual void Unload()
        {
        }
    }
}
