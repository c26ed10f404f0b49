// Stand-in for Unity's UI components (UnityEngine.UI: Text, Image, InputField, ScrollRect) with the
// members the scripts in src/ read and write. Nothing is drawn; the values are kept.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        [SerializeField] private string m_Text = "";
        [SerializeField] private Color m_Color = new Color(0.196f, 0.196f, 0.196f, 1f);
        [SerializeField] private Font m_Font;

        /// <summary>Kept verbatim, rich-text tags included.</summary>
        public string text { get { return m_Text; } set { m_Text = value; } }

        public Color color { get { return m_Color; } set { m_Color = value; } }

        public Font font { get { return m_Font; } set { m_Font = value; } }
    }

    public class Image : Behaviour
    {
        [SerializeField] private Color m_Color = Color.white;
        [SerializeField] private Sprite m_Sprite;

        public Color color { get { return m_Color; } set { m_Color = value; } }

        public Sprite sprite { get { return m_Sprite; } set { m_Sprite = value; } }
    }

    public class InputField : Behaviour
    {
        [SerializeField] private string m_Text = "";

        public string text { get { return m_Text; } set { m_Text = value; } }
    }

    public class ScrollRect : Behaviour
    {
        /// <summary>Nothing scrolls here, so there is no movement to stop.</summary>
        public void StopMovement() { }
    }
}
