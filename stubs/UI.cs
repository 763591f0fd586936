// Stand-in for the Unity engine's UI, events and event system, as far as the game's scripts and the
// console use them. A text set goes to the trace.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        private string value;

        public string text
        {
            get => value;
            set
            {
                if (value != this.value) EngineHost.Trace($"text {name}: {value}");
                this.value = value;
            }
        }
    }

    public class InputField : Behaviour
    {
        private string value = string.Empty;
        public UnityEvent<string> onValueChanged = new UnityEvent<string>();
        public bool isFocused { get; private set; }

        public string text
        {
            get => value;
            // Setting text here never raises onValueChanged, unlike Unity's InputField, whose
            // setter invokes it when the text changes.
            set
            {
                if (value != this.value) EngineHost.Trace($"text {name}: {value}");
                this.value = value;
            }
        }

        /// <summary>
        /// Focus is set at once here, whereas Unity activates the field on a later update.
        /// </summary>
        public void Select() => isFocused = true;
    }

    public class Image : Behaviour
    {
    }

    public class Toggle : Behaviour
    {
    }

    public class Slider : Behaviour
    {
    }

    public class LayoutElement : Behaviour
    {
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent<T0>
    {
        private readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call) => listeners.Add(call);

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in listeners.ToArray()) call(arg0);
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class BaseEventData
    {
    }

    public enum EventTriggerType
    {
        Submit
    }

    /// <summary>Hands the events that the host sends to its object (OnSubmit) to the entries registered for them.</summary>
    public class EventTrigger : MonoBehaviour
    {
        public List<Entry> triggers = new List<Entry>();

        public void OnSubmit(BaseEventData eventData)
        {
            foreach (Entry entry in triggers.ToArray())
                if (entry.eventID == EventTriggerType.Submit) entry.callback.Invoke(eventData);
        }

        public class TriggerEvent : UnityEvent<BaseEventData>
        {
        }

        public class Entry
        {
            public EventTriggerType eventID;
            public TriggerEvent callback = new TriggerEvent();
        }
    }
}
