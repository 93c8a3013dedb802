using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Up to five saved profiles; each existing profile is shown in the next free row, so rows do not
/// match profile ids.
/// </summary>
public class Profiles : MonoBehaviour
{
    public static Profiles wnd;

    List<GameObject> players;
    List<GameObject> times;
    List<Button> buttons;
    float t;
    bool close;
    GameObject selection;
    int activeId;

    // Use this for initialization
    void Start ()
    {
        wnd = this;
        gameObject.SetActive( false );

        players = new List<GameObject>();
        times = new List<GameObject>();
        buttons = new List<Button>();
        activeId = -1;

        selection = transform.Find("selected").gameObject;
        for (int a = 1; a <= 5; a++ )
        {
            players.Add(transform.Find("player"+a).gameObject);
            times.Add(transform.Find("time" + a).gameObject);

            Button btn = transform.Find("profile"+a).GetComponent<Button>();
            buttons.Add( btn );
        }

        transform.Find("select").GetComponent<Button>().onClick.AddListener( () => 
        {
            // SET ACTIVE PROFILE  
            AudioManager.Sfx( "btn" );
            // Without a click, activeId is the profile from the settings, or the first existing
            // one.
            Settings.settings.profile = activeId;
            Settings.settings.Save();      
            OK();
        } );


        transform.Find("new").GetComponent<Button>().onClick.AddListener( () => 
        {
            // LAUNCH PROFILE MENU WITHOUT CLOSE OPTION
            AudioManager.Sfx( "btn" );
            Profile.wnd.Show( false, (name, avatar) => 
            {
                int freeId = -1;
                // Find the first profile slot that holds no saved data.
                for (int a = 0; a < 5; a++)
                {
                    // Switch global player id to "a"
                    Player.player.id = a;

                    // Load player; check if it would fail cause of no save instance.
                    if ( !Player.player.Load() )
                    {
                        // Store our own id for further operations.
                        freeId = a;
                        break;
                    }
                }

                // If 'freeId' is still set to default state (-1), that means, that there is no 
                // free place left.
                if (freeId == -1)
                {
                    MessageBox.wnd.Show("enterprofile", "toomanyprofiles", "msgboxok", string.Empty, null, null, true);
                }
                else
                {
                    Player.player.PlayerDefaults();
                    // The id is set again after PlayerDefaults in case that call resets it.
                    Player.player.id = freeId;
                    Player.player.avatar = avatar;
                    Player.player.playername = name;
                    Player.player.Save();
                    Settings.settings.profile = freeId;
                    activeId = freeId;
                    Settings.settings.Save();
                    OK();
                    Player.player.id = -1;
                }
            } );
        } );

        transform.Find("delete").GetComponent<Button>().onClick.AddListener( () => 
        {
            AudioManager.Sfx( "btn" );
            MessageBox.wnd.Show( "profiles", "deleteprofile", "msgboxyes", "msgboxno", 
                (() => 
                {
                    // If no profile exists, activeId is -1 and the delete runs with that id.
                    Player.player.id = activeId;
                    Player.player.DeleteProfile();
                    UpdateProfiles();
                    // With the last profile gone no profile is chosen, so the next start asks for one.
                    Settings.settings.profile = activeId;
                    Settings.settings.Save();
                }), null, true );
        } );
    }
    
    /// <summary>
    /// Loads each slot through the shared Player object, which leaves it holding the last profile
    /// loaded; its id is set back to -1 at the end.
    /// </summary>
    void UpdateProfiles()
    {
        // Reset all pointers.
        activeId = -1;

        // Index of the next visible slot.
        int row = 0;
        for (int a = 0; a < 5; a++)
        {
            players[a].SetActive(false);
            times[a].SetActive(false);
            buttons[a].gameObject.SetActive(false);
        }

        // Disable selection help image.
        selection.SetActive(false);
        int firstExisting = -1;

        // Iterate over every profile.
        for (int i = 0; i < 5; i++)
        {
            Player.player.id = i;

            // Try to load it.
            if ( Player.player.Load() )
            {
                // Remember the first existing profile.
                if (firstExisting == -1)
                {
                    firstExisting = i;
                }

                // Enable objects.
                players[row].SetActive(true);
                players[row].GetComponent<Text>().text = Player.player.playername;

                // Calculate playtime
                int hours = (int)Mathf.Floor(Player.player.timePlayed / 60 / 60);
                int minutes = (int)(Player.player.timePlayed / 60) % 60;
                times[row].GetComponent<Text>().text = string.Format("{0:D2}:{1:D2}", hours, minutes);
                times[row].SetActive(true);
                buttons[row].gameObject.SetActive(true);

                // Check if we had an ancient decision in settings, if that's the case
                // use the profile.
                if (i == Settings.settings.profile)
                {
                    selection.transform.localPosition = buttons[row].transform.localPosition;
                    selection.SetActive(true);
                    activeId = i;
                }

                // Copies of the loop variables, so each listener keeps its own row and profile id.
                int rowCopy = row;
                int profileId = i;
                // Rows are reused on each refresh, so old listeners have to be removed first.
                buttons[row].onClick.RemoveAllListeners();
                buttons[row].onClick.AddListener(() => 
                {
                    selection.SetActive(true);
                    selection.transform.localPosition = buttons[rowCopy].transform.localPosition;
                    activeId = profileId;
                    AudioManager.Sfx( "btn" );
                });

                row++;
            }
        }

        // Important fallback! In case there is no element selected yet, but a profile exists. choose 
        // the first existing one.
        if (activeId == -1 && firstExisting != -1)
        {
            activeId = firstExisting;
            Settings.settings.profile = activeId;
            Settings.settings.Save();           
        }

        Player.player.id = -1;
    }

    public void Show()
    {
        gameObject.SetActive( true );
        close = false;
        t = 0.8f;
        // At t = 0.8 the alpha is 0; it reaches 1 at t = 1.
        gameObject.GetComponent<CanvasGroup>().alpha = (t - 0.8f) / 0.2f;
        transform.localScale =  ( new Vector2( t, t ) );
        UpdateProfiles();
    }

    void OK()
    {
        close = true;
        // Saves nothing by itself; the callers call Save.
        Settings.settings.profile = activeId;
    }

    // Update is called once per frame
    void Update()
    {
        if (!close)
        {
            t += Time.deltaTime;
            if (t > 1.0f)
            {
                t = 1.0f;
            }
        }
        else
        {
            t -= Time.deltaTime;
            if (t < 0.8f)
            {
                t = 0.8f;
                gameObject.SetActive(false);
            }
        }
        
        gameObject.GetComponent<CanvasGroup>().alpha = (t-0.8f) / 0.2f;
        // The rest scale is 1.2 at t = 1, not 1.
        transform.localScale = (new Vector2( t * 1.2f, t * 1.2f ));
    }
}
