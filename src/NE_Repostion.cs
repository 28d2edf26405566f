/*
 * Once the first frame ends, moves this object to the camera's top-right viewport corner and then
 * shifts it along world z by zPos.
 */
using UnityEngine;
using System.Collections;

public class NE_Repostion : MonoBehaviour
{
	public Camera cam;
	public float zPos;

	IEnumerator Start()
	{
		yield return new WaitForEndOfFrame();
		transform.position = cam.ViewportToWorldPoint(new Vector3(1,1,0));
		transform.position += new Vector3(0f, 0f, zPos);

	}
}
