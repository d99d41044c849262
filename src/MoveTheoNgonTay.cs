/*
 * Drags its object sideways with the pointer, but only while the pointer is below world y -3.45.
 * Each held frame moves the object by the pointer's x change since lastMouseX and then records the
 * new x. Beyond ±3.75, only moves back toward the middle are applied, so one frame's delta can
 * overshoot the edge but further outward drags are ignored.
 */
using UnityEngine;

public class MoveTheoNgonTay : MonoBehaviour {
	float lastMouseX; 
	float deltaX;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		if (transform.position.x > -3.75f && transform.position.x < 3.75f) {
			Vector3 mousePos =Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// Setting the reference x on press makes the first held frame move by zero instead of
			// jumping to the pointer.
			if(Input.GetMouseButtonDown(0) && mousePos.y<-3.45f){
				
				lastMouseX=mousePos.x;
				
			}
			
			if(Input.GetMouseButton(0)){
				deltaX=mousePos.x-lastMouseX;
				if(deltaX!=0 && mousePos.y<-3.45f){
					lastMouseX=mousePos.x;
					transform.position=new Vector3(transform.position.x+deltaX,transform.position.y,0); 
				}
			}
						
		} 
		else if (transform.position.x <= -3.75f) {
			Vector3 mousePos =Camera.main.ScreenToWorldPoint(Input.mousePosition);
			if(Input.GetMouseButtonDown(0) && mousePos.y<-3.45f){
				
				lastMouseX=mousePos.x;
				
			}
			
			if(Input.GetMouseButton(0)){
				deltaX=mousePos.x-lastMouseX;
				if(deltaX>0 && mousePos.y<-3.45f){
					lastMouseX=mousePos.x;
					transform.position=new Vector3(transform.position.x+deltaX,transform.position.y,0); 
				}
			}
			
		} 

		else if (transform.position.x >= 3.75f) {
			Vector3 mousePos =Camera.main.ScreenToWorldPoint(Input.mousePosition);
			if(Input.GetMouseButtonDown(0) && mousePos.y<-3.45f){
				
				lastMouseX=mousePos.x;
				
			}
			
			if(Input.GetMouseButton(0)){
				deltaX=mousePos.x-lastMouseX;
				if(deltaX<0 && mousePos.y<-3.45f){
					lastMouseX=mousePos.x;
					transform.position=new Vector3(transform.position.x+deltaX,transform.position.y,0); 
				}
			}
			
		} 
	}
}
