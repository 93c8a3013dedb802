/*
 * Animated loot pickup that either hops along the ground in world space and then flies as a UI
 * image to a screen point, or flies on screen only. Move or MoveOnScreen sets the state, and
 * Update advances it each frame through the jumps counter. At the end the object, its UI image and
 * any shadow copy are destroyed before the listener runs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class Loot : MonoBehaviour {

    /// <summary>
    /// UI image that carries the sprite during the screen flight; destroyed together with this
    /// object.
    /// </summary>
    public GameObject canvasObj;

    private Vector3 start;
    private Vector3 end;
    /// <summary>
    /// Unit direction of the hops, upward and randomly left or right.
    /// </summary>
    private Vector3 jumpVector;
    private Vector3 target;
    private float t;
    private float jumpTime;
    /// <summary>
    /// Phase counter: values below 3 are hops, 3 is a rest, and 4 is the screen flight.
    /// </summary>
    private int jumps;
    private float jumpDistance;
    private bool isActive;

    private UnityAction fnc;
    
    private GameObject shadow;
    
    public bool customSprite;
    
    public Sprite[] sprites;
    /// <summary>
    /// Fractional animation frame, truncated to index sprites.
    /// </summary>
    private float frame;
    
    public float speed = 1;
    
    // Start is called before the first frame update
    void Start() {
        if (sprites.Length > 0) {
            // Integer overload, so the starting frame is a random index below sprites.Length.
            frame = UnityEngine.Random.Range(0, sprites.Length);
        }
    }

    /// <summary>
    /// Move overwrites target, so call this after Move for it to take effect.
    /// </summary>
    public void SetTarget(Vector3 theTarget) {
        this.target = theTarget;
    }
    
    public void Move(UnityAction listener = null, GameObject theShadow = null) {
        shadow = null;
        if (theShadow != null) {
            // Works on a copy of the shadow, placed at the loot's position.
            shadow = Instantiate(theShadow);
            shadow.transform.position = transform.position;
            shadow.SetActive(true);
        }
        
        fnc = listener;
        // Picks left or right with about even odds, then a random upward slant.
        if (Random.Range(1, 100) > 50) {
            jumpVector = new Vector3(-Random.Range(50, 150) / 100.0f, Random.Range(30 ,70) / 100.0f, 0);            
        } else {
            jumpVector = new Vector3(Random.Range(50, 150) / 100.0f, Random.Range(30 ,70) / 100.0f, 0);
        }

        jumpVector.Normalize();

        // Default destination is the top-left screen corner in pixel coordinates.
        target = new Vector3(0, Camera.main.pixelHeight, 0);
        // The integer overload excludes the maximum, so this is always 1, giving two hops before
        // the rest.
        jumps = Random.Range(1, 2);
        jumpTime = Random.Range(0.9f, 1.1f);
        jumpDistance = Random.Range(30, 100) / 100.0f;
        t = 0;
        // The UI image stays hidden until the hops finish.
        canvasObj.SetActive(false);
        gameObject.SetActive(true);
        isActive = true;         
    }


    /// <summary>
    /// Skips the world-space hops by setting jumps to 4, so Update goes straight to the linear
    /// screen flight between the two screen points.
    /// </summary>
    public void MoveOnScreen(Vector3 from, Vector3 to, float scale = 1) {
        start = from;
        end = to;
        t = 0;
        jumps = 4;
        jumpTime = 0.5f;
        SpriteRenderer sr = gameObject.GetComponent<SpriteRenderer>();
        // The world sprite is hidden and the UI image is shown as a 32-unit square times scale.
        sr.enabled = false;
        canvasObj.SetActive(true);
        UpdateSpritesFrame();

        RectTransform rt = canvasObj.GetComponent<RectTransform>();
        rt.sizeDelta = new Vector2(32 * scale, 32 * scale);

        isActive = true;
        gameObject.SetActive(true);
    }
    
    public void Update() {
        if (!isActive) return;

        if (jumps < 4) {
            // t is reset to exactly 0 at each phase change, so start and end are taken from the
            // current position on the first frame of every hop.
            if (t == 0) {
                start = gameObject.transform.position;
                end = gameObject.transform.position + jumpVector * jumpDistance;
            }
            // Straight-line position; the sine arc of height jumpDistance / 1.5 is added after the
            // shadow is placed, so the shadow stays on the ground line.
            Vector3 v = ((end - start) * (t / jumpTime)) + start;
            if (shadow != null) {
                shadow.transform.position = v + Vector3.down * 0.2f;
            }
            v.y += Mathf.Sin(t / jumpTime * Mathf.PI) * jumpDistance / 1.5f;
            gameObject.transform.position = v;
            t += Time.deltaTime * 2;
            if (t > jumpTime) {
                t = 0;
                jumps++;
                // Each hop is shorter and quicker: distance 0.9 and time 1.0 become 0.5 and about
                // 0.67.
                jumpDistance /= 1.8f;
                jumpTime /= 1.5f;
                // Third phase: zero distance and one unit of time, a still pause of half a second
                // since t runs at double speed.
                if (jumps == 3) {
                    jumpDistance = 0;
                    jumpTime = 1;
                    t = 0;
                }                
                if (jumps == 4) {
                    canvasObj.SetActive(true);
                    t = 0;
                    jumpTime = 0.5f;
                    SpriteRenderer sr = gameObject.GetComponent<SpriteRenderer>();
                    sr.enabled = false;
                    Vector3 screenPos = Camera.main.WorldToScreenPoint(gameObject.transform.position);
                    Vector3 fromBounds = Camera.main.WorldToScreenPoint(sr.bounds.min);
                    Vector3 toBounds = Camera.main.WorldToScreenPoint(sr.bounds.max);
                    // Converts sprite pixels to screen pixels: a sprite 32 pixels tall spanning 64
                    // screen pixels gives 2, so the UI image matches the on-screen size.
                    float pixelScale = ((toBounds.y - fromBounds.y) / sr.sprite.rect.height);
                    canvasObj.transform.position = screenPos;
                    canvasObj.transform.GetComponent<Image>().sprite = sr.sprite;
                    RectTransform rt = canvasObj.GetComponent<RectTransform>();
                    rt.sizeDelta = new Vector2(sr.sprite.rect.width * pixelScale, sr.sprite.rect.height * pixelScale);
                    start = screenPos;
                    end = target;
                    if (shadow != null) {
                        shadow.SetActive(false);
                    }

                }
            }        
        } else {
            // Screen flight is linear at normal speed over 0.5 s.
            canvasObj.transform.position = ((end - start) * (t / jumpTime)) + start; 
            t += Time.deltaTime;
            if (t > jumpTime) {
                // Cleanup happens before the listener call.
                Destroy(gameObject);
                Destroy(canvasObj);
                if (shadow != null) {
                    Destroy(shadow);
                }
                if (fnc != null)fnc();
            }            
        }

        UpdateSpritesFrame();
    }

    private void UpdateSpritesFrame() {
        // customSprite leaves the sprites untouched; otherwise frames advance at 30 per second
        // times speed.
        if (sprites.Length > 0 && customSprite == false) {
            frame += 30 * Time.deltaTime * speed;
            if (frame >= sprites.Length) {
                // On wrap, a resting loot (zero distance, not flying) holds the last frame;
                // otherwise the animation loops.
                if (jumpDistance == 0 && jumps != 4) {
                    frame = sprites.Length - 1;
                } else {
                    frame = 0;
                }
            }
            // The world sprite and the UI image get the same frame.
            gameObject.transform.GetComponent<SpriteRenderer>().sprite = sprites[(int)frame];
            canvasObj.transform.GetComponent<Image>().sprite = sprites[(int)frame];            
        }
    }
}
