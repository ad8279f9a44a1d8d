/*
 * Declares a ray and a raycast hit field; its lifecycle methods have empty bodies.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class DragAndDrop : MonoBehaviour
{
	private Ray ray;

	private RaycastHit hit;

	public DragAndDrop()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
