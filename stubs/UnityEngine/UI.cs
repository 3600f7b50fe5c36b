// Stand-in for the Unity engine's UI: texts, images, buttons, events and the pointer interfaces,
// as plain state. Nothing is drawn; the host clicks and presses by calling Host.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        readonly List<UnityAction> calls = new List<UnityAction>();
        public void AddListener(UnityAction call) { calls.Add(call); }
        public void Invoke() { foreach (UnityAction call in calls.ToArray()) call(); }
    }

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> calls = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) { calls.Add(call); }
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> call in calls.ToArray()) call(arg0); }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
        public TextAnchor alignment;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Button : Behaviour
    {
        public class ButtonClickedEvent : UnityEvent { }
        public bool interactable = true;
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;
    using UnityEngine.EventSystems;

    // A vertical bar: dragging sets value from 0 at its bottom edge to 1 at its top edge.
    public class Scrollbar : Behaviour, IDragHandler
    {
        public class ScrollEvent : UnityEvent<float> { }
        /// <summary>
        /// Assigning value here fires nothing, though Unity's Scrollbar.value setter invokes
        /// onValueChanged on a change. OnDrag fires it on every drag, changed or not.
        /// </summary>
        public float value;
        public ScrollEvent onValueChanged = new ScrollEvent();

        public void OnDrag(PointerEventData eventData)
        {
            float height = ((RectTransform)transform).sizeDelta.y;
            value = Mathf.Clamp(0.5f + (eventData.position.y - transform.position.y) / height, 0f, 1f);
            onValueChanged.Invoke(value);
        }
    }
}

namespace UnityEngine.EventSystems
{
    using UnityEngine.Events;

    public interface IEventSystemHandler { }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }

    public class PointerEventData
    {
        public Vector2 position;
    }

    public class EventSystem : Behaviour { }
    public class StandaloneInputModule : Behaviour { }
    public class TouchInputModule : Behaviour
    {
        public bool forceModuleActive;
    }

    // What a scene wires to a held control: calls on press and on release.
    public class EventTrigger : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
    {
        /// <summary>
        /// Unity's EventTrigger keeps a list of entries keyed by event type and handles many more
        /// events. This stub has only these two.
        /// </summary>
        public UnityEvent pointerDown = new UnityEvent();
        public UnityEvent pointerUp = new UnityEvent();
        public void OnPointerDown(PointerEventData eventData) { pointerDown.Invoke(); }
        public void OnPointerUp(PointerEventData eventData) { pointerUp.Invoke(); }
    }
}
