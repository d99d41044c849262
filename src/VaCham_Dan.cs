/*
 * Destroys this object with a scoring explosion while it is inside x between -6.08 and 5.08 and y
 * below 7.78. This happens when a Dan-tagged collider enters its trigger, or, in mode 0, on any
 * frame a KillAll-tagged object exists. Each hit adds 1 to HienThiDiem.score and spawns one of two
 * effects.
 */
using UnityEngine;

public class VaCham_Dan : MonoBehaviour {
	public int loai;
	public GameObject HieuUngNo;
	public GameObject HieuUngNo1;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(loai ==0)
		{
			GameObject killAll=GameObject.FindWithTag("KillAll");
			if(killAll!=null)
			{
				if(transform.position.x<5.08f)
				{
					if(transform.position.x >-6.08f)
					{ if(transform.position.y<7.78f)
						{
						HienThiDiem.score =HienThiDiem.score+1;
						// Random.Range with ints excludes the upper bound, so LuaChon is 1 or 2
						// and each effect is picked half the time.
						int LuaChon=Random.Range(1,3);
						if(LuaChon==1)
						{
							GameObject.Instantiate(HieuUngNo,gameObject.transform.position,Quaternion.identity);
						}
						else
						{
							GameObject.Instantiate(HieuUngNo1,gameObject.transform.position,Quaternion.identity);
						}
							Destroy(gameObject);
						}
					}
				}
			}
		}

	}
	
	void OnTriggerEnter2D(Collider2D dan)
	{
		if(dan.gameObject.tag=="Dan")
		{
		if(transform.position.x<5.08f)
		{
			if(transform.position.x >-6.08f)
			{ if(transform.position.y<7.78f)
				{
				HienThiDiem.score =HienThiDiem.score+1;
					int LuaChon=Random.Range(1,3);
					if(LuaChon==1)
					{
						// Here the effect appears at the Dan object's position, and the Dan object
						// is destroyed as well.
						GameObject.Instantiate(HieuUngNo,dan.gameObject.transform.position,Quaternion.identity);
					}
					else
					{
						GameObject.Instantiate(HieuUngNo1,dan.gameObject.transform.position,Quaternion.identity);
					}
					Destroy(dan.gameObject);
					Destroy(gameObject);
				}
			}
		}
		}
	}
}
