using UnityEngine;

public class Playdie_Destroy : MonoBehaviour {
	public int loai;
	bool waitingForPlay=true;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// loai 0 goes as soon as no "Play" object exists.
		if(loai==0)
		{
			GameObject play=GameObject.FindWithTag("Play");
			if (play==null)
			{
				Destroy(gameObject);
			}
		}
		else
		if(loai==1)
		{
			// loai 1 first waits to see a "Play" object, latching waitingForPlay false, and only then
			// goes once it is gone.
			GameObject play=GameObject.FindWithTag("Play");
			if(play!=null)
			{
				waitingForPlay=false;
			}
			if(waitingForPlay==false&&play==null)
			{
				Destroy(gameObject);
			}
		}
	}
}
