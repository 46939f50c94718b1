// Stand-ins for two of the engine's standard assets that Optical uses, not on any registry:
// MouseLook, whose sensitivities the sight sets, and Fisheye, an image effect of the renderer,
// here only switched by enabled.
using UnityEngine;

public class MouseLook : MonoBehaviour
{
	public float sensitivityX, sensitivityY;
}

public class Fisheye : MonoBehaviour { }
