/*
 * Zooms while the right mouse button is held: the field of view narrows from 60 to 25, look
 * sensitivity drops on this object and its parent, and Fisheye is switched on. Releasing the
 * button restores all of these.
 */
using UnityEngine;

public class Optical : MonoBehaviour {
	
	Camera _camera;
	MouseLook _mouselook;
	MouseLook _playermouselook;
	Fisheye _fisheye;
	
	// Use this for initialization
	void Start () {
		_camera=this.gameObject.GetComponent<Camera>();
		_mouselook=this.gameObject.GetComponent<MouseLook>();
		// Requires a parent holding the MouseLook for horizontal turning.
		_playermouselook=this.gameObject.transform.parent.transform.GetComponent<MouseLook>();
		_fisheye=this.gameObject.GetComponent<Fisheye>();
	}
	
	// Update is called once per frame
	void Update () {
	
	
	if (Input.GetMouseButtonDown(1))
	{
		_camera.fov=25;
		_playermouselook.sensitivityX=5;
		_mouselook.sensitivityY=5;
		_fisheye.enabled=true;
		
	}
		
	if (Input.GetMouseButtonUp(1))
	{
		_camera.fov=60;
		_playermouselook.sensitivityX=15;
		_mouselook.sensitivityY=10;
		_fisheye.enabled=false;
	}	
	}
}
