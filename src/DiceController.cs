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
		Vector3 vector = Vector3.zero;
		vector.z = Input.acceleration.y;
		vector.x = Input.acceleration.x;
		// A tilt longer than one unit is cut to length one, so force never exceeds speed per
		// second; smaller tilts keep their size.
		if (!(vector.sqrMagnitude <= 1))
		{
			vector.Normalize();
		}
		vector *= Time.deltaTime;
		base.rigidbody.AddForce(vector * speed);
	}

	public virtual void Main()
	{
	}
}
