/*
 * Each late update, fits this camera's viewport to the screen area between two marker transforms,
 * as seen from a source camera.
 */
using UnityEngine;

/// <summary>
/// Viewport camera used to clip out regions of the screen.
/// </summary>

[AddComponentMenu("NGUI/UI/Viewport Camera")]
[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

	Camera mCam;

	void Start ()
	{
		mCam = camera;
		// Falls back to the main camera when no source is set.
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 v0 = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 v1 = sourceCamera.WorldToScreenPoint(bottomRight.position);

			// Screen y grows upward, so bottomRight gives the rect's y. On a 1000x500 screen,
			// topLeft at (100,400) and bottomRight at (300,100) give rect (0.1, 0.2, 0.2, 0.6).
			Rect rect = new Rect( v0.x / Screen.width, v1.y / Screen.height,
				(v1.x - v0.x) / Screen.width, (v0.y - v1.y) / Screen.height);

			// Scales the orthographic size with the visible height fraction: fullSize 1 and height
			// 0.6 give 0.6.
			float size = fullSize * rect.height;

			// Writes only on change, so an unchanged viewport is not reassigned every frame.
			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != size) mCam.orthographicSize = size;
		}
	}
}
