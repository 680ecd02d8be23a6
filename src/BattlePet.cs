/*
 * Shows the equipped pet on the battle screen and counts turns toward its skill. SetPet loads the
 * pet's data and turn limit, NextTurn advances the counter and asks PageBattle.obj to fire the
 * skill once the limit is reached, and Cooldown resets the counter.
 */
using UnityEngine;
using UnityEngine.UI;
using CALMENO;

public class BattlePet : MonoBehaviour
{
	public Image imgPet;
	public RectTransform rt;
	public RectTransform rtPoser;

	[HideInInspector]
	public int nPower = 0;
	[HideInInspector]
	public int nTurn = 0;
	[HideInInspector]
	public short sID = 0;
	[HideInInspector]
	public PetSkill skill = PetSkill.eNone;
	int nMaxTurn = 0;

	void Awake()
	{
		LeanTween.moveY(rtPoser, -30.0f, 2.0f).setEase(LeanTweenType.easeInOutQuad).setLoopPingPong();
	}

	public void SetPet(short _sID)
	{
		sID = _sID;

		// An ID of zero or less means no pet: the image hides and NextTurn later does nothing.
		if(sID <= 0)
		{
			imgPet.enabled = false;
			return;
		}

		imgPet.enabled = true;
		PetData data = BData.GetPet(sID);
		skill = data.eType;
		imgPet.sprite = RSMgr.GetSprite( data.strSprite );
		nPower = Info.GetPetPower(sID);
		nTurn = 0;
		switch(data.eType)
		{
			case PetSkill.eCoinToScore:
			case PetSkill.eScoreToCoin:
				nMaxTurn = 5;
				break;
			case PetSkill.eWaterShield:
				// Starts at 25 of 30, so the first shield comes after five turns.
				nTurn = 25;
				nMaxTurn = 30;
				break;
			default:
				// Other skills wait as many turns as the pet's power.
				nMaxTurn = nPower;
				break;
		}
	}

	public void NextTurn(int nCount = 1)
	{
		if(sID <= 0)
			return;
		
		PetData pet = BData.GetPet(sID);
		nTurn += nCount;
		switch(pet.eType)
		{
			case PetSkill.eMustCri:
			case PetSkill.eCriCombo:
			case PetSkill.eComboCri:
			case PetSkill.eGoldNote:
			case PetSkill.eFireBall:
			case PetSkill.eAttack:
				// These skills never fire from the turn count here.
				break;
			default:
				if(Ready())
				{
					bool bSkill = PageBattle.obj.OnPetSkill( BData.GetPet(sID).eType );
					// Only a true result resets the counter; otherwise it stays ready and is
					// retried on the next turn.
					if(bSkill)
						Cooldown();
				}
				break;
		}
	}

	public bool Ready()
	{
		return (nTurn >= nMaxTurn);
	}

	public void Cooldown()
	{
		nTurn = 0;
		rt.localScale = Vector3.one * 1.2f;
		LeanTween.scale(gameObject, Vector3.one, 0.25f).setEase(LeanTweenType.easeInBack);
	}

	public void Move(bool bLeft)
	{
		LeanTween.moveX(rt, bLeft ? -150 : 150, 0.2f).setEase(LeanTweenType.easeInOutCirc);
	}
}
