using UnityEngine;

public class swipe : MonoBehaviour {
	private float speed_nhay_dau;
	public GameObject demo;
	float startTime;
	Vector2 startPos;
	public bool couldBeSwipe;
	public bool checkNhay;
	float maxSwipeTime=9f;
	public Animator animatorNhay;
	private float timeClick;
	private float speed_nhay=0.05f;
	public bool nhayMax=true;
	// Use this for initialization
	void Start ()
	{
		animatorNhay = GetComponent<Animator>();
		// Start raises speed_nhay by 1%, from 0.05 to 0.0505, and keeps that in speed_nhay_dau for
		// resetting.
		speed_nhay=speed_nhay+speed_nhay*0.01f;
		speed_nhay_dau=speed_nhay;
	}
	
	// Update is called once per frame
	void Update () {

		{
			if(Input.touchCount>0)
			{
				Touch touch=Input.touches[0];
				switch(touch.phase)
				{
				case TouchPhase.Began:
				couldBeSwipe=true;
					startPos=touch.position;
					startTime=Time.time;
					break;
				case TouchPhase.Ended:
					float swipeTime=Time.time-startTime;
					if(couldBeSwipe&&(swipeTime<maxSwipeTime))
					{
						float swipeDistance=(touch.position.y-startPos.y);
						float swipeDistanceX=Mathf.Abs(touch.position.x-startPos.x);
						// A swipe is more than 4 pixels upward with under 100 pixels of sideways
						// drift, ending within maxSwipeTime.
						if(swipeDistance>4.0f&&swipeDistanceX<100.0f)
						{
							if(Time.time>timeClick)
							{
							// Jumps are at least 1.9 seconds apart.
							timeClick=Time.time+1.9f;
								checkNhay=true;
								GameObject.Instantiate(demo,new Vector3(0,0,0),Quaternion.identity);
							}
						}
					}
					break;
				}
			}
		}
		if(checkNhay)
		{
		
			// Each frame it rises by speed_nhay, which drops 0.04 per second; the jump ends once
			// it is under 0.
			speed_nhay=speed_nhay-0.04f*Time.deltaTime;
		transform.position=new Vector3(transform.position.x,transform.position.y+speed_nhay,0);
		if(speed_nhay<0f)
			{
		nhayMax=false;
		checkNhay=false;
		speed_nhay=speed_nhay_dau;
			}
		}
	}
}
