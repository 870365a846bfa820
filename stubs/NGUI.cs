// Stand-in for NGUI's UISprite: a behaviour whose enabled flag the level select switches; nothing is drawn.
using UnityEngine;

public class UISprite : MonoBehaviour { }
