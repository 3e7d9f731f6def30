// Stand-in for Unity UI's Graphic, Text and Image: the colour, text and fill they show; nothing is
// drawn.
namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        float m_fillAmount = 1f;

        /// <summary>
        /// The shown part, 0 to 1 (clamped).
        /// </summary>
        public float fillAmount
        {
            get { return m_fillAmount; }
            set { m_fillAmount = Mathf.Clamp01(value); }
        }
    }
}
