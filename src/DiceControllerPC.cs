/*
 * Pushes the attached rigidbody every frame from the Horizontal and Vertical input axes, plus a
 * steady downward part set by gravity, all scaled by speed and frame time.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class DiceControllerPC : MonoBehaviour
{
	public float speed;

	public float gravity;

	public float gravityAnt;

	private Ray ray;

	private RaycastHit hit;

	private Vector3 movement0;

	public DiceControllerPC()
	{
		movement0 = new Vector3((float)0, (float)0, (float)0);
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		float horizontal = Input.GetAxis("Horizontal");
		float vertical = Input.GetAxis("Vertical");
		// The axes map to x and z, and gravity is negated so a positive value pushes down.
		Vector3 direction = new Vector3(horizontal, -gravity, vertical);
		base.rigidbody.AddForce(direction * speed * Time.deltaTime);
	}

	public virtual void Main()
	{
	}
}
