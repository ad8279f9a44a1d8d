using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class PinchZoom : MonoBehaviour
{
	/// <summary>
	/// Time of the last D key press, used to detect a second press within 0.3 seconds.
	/// </summary>
	public float _doubleTapTimeD;

	public float perspectiveZoomSpeed;

	public float orthoZoomSpeed;

	public float deltaMagnitudeDiff;

	public PinchZoom()
	{
		perspectiveZoomSpeed = 0.5f;
		orthoZoomSpeed = 0.5f;
		deltaMagnitudeDiff = 0.5f;
	}

	public virtual void Update()
	{
		bool doubleTap = false;
		if (Input.GetKeyDown(KeyCode.D))
		{
			// A press counts as a double only if it comes less than 0.3 seconds after the previous
			// one; the time is recorded on every press, so a third quick press also counts.
			if (Time.time < _doubleTapTimeD + 0.3f)
			{
				doubleTap = true;
			}
			_doubleTapTimeD = Time.time;
		}
		if (doubleTap)
		{
			Debug.Log("DoubleTapD");
			zoomOut();
		}
	}

	public virtual void zoomOut()
	{
		// Widens the view: orthographic size grows with a floor of 0.1, and
		// field of view grows but stays within 0.1 to 179.9 degrees. Each double press adds 0.25
		// with the default values.
		if (base.camera.isOrthoGraphic)
		{
			base.camera.orthographicSize = base.camera.orthographicSize + deltaMagnitudeDiff * orthoZoomSpeed;
			base.camera.orthographicSize = Mathf.Max(base.camera.orthographicSize, 0.1f);
		}
		else
		{
			base.camera.fieldOfView = base.camera.fieldOfView + deltaMagnitudeDiff * perspectiveZoomSpeed;
			base.camera.fieldOfView = Mathf.Clamp(base.camera.fieldOfView, 0.1f, 179.9f);
		}
	}

	public virtual void Main()
	{
	}
}
