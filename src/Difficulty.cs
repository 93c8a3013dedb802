using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// Asks for the play mode: relaxed, with no time limit, or timed. The current mode is marked; a
/// mode of 0 means none is chosen yet. The choice goes to onChosen and the window closes.
/// </summary>
public class Difficulty : UIElement
{
    public static Difficulty wnd;
    GameObject selected;
    UnityAction<int> onChosen;

    void Start()
    {
        wnd = this;
        gameObject.SetActive(false);
        transform.Find("header").GetComponent<Text>().text = LocalizedString.Localize("difficulty");
        transform.Find("text").GetComponent<Text>().text = LocalizedString.Localize("selectdifficulty");
        InitButton("relaxed", () => { Choose(QuestMode.relaxed); });
        InitButton("timed", () => { Choose(QuestMode.time_limited); });
        transform.Find("relaxed/text").GetComponent<Text>().text = LocalizedString.Localize("relaxed");
        transform.Find("timed/text").GetComponent<Text>().text = LocalizedString.Localize("timed");
        selected = transform.Find("selected").gameObject;
        if (callback != null)
        {
            callback();
        }
    }

    public void Show(UnityAction<int> fnc, int currentMode)
    {
        onChosen = fnc;
        AudioManager.Sfx("popup");
        transform.SetAsLastSibling();
        gameObject.SetActive(true);
        selected.SetActive(currentMode != 0);
        if (currentMode != 0)
        {
            selected.transform.position = transform.Find(currentMode == QuestMode.time_limited ? "timed" : "relaxed").position;
        }
    }

    void Choose(int mode)
    {
        gameObject.SetActive(false);
        Player.player.pause = false;
        if (onChosen != null)
        {
            onChosen(mode);
        }
    }

    void Update()
    {
        Player.player.pause = true;
    }
}
