using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Loads "bg/&lt;object name&gt;" into this object's SpriteRenderer and/or Image at Awake.
/// </summary>
public class AtlasLoader : MonoBehaviour {
	public void Awake() 	
	{
		bool highQuality = true;
		// Devices under 768 MB of system memory get the "_low" texture.
		if (UnityEngine.SystemInfo.systemMemorySize < 768)
			highQuality = false;
		string atlasName = "bg/"+transform.name+(highQuality?string.Empty:"_low");
		if (transform.name == "bg" && Player.player.EventActive("halloween")) {
			// Only the object named "bg" has seasonal variants, e.g. "bg/bg_halloween" or
			// "bg/bg_low_halloween".
			atlasName = "bg/"+transform.name+(highQuality?"_halloween":"_low_halloween");
		}
		Texture2D tex = Resources.Load(atlasName) as Texture2D;
		if(tex)
		{
			Sprite tempSprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0, 0));
			SpriteRenderer s = transform.GetComponent<SpriteRenderer>();
			if(s != null)
			{
				s.sprite = tempSprite;
				// The low variant is drawn at double scale to fill the same area.
				if (!highQuality)
					transform.localScale *= 2;
				// Pivot is bottom-left, so shifting by the extents centres the sprite on the
				// original position.
				transform.localPosition -= s.bounds.extents;
			}
			UnityEngine.UI.Image ui = transform.GetComponent<UnityEngine.UI.Image>();
			if(ui != null)
			{
				ui.sprite = tempSprite;
			}
		}
	}
}
