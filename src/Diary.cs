using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// The player's diary: one page at a time from Player.diaryPages, with the lang sheet's diary
/// texts. Slides in from above and out again, then hands on to onClose.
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
    List<int> storyPages;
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
        // Page 0 is the cover; the texts belong, in order, to the pages the story gives: the
        // letter's page 1 and the pages of the quests.
        storyPages = new List<int>();
        storyPages.Add(1);
        foreach (DataTypes.Quests q in Data.quests)
        {
            if (q.diary.Length > 0 && !storyPages.Contains(int.Parse(q.diary)))
            {
                storyPages.Add(int.Parse(q.diary));
            }
        }
        storyPages.Sort();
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
    public void Show(UnityAction onClose = null)
    {
        this.onClose = onClose;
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
        int textIndex = pages.Count > 0 ? storyPages.IndexOf(pages[page]) : -1;
        if (textIndex >= 0 && textIndex < texts.Count)
        {
            txt = LocalizedString.Localize(texts[textIndex]);
        }
        text.text = txt;
        left.SetActive(page > 0);
        right.SetActive(page < pages.Count - 1);
    }

    void OK()
    {
        close = true;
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
            if (onClose != null)
            {
                onClose();
            }
        }
    }
}
