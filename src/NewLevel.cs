/*
 * A level-up popup that slides down from above, shows the rewards and the locations unlocked at
 * the next level, and applies the level gain when dismissed. Show raises lvl and crystals, saves,
 * fills in the texts and location slots for the new level, then lowers both again. OK applies the
 * raise for real, refills energy to the new maximum, and runs the listener. Update slides the
 * panel the same way as the message box and keeps the player paused while it is shown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class NewLevel : UIElement
{
    public static NewLevel wnd;
    private Vector3 defaultPosition;
    private Vector3 topPosition;
    private float t;
    private bool close;

    private GameObject fxwin;

    // Use this for initialization
    void Start()
    {
        FitUI(1f);
        defaultPosition = this.transform.position;
        topPosition = defaultPosition;
        topPosition.y += Camera.main.pixelHeight;

        wnd = this;
        wnd.gameObject.SetActive(false);

        

        // The win effect is found by path and hidden if it exists.
        fxwin = GameObject.Find("FX/win");
        if (fxwin)
        {
            fxwin.gameObject.SetActive(false);
        }

        InitButton("newlevelok", OK);
        InitButton("newlevelclose", OK);

        if (callback != null) callback.Invoke();
    }

    UnityEngine.Events.UnityAction fnc;

    public void Show(Map map, UnityEngine.Events.UnityAction listener = null)
    {
        AudioManager.Sfx("perfect");

        fnc = listener;

        transform.position = topPosition;
        t = 0;
        close = false;
        // The energy reward is the gap in maximum energy between the next level and the current
        // one, taken before lvl is raised.
        transform.Find("reward1").GetComponent<Text>().text = LocalizedString.Localize("plusmaxenergy") + "    + " + (Player.player.CalcMaxEnergy(Player.player.lvl + 1) - Player.player.CalcMaxEnergy(Player.player.lvl)).ToString();
        transform.Find("reward2").GetComponent<Text>().text = LocalizedString.Localize("plusruby") + "    + 1";
        // A temporary raise, so the level text, the description and the unlock matching all use
        // the next level. It is undone at the end of Show.
        Player.player.lvl++;
        transform.Find("lvl").GetComponent<Text>().text = Player.player.lvl.ToString();
        Player.player.crystals++;
        Player.player.Save();

        transform.Find("leveldesc").GetComponent<Text>().text = LocalizedString.Localize("youreached") + " " + Player.player.lvl + ". \n" + LocalizedString.Localize("energyrestored");

        this.gameObject.SetActive(true);

        GameObject slotPrefab = transform.Find("slot").gameObject;
        GameObject content = transform.Find("content").gameObject;
        // Removes the slots from an earlier Show so they do not stack.
        foreach (Transform ch in content.transform)
        {
            Destroy(ch.gameObject);
        }
        // The first pass counts with the same test as the second pass, so the row can be centered.
        // With count 3 and width 150, the slots sit at -150, 0 and +150 around the prefab.
        int count = 0;
        foreach (DataTypes.Scenes s in Data.scenes)
        {
            if (s.unlock == Player.player.lvl && map.GetSpriteForLocation(s.uid) != null)
            {
                count++;
            }
        }
        float height = 100;
        float width = 150;
        Vector3 pos = slotPrefab.transform.position + Vector3.left * ((count - 1) * width / 2);
        foreach (DataTypes.Scenes s in Data.scenes)
        {
            if (s.unlock == Player.player.lvl)
            {
                Sprite sprite = map.GetSpriteForLocation(s.uid);
                if (sprite != null)
                {

                    // Progress is added for each location shown, every time Show runs.
                    Player.player.AddAchievementProgress("locations", 1);

                    GameObject slot = Instantiate(slotPrefab);
                    slot.transform.SetParent(content.transform);
                    slot.GetComponent<Image>().sprite = sprite;

                    RectTransform trans = slot.GetComponent<RectTransform>();
                    float aspect = sprite.rect.width / sprite.rect.height;
                    // Slots are 110 high, with width set by the sprite's aspect ratio; a 200x100
                    // sprite gives 220x110.
                    trans.sizeDelta = new Vector2(height * 1.1f * aspect, height * 1.1f);

                    Button btn = slot.AddComponent<Button>();
                    slot.transform.position = pos;
                    pos += Vector3.right * width;
                    string uid = s.uid;
                    btn.onClick.AddListener(() =>
                    {
                        
                    });
                }
            }
        }

        Player.player.lvl--;
        Player.player.crystals--;
    }
    void OK()
    {
        // This guard stops a second click from applying the level a second time.
        if (close) return;
        Player.player.lvl++;
        Player.player.crystals++;
        // Energy is only ever raised to the maximum, never lowered.
        if (Player.player.energy < Player.player.CalcMaxEnergy())
        {
            Player.player.energy = Player.player.CalcMaxEnergy();
        }
        close = true;
        if (fnc != null) fnc();
    }
    // Update is called once per frame
    void Update()
    {
        Player.player.pause = true;
        t += Time.deltaTime * 2;
        if (t > 1f && !close) t = 1f;
        transform.position = (defaultPosition- topPosition) * t + topPosition;
        // Moving from t=1 to t=3 takes one second as the panel slides on down off screen.
        if (t >= 3f)
        {
            this.gameObject.SetActive(false);
            Player.player.pause = false;
        }
    }
}
