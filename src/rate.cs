/*
 * On a click strictly inside a square of khoangClick to each side of this object, while no
 * Help-tagged object exists, opens a market URL chosen by loai. A value of 0 opens a search, 1
 * opens a details page, and other values open nothing.
 */
using UnityEngine;

public class rate : MonoBehaviour {
	public int loai=0;
	/// <summary>
	/// This is half the side of the square click area in world units, so 0.6 gives a 1.2-unit
	/// square.
	/// </summary>
	public float khoangClick=0.6f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		GameObject huongDan=GameObject.FindWithTag("Help");
		if(huongDan==null)
		{
		Vector3 vt=Camera.main.ScreenToWorldPoint(Input.mousePosition);
		if(Input.GetMouseButtonDown(0))
		{
			if(vt.x<gameObject.transform.position.x+khoangClick)
			{
				if(vt.x>gameObject.transform.position.x-khoangClick)
				{
					if(vt.y<gameObject.transform.position.y+khoangClick)
					{
						if(vt.y>gameObject.transform.position.y-khoangClick)
						{
							if(loai==0)
							{
							Application.OpenURL ("market://search?q=DrabeVia") ;
							}
							else
							if(loai ==1)
							{
							Application.OpenURL ("market://details?id=com.Drabevia.StickGuns") ;
							}
							Debug.Log(154644656);
						}
					}
				}
			}
		}
		}
	}
}
