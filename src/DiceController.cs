/*
 * Pushes the attached rigidbody sideways every frame by device tilt, scaled by speed and frame
 * time.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class DiceController : MonoBehaviour
{
	public float speed;

	public DiceController()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Vector3 tilt = Vector3.zero;
		tilt.z = Input.acceleration.y;
		tilt.x = Input.acceleration.x;
		// Caps tilt length at one so a strong tilt pushes no harder.
		if (tilt.sqrMagnitude > 1)
		{
			tilt.Normalize();
		}
		tilt *= Time.deltaTime;
		base.rigidbody.AddForce(tilt * speed);
	}

	public virtual void Main()
	{
	}
}
