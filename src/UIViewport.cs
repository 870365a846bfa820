using UnityEngine;

/// <summary>
/// Attaching this script to a Camera makes it possible to sync its orthographic size
/// with another object, scaling together with it.
/// </summary>

[AddComponentMenu("NGUI/UI/Viewport Camera")]
[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

	Camera mCam;

	// Use this for initialization
	void Start ()
	{
		mCam = camera;
		
		if (sourceCamera == null)
			sourceCamera = Camera.main;
	}
	
	// Update is called once per frame
	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 topLeft3D = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 bottomRight3D = sourceCamera.WorldToScreenPoint(bottomRight.position);
			
			// Screen y grows upward, so the bottom-right corner gives the rect's y origin.
			// Example: on 1280x800 with corners at (128,600) and (640,200), rect is (0.1, 0.25,
			// 0.4, 0.5).
			Rect rect = new Rect(topLeft3D.x / Screen.width,
			                     bottomRight3D.y / Screen.height,
			                    (bottomRight3D.x - topLeft3D.x) / Screen.width,
			                    (topLeft3D.y - bottomRight3D.y) / Screen.height);
			
			// Orthographic size scales with the rect's height fraction, so half the screen height
			// gives half of fullSize.
			float size = fullSize * rect.height;
			
			// Values are only written when they change, so unchanged frames leave the camera
			// alone.
			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != size) mCam.orthographicSize = size;
		}
	}
}
