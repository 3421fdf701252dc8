// Stand-in for the Unity engine: the event system, which routes a tap to a button and typing to a
// text field.
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
    public static class EventSystem
    {
        /// <summary>
        /// A tap reaches the button's listeners only while it is active and interactable. Returns
        /// why nothing happened, or null.
        /// </summary>
        public static string Tap(string name)
        {
            GameObject target = GameObject.live.FindLast(obj => obj.name == name && obj.GetComponent<Button>() != null);
            if (!target)
            {
                return "There is no button " + name + " here.";
            }
            if (!target.activeInHierarchy)
            {
                return name + " is hidden.";
            }
            Button button = target.GetComponent<Button>();
            if (!button.interactable)
            {
                return name + " is greyed out.";
            }
            button.onClick.Invoke();
            return null;
        }

        /// <summary>
        /// Sets the text of the active field of that name. Returns why nothing happened, or null.
        /// </summary>
        public static string Type(string name, string text)
        {
            GameObject field = GameObject.Find(name);
            if (!field || field.GetComponent<Text>() == null)
            {
                return "There is no field " + name + " here.";
            }
            field.GetComponent<Text>().text = text;
            return null;
        }
    }
}
