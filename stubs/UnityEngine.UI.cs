// Stand-in for the engine's UI components (UnityEngine.UI), written from how src/ calls them: the
// values that the scripts read and set, with no drawing.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class InputField : MonoBehaviour
    {
        public bool isFocused;
    }

    public class Slider : MonoBehaviour
    {
        public float value;
    }

    public class Toggle : MonoBehaviour
    {
        public bool isOn;
    }

    public class Dropdown : MonoBehaviour
    {
        public class DropdownEvent
        {
            readonly List<Action<int>> listeners = new List<Action<int>>();

            public void AddListener(Action<int> call)
            {
                listeners.Add(call);
            }

            internal void Invoke(int value)
            {
                foreach (Action<int> listener in listeners.ToArray())
                    listener(value);
            }
        }

        public DropdownEvent onValueChanged = new DropdownEvent();
        int current;

        // Setting a different value calls the listeners.
        public int value
        {
            get { return current; }
            set
            {
                if (current == value)
                    return;
                current = value;
                onValueChanged.Invoke(value);
            }
        }
    }
}
