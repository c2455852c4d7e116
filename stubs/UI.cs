// Stands in for the Unity engine's UI, events and TextMesh Pro: state only, nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) => listeners.Add(call);

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray()) call();
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
        public bool interactable = true;

        public class ButtonClickedEvent : Events.UnityEvent { }
    }

    public class Text : MonoBehaviour
    {
        public string text;
    }

    public class Image : MonoBehaviour
    {
        float fill = 1f;

        public float fillAmount
        {
            get => fill;
            set => fill = System.Math.Clamp(value, 0f, 1f);
        }
    }

    /// <summary>
    /// The text is cut to characterLimit (0 for none) and shown on textComponent.
    /// </summary>
    public class InputField : MonoBehaviour
    {
        string value = "";
        public Text textComponent;
        public int characterLimit;

        public string text
        {
            get => value;
            set
            {
                this.value = value ?? "";
                if (characterLimit > 0 && this.value.Length > characterLimit) this.value = this.value.Substring(0, characterLimit);
                if (textComponent != null) textComponent.text = this.value;
            }
        }

        public void Select() { }
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Hands a pointer click to the UI: the clicked object's Button runs its onClick if the object is
    /// active and the button enabled and interactable.
    /// </summary>
    public static class EventSystem
    {
        public static void Click(GameObject target)
        {
            UI.Button button = target.GetComponent<UI.Button>();
            if (button != null && target.activeInHierarchy && button.enabled && button.interactable) button.onClick.Invoke();
        }
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.MonoBehaviour
    {
        public string text;
        public UnityEngine.Color color = UnityEngine.Color.white;

        /// <summary>
        /// There is no renderer, so there is no alpha to fade.
        /// </summary>
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { }
    }
}
