// Replacement for the LeanTween library, which NuGet does not serve: timed tweens of a
// RectTransform's anchoredPosition and a GameObject's scale, moved on by LeanTween.update each frame.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType
{
	linear, easeInOutQuad, easeInBack, easeInOutCirc
}

public class LTDescr
{
	public float fTime;
	public float fElapsed = 0;
	public LeanTweenType eEase = LeanTweenType.linear;
	public bool bPingPong = false;
	public Action<float> apply;

	public LTDescr setEase(LeanTweenType eType)
	{
		eEase = eType;
		return this;
	}

	public LTDescr setLoopPingPong()
	{
		bPingPong = true;
		return this;
	}
}

public class LeanTween
{
	static List<LTDescr> listTween = new List<LTDescr>();

	public static LTDescr moveX(RectTransform rt, float to, float time)
	{
		float from = rt.anchoredPosition.x;
		return Add(time, f => rt.anchoredPosition = new Vector2(from * (1 - f) + to * f, rt.anchoredPosition.y));
	}

	public static LTDescr moveY(RectTransform rt, float to, float time)
	{
		float from = rt.anchoredPosition.y;
		return Add(time, f => rt.anchoredPosition = new Vector2(rt.anchoredPosition.x, from * (1 - f) + to * f));
	}

	public static LTDescr scale(GameObject obj, Vector3 to, float time)
	{
		Vector3 from = obj.transform.localScale;
		return Add(time, f => obj.transform.localScale = from * (1 - f) + to * f);
	}

	static LTDescr Add(float fTime, Action<float> apply)
	{
		LTDescr d = new LTDescr { fTime = fTime, apply = apply };
		listTween.Add(d);
		return d;
	}

	// One frame of Unity's loop: each tween moves on by fDelta seconds. One that reaches its time
	// lands on its target and ends; a ping-pong one turns back and goes on.
	public static void update(float fDelta)
	{
		foreach(LTDescr d in listTween.ToArray())
		{
			d.fElapsed += fDelta;
			float t = d.fElapsed / d.fTime;
			if(d.bPingPong)
			{
				int n = (int)t;
				t = n % 2 == 0 ? t - n : 1 - (t - n);
			}
			else if(t >= 1)
			{
				d.apply(1);
				listTween.Remove(d);
				continue;
			}
			d.apply(Ease(d.eEase, t));
		}
	}

	static float Ease(LeanTweenType eType, float t)
	{
		switch(eType)
		{
			case LeanTweenType.easeInOutQuad:
				return t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t);
			case LeanTweenType.easeInBack:
				return t * t * (2.70158f * t - 1.70158f);
			case LeanTweenType.easeInOutCirc:
				return t < 0.5f ? (1 - MathF.Sqrt(1 - 4 * t * t)) / 2 : (1 + MathF.Sqrt(1 - 4 * (1 - t) * (1 - t))) / 2;
		}
		return t;
	}
}
