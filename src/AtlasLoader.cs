/*
 * On Awake, loads a background texture from Resources at "bg/<object name>". A "_low" suffix is
 * used when system memory is under 768 MB, and the object named "bg" gets a halloween variant
 * during that event. The texture becomes a sprite on any SpriteRenderer and UI Image found.
 */
using UnityEngine;
using UnityEngine.UI;

public class AtlasLoader : MonoBehaviour {
	public void Awake() 	
	{
		bool highQuality = true;
		if (UnityEngine.SystemInfo.systemMemorySize < 768)
			highQuality = false;
		string texturePath = "bg/"+transform.name+(highQuality?string.Empty:"_low");
		if (transform.name == "bg" && Player.player.EventActive("halloween")) {
			texturePath = "bg/"+transform.name+(highQuality?"_halloween":"_low_halloween");
		}
		Texture2D tex = Resources.Load(texturePath) as Texture2D;
		if(tex)
		{
			Sprite sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0, 0));
			SpriteRenderer spriteRenderer = transform.GetComponent<SpriteRenderer>();
			if(spriteRenderer != null)
			{
				spriteRenderer.sprite = sprite;
				// Low-memory textures are drawn at double scale. The sprite pivot is bottom-left,
				// so subtracting the half-size extents centres it on the original position.
				if (!highQuality)
					transform.localScale *= 2;
				transform.localPosition -= spriteRenderer.bounds.extents;
			}
			UnityEngine.UI.Image image = transform.GetComponent<UnityEngine.UI.Image>();
			if(image != null)
			{
				image.sprite = sprite;
			}
		}
	}
}
