/*
 * Each frame, turns this object toward lookAt (by default the MainCamera-tagged object), using its
 * own height so it rotates only around the vertical axis.
 */
using UnityEngine;
public class LookAtTap : MonoBehaviour {
	public Transform lookAt;
	private void Start()
	{	
		if (lookAt == null)
		{
			lookAt = GameObject.FindWithTag("MainCamera").transform;
		}
	}
	private void Update()
	{

		transform.LookAt(new Vector3(lookAt.position.x,transform.position.y, lookAt.position.z));
		
	}

}
