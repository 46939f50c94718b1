/*
 * Paired triggers move the player onto the target.
 */
using UnityEngine;

public class Teleport : MonoBehaviour {
	
	public bool teleported;
	public Teleport target;

	void OnTriggerEnter(Collider other)
	{
		if(other.CompareTag("Player"))
		{
			if(teleported==false)
			{
				// Set before moving, so the target's own trigger won't send the player straight
				// back.
				target.teleported=true;

			other.gameObject.transform.position = target.gameObject.transform.position;
			}
		}
	}
	void OnTriggerExit(Collider other)
	{
		if(other.CompareTag("Player"))
		{
			teleported=false;
		}
	}
}
