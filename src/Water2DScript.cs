using UnityEngine;

//script apply to a sprite with a waterial of the tiling texture
public class Water2DScript : MonoBehaviour {
    Renderer rend;
    Material mat;
    //velocity of the water within the texture
    public Vector2 speed = new Vector2(0.01f, 0);

	// Use this for initialization
	void Awake () {
        rend = GetComponent<Renderer>();
        // Renderer.material gives this renderer its own material instance, so scrolling does not
        // move other sprites sharing the material.
        mat = rend.material;
	}

    /// <summary>
    /// Speed is in texture units per second; with 0.01 on X the texture wraps once every 100
    /// seconds.
    /// </summary>
    void LateUpdate()
    {
        //offset to move the texture by this frame
        Vector2 offset = Time.deltaTime * speed;
        //apply texture offset
        mat.mainTextureOffset += offset;
    }
}
