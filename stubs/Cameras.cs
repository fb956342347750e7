// Small replacements for the camera scripts that CamManager drives (SmoothFollow, MouseOrbit).
using UnityEngine;

/// <summary>Places the camera distance behind its target and height above it.</summary>
public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance = 10;
	public float height = 5;

	void LateUpdate()
	{
		if (target)
			transform.position = target.position - target.forward * distance + Vector3.up * height;
	}
}

/// <summary>Keeps the camera distance from its target along the way it looks.</summary>
public class MouseOrbit : MonoBehaviour
{
	public Transform target;
	public float distance = 10;

	void LateUpdate()
	{
		if (target)
			transform.position = target.position - transform.forward * distance;
	}
}
