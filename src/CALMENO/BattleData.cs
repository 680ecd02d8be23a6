/*
 * Plain data classes shared by the loader and the game. The Player classes are serializable
 * per-player records; PlayerEquipData holds its values in ObscuredTypes from the CodeStage
 * anti-cheat library, which keep them encoded in memory. The other classes each hold one sheet
 * row, filled field by field in BData.LoadData.
 */
using UnityEngine;
using System;
using CodeStage.AntiCheat.ObscuredTypes;

namespace CALMENO
{
	public class SkillInfo
	{
		public short sID;
		public int nCool = 0;
		public int nDelay = 0;
	}

	[Serializable]
	public class PlayerUnitData
	{
		public bool bOwn = false;
		public int nLevel = 0;
	}
	
	[Serializable]
	public class PlayerItemData
	{
		public bool bOwn = false;
		public int nLevel = 0;
		public int nCount = 0;
	}

	[Serializable]
	public class PlayerEquipData
	{
		public ObscuredLong UID = 0;
		public ObscuredShort sID = 0;
		public ObscuredByte byGrade = 0;
		/// <summary>
		/// Index i of eStat, fFactor and bEnchant describes the same one of four slots; all start
		/// as eNone, 0 and false.
		/// </summary>
		public Stat[] eStat = new Stat[]{ Stat.eNone, Stat.eNone, Stat.eNone, Stat.eNone };
		public ObscuredFloat[] fFactor = new ObscuredFloat[]{ 0, 0, 0, 0 };
		public ObscuredBool[] bEnchant = new ObscuredBool[]{ false, false, false, false };
			
		public ObscuredInt nSpecial = 0;
		
		public ObscuredFloat fSpecial = 0.0f;
		
		public ObscuredInt nItemLevel = 0;
		
		public ObscuredInt nItemEnchant = 0;

		public ObscuredBool bNew = true;
	}

	[Serializable]
	public class PlayerPetData
	{
		public bool bOwn = false;
		public int nLevel = 0;
		public int nCount = 0;
	}

	public class MonsterData
	{
		public short sID;
		public float fHP;
		public string strSprite;
		public int nPower;
		public int nGold;
		public short[] sSkill;
	}

	public class SkillData
	{
		public short sID;
		public PatternType eType;
		public int nCool;
		/// <summary>
		/// Empty when the sheet reads None, otherwise the comma-separated pieces.
		/// </summary>
		public string[] strPattern;
	}

	public class WaveData
	{
		/// <summary>
		/// Already multiplied by Info.BASIC_DIST when loaded.
		/// </summary>
		public float fDist;
		public LineObj eObj;
		public bool bBoss;
		public short sID;
		public bool bRand;
		public bool bInfinite;
	}

	public class EquipData
	{
		public short sID;
		public Equip eType;
		public string strName;
		public string strSprite;
		/// <summary>
		/// Level range for GetEquip: nMinLevel inclusive, nMaxLevel exclusive.
		/// </summary>
		public int nMinLevel;
		public int nMaxLevel;
	}

	public class UnitData
	{
		public short sID;
		public string strName;
		public string strDesc;
		public string strSprite;
		public byte byGrade;
		public int nPrice;
		public int nCash;
		public int nUpgCost;
		public int nUpgGrow;
		
		public float fAtk;
		public int nMaxHP;
		public int nGrowHP;
		public int nBAtk;
		public float fSp1;
		public float fSp1Grow;
		public float fSp2;
		public float fSp2Grow;
		public float fTurn;
		public float fTurnGrow;
		/// <summary>
		/// Parsed from LockType; nLock1 and nLock2 are stored beside it as read from Lock1 and
		/// Lock2.
		/// </summary>
		public Lock eLock;
		public int nLock1, nLock2;
	}

	public class NPCData
	{
		public short sID;
		public string strName;
		public short sCharID;
		public int nScore;
		public int nReward;
		public bool bPlayer;
	}

	public class QuestData
	{
		public short sID;
		/// <summary>
		/// BData also lists every quest ID under this type in dictQuestType.
		/// </summary>
		public Quest eType;
		public byte byStep;
		public string strName;
		public string strDesc;
		public int nNeed;
		public int nGold;
		public int nCash;
	}

	public class PetData
	{
		public short sID;
		public PetSkill eType;
		public byte byGrade;
		public string strName;
		public string strDesc;
		public string strSprite;
		public int nPower;
		public int nGrow;
		public int nCash;
	}

	public class StageData
	{
		public short sID;
		public string strTopBG;
		public string strFloor;
		public string strName;
		public int nMusic;
		public float fPitch;
		public int nDropMin;
		public int nDropMax;
		public int nNoteSpd;
		/// <summary>
		/// Loaded from the NoteDist column.
		/// </summary>
		public int nNoteMax;
		public float fRetain;
		public int nProjectile;
	}

	public class DailyData
	{
		public short sID;
		public Daily eType;
		public string strDesc;
		public int nNumMin;
		public int nNumMax;
		public int nRewardMin;
		public int nRewardMax;
	}

	public class TraitData
	{
		public Trait eID;
		public string strName;
		public string strDesc;
		public int nLevel;
		public int nCost;
		public int nMax;
		public float fGrow;
		/// <summary>
		/// Parsed from the preLearn column as a Trait name.
		/// </summary>
		public Trait ePre;
		public Stat eStat;
	}

	public class StatData
	{
		public Stat eType;
		/// <summary>
		/// Four flags from the W, A, R and T columns, in that order.
		/// </summary>
		public bool[] bType;
		public bool bRound;
		public int nMin1, nMax1;
		public int nMin2, nMax2;
	}
}
