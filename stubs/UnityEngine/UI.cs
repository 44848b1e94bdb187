// Stand-in for Unity's UI package (not available here): the graphics and controls the scripts
// call, with their state only; nothing is drawn and no input reaches them but the host's calls.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public RectTransform rectTransform
        {
            get { return transform as RectTransform; }
        }

        public virtual Texture mainTexture
        {
            // Always null here, even on an Image with a sprite; Unity's Graphic gives the white
            // texture, and Unity's Image gives its sprite's texture.
            get { return null; }
        }

        public virtual bool IsActive()
        {
            return isActiveAndEnabled;
        }
    }

    public class Image : Graphic
    {
        [SerializeField]
        private Sprite m_Sprite;

        public Sprite sprite
        {
            get { return m_Sprite; }
            set { m_Sprite = value; }
        }
    }

    public class Text : Graphic
    {
        [SerializeField]
        private string m_Text = string.Empty;
        private TextGenerator generator = new TextGenerator();

        public string text
        {
            get { return m_Text; }
            // Keeps null, unlike Unity, which stores an empty string.
            set { m_Text = value; }
        }

        /// <summary>
        /// The layout of the current text.
        /// </summary>
        public TextGenerator cachedTextGenerator
        {
            get
            {
                generator.Populate(m_Text);
                return generator;
            }
        }
    }

    public class Selectable : MonoBehaviour
    {
    }

    public class Button : Selectable
    {
        [SerializeField]
        private ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

        public ButtonClickedEvent onClick
        {
            get { return m_OnClick; }
        }

        [Serializable]
        public class ButtonClickedEvent : UnityEvent
        {
        }
    }

    public class InputField : Selectable
    {
        [SerializeField]
        private string m_Text = string.Empty;
        [SerializeField]
        private SubmitEvent m_OnEndEdit = new SubmitEvent();

        public string text
        {
            get { return m_Text; }
            set { m_Text = value ?? string.Empty; }
        }

        public SubmitEvent onEndEdit
        {
            get { return m_OnEndEdit; }
        }

        [Serializable]
        public class SubmitEvent : UnityEvent<string>
        {
        }
    }

    public class Scrollbar : Selectable
    {
        [SerializeField]
        private float m_Value;

        public float value
        {
            get { return m_Value; }
            // Stored unclamped here, unlike Unity, which clamps to 0..1.
            set { m_Value = value; }
        }
    }
}
