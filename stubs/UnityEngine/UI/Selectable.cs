// Stand-in for Unity UI's Selectable, ColorBlock, Button, Toggle and Slider: what a control holds
// (colours, value, listeners). The host presses them by invoking onClick or setting isOn; nothing
// is drawn.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public struct ColorBlock
    {
        public Color normalColor;
    }

    public class Selectable : MonoBehaviour
    {
        public ColorBlock colors = new ColorBlock
        {
            normalColor = new Color(1f, 1f, 1f, 1f)
        };
    }

    public class Button : Selectable
    {
        public UnityEvent onClick = new UnityEvent();
    }

    /// <summary>
    /// Setting isOn to a new value calls onValueChanged with it; SetIsOnWithoutNotify does not.
    /// </summary>
    public class Toggle : Selectable
    {
        public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();

        bool m_isOn = true;

        public bool isOn
        {
            get { return m_isOn; }
            set
            {
                if (m_isOn == value)
                    return;
                m_isOn = value;
                onValueChanged.Invoke(value);
            }
        }

        public void SetIsOnWithoutNotify(bool value) { m_isOn = value; }
    }

    /// <summary>
    /// value stays within 0..maxValue.
    /// </summary>
    public class Slider : Selectable
    {
        float m_maxValue = 1f;
        float m_value;

        public float maxValue
        {
            get { return m_maxValue; }
            set { m_maxValue = value; this.value = m_value; }
        }

        public float value
        {
            get { return m_value; }
            set { m_value = Mathf.Clamp(value, 0f, m_maxValue); }
        }
    }
}
