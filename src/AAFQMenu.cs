/*
 * A component that carries only a static debugRaycast flag, false at start.
 */
using UnityEngine;

public class AAFQMenu : MonoBehaviour
{
	public static bool debugRaycast = false;
}
