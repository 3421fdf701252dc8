// Stand-in for the Unity engine: the UI components that the scripts read and wire. Nothing is drawn;
// the host prints them.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = string.Empty;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public readonly ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            private readonly List<Action> listeners = new List<Action>();

            public void AddListener(Action call)
            {
                listeners.Add(call);
            }

            internal void Invoke()
            {
                foreach (Action call in listeners.ToArray())
                {
                    call();
                }
            }
        }
    }
}
