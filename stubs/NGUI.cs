// Stand-in for NGUI: the two widget members that GazHiz sets.
using UnityEngine;

public class UISprite : MonoBehaviour { public string spriteName; }

public class UIButton : MonoBehaviour { public string normalSprite; }
