/*
 * Static UI helpers: reparenting a RectTransform with its local transform reset, mapping a world
 * point onto a canvas rectangle, and setting a graphic's alpha.
 */
using UnityEngine;
using UnityEngine.UI;

public class BUtil : MonoBehaviour
{
	public static RectTransform SetParent(RectTransform rtChild, Transform trParent)
	{
		rtChild.SetParent(trParent);
		rtChild.localPosition = Vector3.zero;
		rtChild.anchoredPosition = Vector2.zero;
		rtChild.localRotation = Quaternion.identity;
		rtChild.localScale = Vector3.one;

		return rtChild;
	}
	
	public static Vector3 WorldToCanvas(Camera camera, RectTransform rt, Vector3 pos)
	{
		Vector2 sp = RectTransformUtility.WorldToScreenPoint(camera, pos);
		Vector3 sv;
		RectTransformUtility.ScreenPointToWorldPointInRectangle(rt, sp, camera, out sv);

		return sv;
	}
	
	public static Color Alpha(MaskableGraphic text, float fAlpha = 0)
	{
		// Color is a struct, so it is changed on a copy and written back.
		Color c = text.color;
		c.a = fAlpha;
		text.color = c;

		return c;
	}
}
