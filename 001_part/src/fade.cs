/*
 * Fades a full-screen texture in. With fadeDir at -1, each OnGUI call adds fadeSpeed times
 * deltaTime to alpha, clamped to 1, and draws the texture at drawDepth.
 */
using UnityEngine;

public class fade : MonoBehaviour {

	public Texture2D fadeTexture;
	public float fadeSpeed = 0.2f;
	public int drawDepth = -1000;
	private float alpha;
	private int fadeDir = -1;
	
	public virtual void OnGUI() {
		alpha -= fadeDir * fadeSpeed * Time.deltaTime;
		alpha = Mathf.Clamp01(alpha);
		
		Color col = GUI.color;
		GUI.color = new Color(col.r, col.g, col.b, alpha);
		GUI.depth = drawDepth;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeTexture);
	}
}
