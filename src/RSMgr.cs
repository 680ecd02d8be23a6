using UnityEngine;

public class RSMgr : MonoBehaviour
{
	// The sprite of that name under Resources; null for an unknown name.
	public static Sprite GetSprite(string strName)
	{
		return Resources.Load<Sprite>(strName);
	}
}
