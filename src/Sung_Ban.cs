/*
 * Drives this object in one of three modes chosen by loai. Mode 0 rotates it from the direction to
 * the latest tap, touch or click above danhGioi. Mode 1 fires: it spawns a marker at the input
 * point and a Dan object, at most once per timeDoiban seconds. Mode 2 turns it toward a click,
 * then returns it to vtMat once timeDoiban seconds pass without another click.
 */
using UnityEngine;

public class Sung_Ban : MonoBehaviour {
	public GameObject thuClick;
	public GameObject Dan;
	public Transform vtMat;
	public Transform vtTay;
	/// <summary>
	/// Modes 0 and 1 ignore input points at or below this world y; mode 2 does not check it.
	/// </summary>
	public float danhGioi=-3.45f;
	public float timeDoiban=0.9f;
	private float timeBan;
	private float timeMat;
	public int loai;
	private Animator animator;
	public Vector3 vtClickBan;
	// Use this for initialization
	void Start () {
		animator = GetComponent<Animator>();
	}
	

	// Update is called once per frame
	void Update () {
		if(loai==0)
		{
			if(Input.touchCount>0)
			{
				Touch touch=Input.GetTouch(0);
				Vector3 vt=Camera.main.ScreenToWorldPoint(touch.position);
				if(vt.y>danhGioi)
				{
					// For example, a point straight to the right gives Atan2 0, so goc is 90 and
					// the z rotation is 140 degrees.
					float goc=Mathf.Atan2(vt.y-transform.position.y,vt.x-transform.position.x)*Mathf.Rad2Deg+90;
					transform.eulerAngles=new Vector3(0,0,goc+50);
				}
			}
			// The second touch is applied after the first, and a click in the same frame is
			// applied last, so the last one checked sets the rotation.
			if(Input.touchCount>1)
			{
			Touch touch1=Input.GetTouch(1);
			Vector3 vt1=Camera.main.ScreenToWorldPoint(touch1.position);
			if(vt1.y>danhGioi)
			{
				float goc=Mathf.Atan2(vt1.y-transform.position.y,vt1.x-transform.position.x)*Mathf.Rad2Deg+90;
				transform.eulerAngles=new Vector3(0,0,goc+50);
			}
			}
				if(Input.GetMouseButtonDown(0))
				{
				Vector3 vt2=Camera.main.ScreenToWorldPoint(Input.mousePosition);
					if(vt2.y>danhGioi)
					{
						float goc=Mathf.Atan2(vt2.y-transform.position.y,vt2.x-transform.position.x)*Mathf.Rad2Deg+90;
						transform.eulerAngles=new Vector3(0,0,goc+50);
					}
			}
		}
		else
		if(loai==1)
		{
			if(Input.GetMouseButtonDown(0))
			{
				// timeBan starts at 0, so the first shot fires at once. Each shot pushes it ahead:
				// a shot at 2.0 s with timeDoiban 0.9 blocks further shots until after 2.9 s.
				if(Time.time>timeBan)
				{
					 vtClickBan=Camera.main.ScreenToWorldPoint(Input.mousePosition);
					if(vtClickBan.y>danhGioi)
					{
					timeBan=Time.time+timeDoiban;
					animator.SetTrigger("sungban");
					GameObject.Instantiate(thuClick,new Vector3(vtClickBan.x,vtClickBan.y,0),Quaternion.identity);
						// The Dan object spawns 0.3 units above this object, while the marker goes
						// at the input point with z 0.
						GameObject.Instantiate(Dan,new Vector3(transform.position.x,transform.position.y+0.3f,0),Quaternion.identity);
					}
				}
			}
			// Touches are checked on every frame a finger is down, not only when it begins, so a
			// held touch above danhGioi fires again each time the cooldown expires.
			if(Input.touchCount>0)
			{
			Touch touch=Input.GetTouch(0);
			vtClickBan=Camera.main.ScreenToWorldPoint(touch.position);
			if(vtClickBan.y>danhGioi)
			{
				if(Time.time>timeBan)
				{
					timeBan=Time.time+timeDoiban;
					animator.SetTrigger("sungban");
					GameObject.Instantiate(thuClick,new Vector3(vtClickBan.x,vtClickBan.y,0),Quaternion.identity);
					GameObject.Instantiate(Dan,new Vector3(transform.position.x,transform.position.y+0.3f,0),Quaternion.identity);
				}
			}
			}
			if(Input.touchCount>1)
			{
			Touch touch1=Input.GetTouch(1);
			vtClickBan=Camera.main.ScreenToWorldPoint(touch1.position);
			if(vtClickBan.y>danhGioi)
			{
				if(Time.time>timeBan)
				{
					timeBan=Time.time+timeDoiban;
					animator.SetTrigger("sungban");
					GameObject.Instantiate(thuClick,new Vector3(vtClickBan.x,vtClickBan.y,0),Quaternion.identity);
					GameObject.Instantiate(Dan,new Vector3(transform.position.x,transform.position.y+0.3f,0),Quaternion.identity);
				}
			}
			}
		}
		else
		if(loai==2)
		{
			if(Input.GetMouseButtonDown(0))
			{

				Vector3 vt=Camera.main.ScreenToWorldPoint(Input.mousePosition);
					float goc=Mathf.Atan2(vt.y-transform.position.y,vt.x-transform.position.x)*Mathf.Rad2Deg+90;
					transform.eulerAngles=new Vector3(0,0,goc+180);
					// Each click pushes timeMat forward, so the turned pose lasts until timeDoiban
					// seconds pass with no new click.
					timeMat=Time.time+timeDoiban;
			}
			// After timeMat, the rotation and position are forced back every frame. Because
			// timeMat starts at 0, this also happens from the first frame.
			if(Time.time>timeMat)
			{
				transform.eulerAngles=new Vector3(0,0,0);
				transform.position=vtMat.position;
			}
		}
	}
		}
