// Stand-in for the Control Freak touch controller (TouchController, TouchStick, TouchZone, CFInput):
// a small working replacement written from its callers in src/. Sticks and zones hold the state that the
// touch screen (the example) sets by pressing, releasing and moving them; every answer is computed from it.
using System;
using UnityEngine;

public enum TouchCoordSys { PIXEL }

public class TouchController : MonoBehaviour
{
	public TouchStick[] sticks;
	public TouchZone[] zones;

	public TouchStick GetStick(int i) { return sticks[i]; }
	public TouchZone GetZone(int i) { return zones[i]; }

	void Awake() { CFInput.ctrl = this; }
}

public class TouchStick
{
	public enum StickDir { NEUTRAL, U, UR, R, DR, D, DL, L, UL }

	/// <summary>The CFInput axes this stick drives, or null.</summary>
	public string axisX, axisY;
	Vector2 vec;

	/// <summary>Moves the stick; its vector is kept within the unit circle, (0, 0) lets it go.</summary>
	public void Move(Vector2 v) { vec = v.magnitude > 1 ? v / v.magnitude : v; }

	public bool Pressed() { return vec.x != 0 || vec.y != 0; }
	public Vector2 GetVec() { return vec; }
	public float GetTilt() { return vec.magnitude; }
	/// <summary>Degrees from the Y axis, clockwise.</summary>
	public float GetAngle() { return (float)(Math.Atan2(vec.x, vec.y) / Mathf.Deg2Rad); }

	/// <summary>The nearest of eight (or four) directions, NEUTRAL below half tilt.</summary>
	public StickDir GetDigitalDir(bool eightWay)
	{
		if (GetTilt() < 0.5f) return StickDir.NEUTRAL;
		int step = eightWay ? 45 : 90;
		int i = (int)Math.Round(GetAngle() / step) * step / 45;
		return (StickDir)((i + 8) % 8 + 1);
	}

	/// <summary>x and y from the stick; z is the tilt, or the given value.</summary>
	public Vector3 GetVec3d(bool zIsTilt, float z) { return new Vector3(vec.x, vec.y, zIsTilt ? GetTilt() : z); }
}

public class TouchZone
{
	const float TapTime = 0.3f, DoubleTapGap = 0.5f;

	/// <summary>The CFInput button this zone drives, or null.</summary>
	public string button;
	public Texture2D pressedImg, releasedImg;

	bool pressed, doubleTap;
	int pressFrame = -2, tapFrame = -2;
	float pressTime, lastTap = float.MinValue;
	Vector2 startPos, pos, tapPos;

	/// <summary>A touch at a screen point: starts a touch, or drags the one already there.</summary>
	public void Press(Vector2 at)
	{
		pos = at;
		if (pressed) return;
		pressed = true;
		startPos = at;
		pressFrame = Time.frameCount;
		pressTime = Time.time;
	}

	/// <summary>Lifts the touch; a short one that did not drag is a tap, a second tap soon after a double tap.</summary>
	public void Release()
	{
		if (!pressed) return;
		pressed = false;
		if (Time.time - pressTime > TapTime || GetMultiDragDelta(true).magnitude > 0) return;
		doubleTap = Time.time - lastTap <= DoubleTapGap;
		lastTap = Time.time;
		tapFrame = Time.frameCount;
		tapPos = pos;
	}

	public bool UniPressed() { return pressed; }
	/// <summary>True in the frame after the press.</summary>
	public bool JustUniPressed() { return pressed && Time.frameCount == pressFrame + 1; }
	public bool JustTapped() { return Time.frameCount == tapFrame + 1; }
	public bool JustDoubleTapped() { return JustTapped() && doubleTap; }
	public float GetMultiTouchDuration() { return pressed ? Time.time - pressTime : 0; }
	public Vector2 GetMultiPos() { return pos; }
	/// <summary>The drag since the touch started, in pixels or as a fraction of the screen.</summary>
	public Vector2 GetMultiDragDelta(bool pixels = false)
	{
		Vector2 d = pos - startPos;
		return pixels ? d : new Vector2(d.x / Screen.width, d.y / Screen.height);
	}
	public Vector2 GetUniStartPos(TouchCoordSys coords) { return startPos; }
	public Vector2 GetTapPos() { return tapPos; }
}

/// <summary>Buttons and axes read from the zones and sticks of the controller; nothing while it is inactive or gone.</summary>
public static class CFInput
{
	internal static TouchController ctrl;

	static bool On() { return ctrl != null && ctrl.gameObject.activeSelf && ctrl.enabled; }

	static TouchZone Zone(string name)
	{
		return On() ? Array.Find(ctrl.zones, z => z.button == name) : null;
	}

	public static bool GetButton(string name) { TouchZone z = Zone(name); return z != null && z.UniPressed(); }
	public static bool GetButtonDown(string name) { TouchZone z = Zone(name); return z != null && z.JustUniPressed(); }

	public static float GetAxis(string name)
	{
		if (!On()) return 0;
		foreach (TouchStick s in ctrl.sticks)
		{
			if (s.axisX == name) return s.GetVec().x;
			if (s.axisY == name) return s.GetVec().y;
		}
		return 0;
	}
}
