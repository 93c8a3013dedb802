/*
 * A name-entry popup that grows and fades in, passes the typed text to a callback, then shrinks
 * and fades out before deactivating. Show wires the buttons and resets the animation. Accept and
 * OK set the close flag and drop every button listener. Update moves t between 0.8 and 1 and maps
 * it to scale and alpha. With showCancel set, the yes and no buttons appear; otherwise only the
 * single OK button does.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class NewGame : MonoBehaviour
{
    public static NewGame wnd;
    private InputField input;
    private Button byes;
    private Button bno;
    private Button bok;
    private float t;
    private bool close;
    // Use this for initialization
    void Start()
    {
        wnd = this;
        this.gameObject.SetActive(false);
        byes = this.transform.Find("msgboxyes").GetComponent<Button>();
        bno = this.transform.Find("msgboxno").GetComponent<Button>();
        bok = this.transform.Find("msgboxok").GetComponent<Button>();
        input = this.transform.Find("InputField").GetComponent<InputField>();
    }

    /// <summary>
    /// Receives the raw input text when a name is accepted.
    /// </summary>
    UnityEngine.Events.UnityAction<string> fnc;

    public void Show(bool showCancel = true, UnityEngine.Events.UnityAction<string> ok = null, UnityEngine.Events.UnityAction cancel = null)
    {
        this.gameObject.SetActive(true);

        if (input != null)
            input.ActivateInputField();
        input.text = string.Empty;
        close = false;
        // Starting t at 0.8 gives 80% scale and zero alpha.
        t = 0.8f;
        // Listeners are added on every Show and removed only when Accept succeeds or OK runs.
        byes.onClick.AddListener(Accept);
        bno.onClick.AddListener(OK);
        bok.onClick.AddListener(Accept);
        bno.gameObject.SetActive(showCancel);
        byes.gameObject.SetActive(showCancel);
        bok.gameObject.SetActive(!showCancel);
        fnc = ok;
        if (cancel != null) bno.onClick.AddListener(cancel);
        this.gameObject.GetComponent<CanvasGroup>().alpha = (t - 0.8f) / 0.2f;
        this.transform.localScale = new Vector2(t, t);

    }
    void Accept()
    {
        // Spaces are removed only for the emptiness check, and the callback gets the text as
        // typed. For example, "  " is rejected, while "a b" passes and is sent as "a b".
        string nameWithoutSpaces = input.text.Replace(" ", string.Empty);
        if (fnc != null && nameWithoutSpaces.Length > 0)
        {
            AudioManager.Sfx("btn");
            fnc(input.text);
            close = true;
            byes.onClick.RemoveAllListeners();
            bno.onClick.RemoveAllListeners();
            bok.onClick.RemoveAllListeners();
        }
        else
        {
            // A blank name keeps the popup open and puts focus back in the field.
            if (input != null)
                input.ActivateInputField();
        }
    }
    void OK()
    {
        AudioManager.Sfx("btn");
        close = true;
        byes.onClick.RemoveAllListeners();
        bno.onClick.RemoveAllListeners();
        bok.onClick.RemoveAllListeners();
    }
    // Update is called once per frame
    void Update()
    {
        if (close==false)
        {
            // t changes by 1 per second, so opening or closing takes 0.2 seconds.
            t += Time.deltaTime;
            if (t > 1f) t = 1f;
        }
        else
        {
            t -= Time.deltaTime;
            if (t < 0.8f)
            {
                t = 0.8f;
                this.gameObject.SetActive(false);
            }
        }
        // Alpha rises from 0 to 1 as t goes from 0.8 to 1; for example, t=0.9 gives 0.5.
        this.gameObject.GetComponent<CanvasGroup>().alpha = (t - 0.8f) / 0.2f;
        this.transform.localScale = new Vector2(t, t);
    }
}
