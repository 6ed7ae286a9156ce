// Stand-in for Unity's UI buttons: the host invokes a click, which calls the listeners.
using System;
namespace UnityEngine.UI;

public class Button : Component
{
    public ClickEvent onClick = new();
    public class ClickEvent
    {
        Action listeners;
        public void AddListener(Action listener) => listeners += listener;
        public void Invoke() => listeners?.Invoke();
    }
}
