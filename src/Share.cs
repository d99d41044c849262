/*
 * Watches for a click in a box around vtShare, 1.5 times khoangClick to each side in x and
 * khoangClick above and below in y. While no Help-tagged object exists, such a click spawns the
 * two capture objects and starts a screenshot share. Each screenshot coroutine waits for the end
 * of the frame, reads the whole screen into an RGB24 texture, hands it to UM_ShareUtility, then
 * destroys the texture. Two GUIStyles are built once in Awake.
 */
using UnityEngine;
using System.Collections;

public class Share : MonoBehaviour {
	public GameObject ChupAnh;
	public GameObject AmchupAnh;
	public Transform vtShare;
	public float khoangClick;
	GUIStyle style;
	GUIStyle style2;
	void Awake() 
	{
		InitStyles ();
	}
	// Use this for initialization
	void InitStyles() 
	{
		
		this.style = new GUIStyle();
		this.style.normal.textColor = Color.white;
		this.style.fontSize = 16;
		this.style.fontStyle = FontStyle.BoldAndItalic ;
		this.style.alignment = TextAnchor.UpperLeft;
		this.style.wordWrap = true;
		this.style2 = new GUIStyle();
		this.style2.normal.textColor = Color.white;
		this.style2.fontSize = 12;
		this.style2.fontStyle = FontStyle.Italic ;
		this.style2.alignment = TextAnchor.UpperLeft;
		this.style2.wordWrap = true;
	}
	
	// Update is called once per frame
	void Update () {
		GameObject huongDan=GameObject.FindWithTag("Help");
		if(huongDan==null)
		{
			Vector3 vt=Camera.main.ScreenToWorldPoint(Input.mousePosition);
			if(Input.GetMouseButtonDown(0))
			{
				// For example, with vtShare at (0,0) and khoangClick 1, clicks with x strictly
				// between -1.5 and 1.5 and y strictly between -1 and 1 count.
				if(vt.x<vtShare.position.x+1.5f*khoangClick)
				{
				if(vt.x>vtShare.position.x-1.5f*khoangClick)
				{
					if(vt.y<vtShare.position.y+khoangClick)
					{
					if(vt.y>vtShare.position.y-khoangClick)
					{
						// Both objects are created at the origin before the coroutine's
						// end-of-frame read.
						GameObject.Instantiate(AmchupAnh,new Vector3(0,0,0),Quaternion.identity);
						GameObject.Instantiate(ChupAnh,new Vector3(0,0,0),Quaternion.identity);
						StartCoroutine(PostScreenshot());
					}
					}
				}
				}
			}
		}
	}
	private IEnumerator PostScreenshot() {
		// ReadPixels reads the rendered screen, so the capture waits until the frame has finished
		// drawing.
		yield return new WaitForEndOfFrame();
		
		int width = Screen.width;
		int height = Screen.height;
		Texture2D tex = new Texture2D (width, height, TextureFormat.RGB24, false);
		// Read screen contents
		tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
		tex.Apply();
		UM_ShareUtility.ShareMedia("" , "",tex);
		// The texture is destroyed right after the share call returns.
		Destroy (tex);
	}
	private IEnumerator PostTwitterScreenshot() {
		yield return new WaitForEndOfFrame();
		
		int width = Screen.width;
		int height = Screen.height;
		Texture2D tex = new Texture2D (width, height, TextureFormat.RGB24, false);
		// Read screen contents
		tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
		tex.Apply();
		UM_ShareUtility.TwitterShare ("" ,tex);
		Destroy (tex);
	}
	private IEnumerator PostFBScreenshot() {
		yield return new WaitForEndOfFrame();
		
		int width = Screen.width;
		int height = Screen.height;
		Texture2D tex = new Texture2D (width, height, TextureFormat.RGB24, false);
		// Read screen contents
		tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
		tex.Apply();
		UM_ShareUtility.FacebookShare ("" ,tex);
		Destroy (tex);
	}
}
