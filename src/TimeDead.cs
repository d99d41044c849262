using UnityEngine;

public class TimeDead : MonoBehaviour {
	public float timeDead;
	public int loai;
	private float t;
	// Use this for initialization
	void Start () {
		// loai 0 destroys itself after timeDead; loai 1 loads "Man1" once timeDead has passed.
		if(loai==0)
		{
		Destroy(gameObject,timeDead);
		}
		t=Time.time+timeDead;
	}
	
	// Update is called once per frame
	void Update () {
		if(loai==1)
		{
			if(Time.time>t)
			{
				Application.LoadLevel("Man1");
			}
		}
	}
}
