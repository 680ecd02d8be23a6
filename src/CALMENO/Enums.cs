/*
 * Enumerations that typed game data and battle code switch on; of the pet skills,
 * PageBattle.OnPetSkill acts only on the coin, score and shield ones.
 */
namespace CALMENO
{
	public enum PatternType
	{
		eNormal, eCombo
	}

	public enum LineObj
	{
		eMonster, eItem
	}

	public enum Equip
	{
		eWeapon, eArmor
	}

	public enum Lock
	{
		eNone, eLevel
	}

	public enum Quest
	{
		eKill, eCombo
	}

	public enum PetSkill
	{
		eNone, eCoinToScore, eScoreToCoin, eWaterShield, eMustCri, eCriCombo, eComboCri, eGoldNote, eFireBall, eAttack
	}

	public enum Daily
	{
		ePlay
	}

	public enum Trait
	{
		eNone, eAtkUp, eHPUp
	}

	public enum Stat
	{
		eNone, eAtk, eHP
	}
}
