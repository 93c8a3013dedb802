using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// The player's diary: one page at a time from Player.diaryPages, page n showing the n-th diary
/// text of the lang sheet. Slides in from above and out again; closing hands on to onClose.
/// </summary>
public class Diary : UIElement
{
    public static Diary wnd;
    Vector3 defaultPosition;
    Vector3 topPosition;
    float t;
    bool close;
    int page;
    Text text;
    GameObject left;
    GameObject right;
    List<string> texts;
    UnityAction onClose;

    void Start()
    {
        FitUI(1f);
        wnd = this;
        wnd.gameObject.SetActive(false);
        defaultPosition = transform.position;
        topPosition = defaultPosition;
        topPosition.y += Camera.main.pixelHeight;
        texts = new List<string>();
        foreach (DataTypes.Lang row in Data.lang)
        {
            if (row.id.EndsWith("_diary"))
            {
                texts.Add(row.id);
            }
        }
        text = transform.Find("text").GetComponent<Text>();
        InitButton("close", OK);
        left = InitButton("left", () => { ShowPage(page - 1); });
        right = InitButton("right", () => { ShowPage(page + 1); });
        if (callback != null)
        {
            callback();
        }
    }

    /// <summary>
    /// Opens at the newest page.
    /// </summary>
    public void Show(UnityAction fnc = null)
    {
        onClose = fnc;
        AudioManager.Sfx("pageturn");
        transform.position = topPosition;
        t = 0;
        close = false;
        gameObject.SetActive(true);
        ShowPage(Player.player.diaryPages.Count - 1);
    }

    void ShowPage(int index)
    {
        List<int> pages = Player.player.diaryPages;
        page = Mathf.Clamp(index, 0, pages.Count - 1);
        string txt = string.Empty;
        if (pages.Count > 0 && pages[page] >= 0 && pages[page] < texts.Count)
        {
            txt = LocalizedString.Localize(texts[pages[page]]);
        }
        text.text = txt;
        left.SetActive(page > 0);
        right.SetActive(page < pages.Count - 1);
    }

    void OK()
    {
        close = true;
        if (onClose != null)
        {
            onClose();
        }
    }

    void Update()
    {
        Player.player.pause = true;
        t += Time.deltaTime * 2;
        if (t > 1f && !close)
        {
            t = 1f;
        }
        transform.position = (defaultPosition - topPosition) * t + topPosition;
        if (t >= 3f)
        {
            gameObject.SetActive(false);
            Player.player.pause = false;
        }
    }
}
