using UnityEngine;
using System;
using CALMENO;

public class PageBattle : MonoBehaviour
{
	public static PageBattle obj;

	public BattlePet pet;

	[HideInInspector]
	public int nScore = 0;
	[HideInInspector]
	public int nGold = 0;
	[HideInInspector]
	public bool bShield = false;

	void Awake()
	{
		obj = this;
	}

	// Applies the pet's skill; false when it can't take now, so the pet asks again next turn.
	public bool OnPetSkill(PetSkill eSkill)
	{
		switch(eSkill)
		{
			case PetSkill.eCoinToScore:
				return Exchange(ref nGold, ref nScore);
			case PetSkill.eScoreToCoin:
				return Exchange(ref nScore, ref nGold);
			case PetSkill.eWaterShield:
				if(bShield)
					return false;
				bShield = true;
				return true;
		}
		return false;
	}

	// Moves up to the pet's power from one to the other; false when there is nothing to move.
	bool Exchange(ref int nFrom, ref int nTo)
	{
		int n = Math.Min(nFrom, pet.nPower);
		nFrom -= n;
		nTo += n;
		return n > 0;
	}
}
