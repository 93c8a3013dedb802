/*
 * Slides a modal box down from one screen height above its resting spot, waits for a button, then
 * slides it on downward and hides it. Start records the positions, wires the buttons and hides the
 * object. Show resets the slide, fills in localized texts and rewires the listeners. OK only sets
 * the close flag, and Update drives the motion. While the box is active, Update pauses the player
 * every frame and lifts the pause once the box is hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class MessageBox : UIElement
{
    public static MessageBox wnd;
    private Vector3 defaultPosition;
    private Vector3 topPosition;
    private float t;
    private bool close;
    private bool canClose;

    private GameObject btnok;
    private GameObject btncancel;
    private GameObject btnokcenter;
    private GameObject btnclose;

    // Use this for initialization
    void Start()
    {
        FitUI(1f);
        canClose = true;
        // Callers reach the box through this static field.
        wnd = this;
        wnd.gameObject.SetActive(false);
        defaultPosition = this.transform.position;
        topPosition = defaultPosition;
        topPosition.y += Camera.main.pixelHeight;

        btnok = InitButton("msgboxok", null);
        btncancel = InitButton("msgboxcancel", null);
        btnokcenter = InitButton("msgboxokcenter", null);
        // The close button only calls OK here, and Show rebuilds its listeners each time.
        btnclose = InitButton("msgboxclose", OK);

        if (callback != null) callback.Invoke();
    }

    /// <summary>
    /// Slides the box in from above. An empty button2 shows only the centred button; otherwise OK
    /// and cancel show. Each button gets OK first, then its own callback, and onCancel also runs from
    /// the close button.
    /// </summary>
    public void Show(string header, string text, string button1 = "msgboxok", string button2 = "", UnityEngine.Events.UnityAction onOk = null, UnityEngine.Events.UnityAction onCancel = null, bool theCanClose = true)
    {
        AudioManager.Sfx("popup");

        canClose = theCanClose;
        btnclose.gameObject.SetActive(canClose);
        // Clearing first stops listeners from earlier Show calls from piling up on the same
        // button.
        btnclose.GetComponent<Button>().onClick.RemoveAllListeners();
        btnclose.GetComponent<Button>().onClick.AddListener(OK);
        if (onCancel != null) btnclose.GetComponent<Button>().onClick.AddListener(onCancel);

        // With t at 0, Update places the box at topPosition, which is fully above the screen.
        transform.position = topPosition;
        t = 0;
        close = false;
        transform.Find("header").GetComponent<Text>().text = LocalizedString.Localize(header);
        transform.Find("text").GetComponent<Text>().text = LocalizedString.Localize(text);

        btnok.transform.Find("text").GetComponent<Text>().text = LocalizedString.Localize(button1);
        btnokcenter.transform.Find("text").GetComponent<Text>().text = LocalizedString.Localize(button1);
        btncancel.transform.Find("text").GetComponent<Text>().text = LocalizedString.Localize(button2);
        // Recomputes the off-screen start point from the camera's current pixel height.
        topPosition = defaultPosition;
        topPosition.y += Camera.main.pixelHeight;
        this.gameObject.SetActive(true);
        if (button2 == string.Empty)
        {
            btnokcenter.SetActive(true);
            btnokcenter.GetComponent<Button>().onClick.RemoveAllListeners();
            btnokcenter.GetComponent<Button>().onClick.AddListener(OK);
            if (onOk != null) btnokcenter.GetComponent<Button>().onClick.AddListener(onOk);
            btnok.SetActive(false);
            btncancel.SetActive(false);
        }
        else
        {
            btnokcenter.SetActive(false);
            btnok.SetActive(true);
            btncancel.SetActive(true);
            btnok.GetComponent<Button>().onClick.RemoveAllListeners();
            btnok.GetComponent<Button>().onClick.AddListener(OK);
            if (onOk != null) btnok.GetComponent<Button>().onClick.AddListener(onOk);
            btncancel.GetComponent<Button>().onClick.RemoveAllListeners();
            btncancel.GetComponent<Button>().onClick.AddListener(OK);
            if (onCancel != null) btncancel.GetComponent<Button>().onClick.AddListener(onCancel);
        }
    }
    void OK()
    {
        // When canClose is false, pressing a button runs its callbacks but leaves the box open.
        if (canClose) close = true;
    }
    // Update is called once per frame
    void Update()
    {
        Player.player.pause = true;
        // t grows by 2 per second and is held at 1 while open. After OK it keeps rising, and from
        // 1 to 3 takes one second.
        t += Time.deltaTime * 2;
        if (t > 1f && !close) t = 1f;
        // This is a linear blend: t=0 gives topPosition and t=1 gives defaultPosition. Higher
        // values carry on past rest, so at t=2 the box sits one screen height below it.
        transform.position = (defaultPosition- topPosition) * t + topPosition;
        if (t >= 3f)
        {
            this.gameObject.SetActive(false);
            Player.player.pause = false;
        }
    }
}
