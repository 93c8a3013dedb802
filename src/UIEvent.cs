/*
 * Groups a string id, a Unity UI Text and a GameEvent; it has no behavior.
 */
using UnityEngine;
using UnityEngine.UI;

class UIEvent {
    public string id;
    public Text timer;
    public GameEvent _event;

}
