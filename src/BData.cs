/*
 * Builds static lookup tables from imported spreadsheet assets once per run and serves them
 * through static getters. Awake on the first instance calls LoadData, which walks each sheet in
 * turn, turns every row into a CALMENO data object and adds it to a static dictionary or list
 * keyed by its ID or enum. bLoaded then marks the tables as filled. Because the tables are static,
 * later instances in reloaded scenes find bLoaded set and destroy themselves. Getters must be
 * called only after loading, and they index the tables directly.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using CALMENO;

public class BData : MonoBehaviour
{
	/// <summary>
	/// Set to the instance that did the load; copies never overwrite it because they return before
	/// the assignment in Awake.
	/// </summary>
	public static BData single;

	public DataMonster _monster;
	public DataSkill _skill;
	public DataWave _wave;
	public DataEquip _equip;
	public DataUnit _unit;
	public DataNPC _npc;
	public DataQuest _quest;
	public DataPet _pet;
	public DataStage _stage;
	public DataDaily _daily;
	public DataTrait _trait;
	public DataStat _stat;
	public List<SongData> _song;
	public Strings _string;

	/// <summary>
	/// Static, so the tables outlive the BData object and scene changes; LoadData adds every entry
	/// once and nothing here removes them.
	/// </summary>
	public static Dictionary<short, MonsterData> dictMonster = new Dictionary<short, MonsterData>();
	public static Dictionary<short, SkillData> dictSkill = new Dictionary<short, SkillData>();
	public static List<WaveData> listWave = new List<WaveData>();
	public static Dictionary<short, EquipData> dictEquip = new Dictionary<short, EquipData>();
	public static Dictionary<short, UnitData> dictUnit = new Dictionary<short, UnitData>();
	public static Dictionary<short, NPCData> dictNPC = new Dictionary<short, NPCData>();
	public static Dictionary<string, List<string>> dictString = new Dictionary<string, List<string>>();
	public static Dictionary<Quest, List<short>> dictQuestType = new Dictionary<Quest, List<short>>();
	public static Dictionary<short, PetData> dictPet = new Dictionary<short, PetData>();
	public static Dictionary<short, QuestData> dictQuest = new Dictionary<short, QuestData>();
	public static Dictionary<short, StageData> dictStage = new Dictionary<short, StageData>();
	public static Dictionary<short, DailyData> dictDaily = new Dictionary<short, DailyData>();
	public static Dictionary<Trait, TraitData> dictTrait = new Dictionary<Trait, TraitData>();
	public static Dictionary<Stat, StatData> dictStat = new Dictionary<Stat, StatData>();
	public static Dictionary<string, SongData> dictSong = new Dictionary<string, SongData>();
	public static List<WaveData> listInfiWave = new List<WaveData>();

	/// <summary>
	/// Set only at the end of LoadData, so an exception in any sheet, such as a duplicate key or an
	/// unknown enum name, leaves it false with the tables partly filled.
	/// </summary>
	public static bool bLoaded = false;

	public void Awake()
	{
		// A BData created after the tables are loaded destroys its own GameObject and skips
		// loading; only the first one becomes single and loads.
		if(bLoaded)
		{
			Destroy(gameObject);
			return;
		}

		single = this;

		LoadData();
	}

	void Start()
	{
		// Start runs after every Awake, so bLoaded is set for the loader too: only a copy is
		// destroyed here, and single stays the loader.
		AAFQMenu.debugRaycast = true;
		if(bLoaded && single != this)
			Destroy(gameObject);
	}

	void LoadData()
	{
		// Guards against filling the tables twice, where Dictionary.Add would throw on the first
		// repeated key.
		if(bLoaded)
			return;

		// 문자열
		for(int i = 0; i < _string.sheets.Count; ++i)
		{
			for(int j = 0; j < _string.sheets[i].list.Count; ++j)
			{
				Strings.Param p = _string.sheets[i].list[j];
				// Languages are stored in the fixed order Korean, English, Japanese; GetString
				// picks one by Info.save.sLang, so the values 0, 1 and 2 must follow that order.
				List<string> strs = new List<string>();
				strs.Add(p.Kor);
				strs.Add(p.Eng);
				strs.Add(p.Jpn);
				// Unlike the other tables, strings come from every sheet, so IDs must be unique
				// across all sheets and not just within one.
				dictString.Add(p.ID, strs);
			}
		}



		// 몬스터
		for(int i = 0; i < _monster.sheets[0].list.Count; ++i)
		{
			DataMonster.Param p = _monster.sheets[0].list[i];

			MonsterData monster = new MonsterData();
			// Index is narrowed to short without a check; a value such as 40000 wraps to -25536
			// and is stored under that key.
			monster.sID = (short)p.Index;
			monster.strSprite = p.Sprite;
			monster.fHP = p.HP;
			monster.nPower = p.Power;
			monster.nGold = p.Gold;
			// Always four slots, one per Skill column, so callers can index 0 to 3 on every
			// monster.
			monster.sSkill = new short[4];
			monster.sSkill[0] = (short)p.Skill1;
			monster.sSkill[1] = (short)p.Skill2;
			monster.sSkill[2] = (short)p.Skill3;
			monster.sSkill[3] = (short)p.Skill4;
			
			dictMonster.Add(monster.sID, monster);
		}
		
		// 스킬
		for(int i = 0; i < _skill.sheets[0].list.Count; ++i)
		{
			DataSkill.Param p = _skill.sheets[0].list[i];
			
			SkillData skill = new SkillData();
			// Enum.Parse matches the sheet text to a PatternType member name and throws on text
			// that names none; the same holds for every parsed enum below.
			skill.eType = (PatternType)Enum.Parse(typeof(PatternType), p.Type);
			skill.sID = (short)p.Index;
			skill.nCool = p.Cooldown;

			// The literal None yields an empty array; any other text is split at commas with no
			// trimming, so "A,B" gives two entries and "A, B" keeps the leading space on the
			// second.
			if(p.Pattern == "None")
				skill.strPattern = new string[0];
			else
				skill.strPattern = p.Pattern.Split(',');
			
			dictSkill.Add(skill.sID, skill);
		}

		// 웨이브
		for(int i = 0; i < _wave.sheets[0].list.Count; ++i)
		{
			DataWave.Param p = _wave.sheets[0].list[i];

			WaveData wave = new WaveData();
			// Sheet distances are in units of Info.BASIC_DIST; a Dist of 2 stores twice that
			// constant.
			wave.fDist = p.Dist * Info.BASIC_DIST;
			wave.eObj = (LineObj)Enum.Parse(typeof(LineObj), p.Object);
			wave.bBoss = p.Boss;
			wave.sID = (short)p.ID;
			wave.bRand = p.Random;
			wave.bInfinite = p.Infinite;
			// listWave keeps sheet order and holds every wave; infinite waves are also added to
			// listInfiWave as the same objects, so a change to one shows through both lists.
			listWave.Add(wave);

			if(wave.bInfinite)
				listInfiWave.Add(wave);
		}

		// 장비
		for(int i = 0; i < _equip.sheets[0].list.Count; ++i)
		{
			DataEquip.Param p = _equip.sheets[0].list[i];

			EquipData data = new EquipData();
			data.sID = (short)p.Index;
			data.eType = (Equip)Enum.Parse(typeof(Equip), p.Type);
			data.strName = p.Name;
			data.strSprite = p.Sprite;
			data.nMinLevel = p.DropMin;
			// Drop range read by GetEquip, where the minimum is inclusive and the maximum
			// exclusive.
			data.nMaxLevel = p.DropMax;
			dictEquip.Add(data.sID, data);
		}

		// 유닛
		for(int i = 0; i < _unit.sheets[0].list.Count; ++i)
		{
			DataUnit.Param p = _unit.sheets[0].list[i];

			UnitData data = new UnitData();
			data.sID = (short)p.Index;
			data.strName = p.Name;
			data.strDesc = p.Desc;
			data.strSprite = p.Sprite;
			data.nPrice = p.Price;
			data.nCash = p.Cash;
			data.nUpgCost = p.Upg;
			data.nUpgGrow = p.UpgGrow;
			data.byGrade = (byte)p.Grade;

			data.fAtk = p.Batk;
			data.nGrowHP = p.GrowHP;
			data.nMaxHP = p.MaxHP;
			data.nBAtk = p.Batk;
			data.fSp1 = p.Sp1;
			data.fSp1Grow = p.Sp1Grow;
			data.fSp2 = p.Sp2;
			data.fSp2Grow = p.Sp2Grow;
			data.fTurn = p.Turn;
			data.fTurnGrow = p.TurnGrow;
			
			data.eLock = (Lock)Enum.Parse(typeof(Lock), p.LockType);
			data.nLock1 = p.Lock1;
			data.nLock2 = p.Lock2;

			dictUnit.Add(data.sID, data);
		}

		// NPC
		for(int i = 0; i < _npc.sheets[0].list.Count; ++i)
		{
			DataNPC.Param p = _npc.sheets[0].list[i];

			NPCData data = new NPCData();
			data.sID = (short)p.Index;
			data.strName = p.Name;
			data.sCharID = (short)p.CharID;
			data.nScore = p.Score;
			data.nReward = p.Reward;
			
			dictNPC.Add(data.sID, data);
		}

		// 퀘스트
		for(int i = 0; i < _quest.sheets[0].list.Count; ++i)
		{
			DataQuest.Param p = _quest.sheets[0].list[i];

			QuestData data = new QuestData();
			data.sID = (short)p.Index;
			data.eType = (Quest)Enum.Parse(typeof(Quest), p.Type);
			data.byStep = (byte)p.Step;
			data.strName = p.Name;
			data.strDesc = p.Desc;
			data.nNeed = p.Num;
			data.nGold = p.Gold;
			data.nCash = p.Cash;

			// Groups quest IDs by type in sheet order, creating each type's list when its first
			// quest appears.
			if(!dictQuestType.ContainsKey(data.eType))
				dictQuestType.Add(data.eType, new List<short>());
			dictQuestType[data.eType].Add(data.sID);
			dictQuest.Add(data.sID, data);
		}

		// 펫
		for(int i = 0; i < _pet.sheets[0].list.Count; ++i)
		{
			DataPet.Param p = _pet.sheets[0].list[i];
			
			PetData data = new PetData();
			data.sID = (short)p.Index;
			data.eType = (PetSkill)Enum.Parse(typeof(PetSkill), p.Special);
			data.byGrade = (byte)p.Grade;
			data.strName = p.Name;
			data.strDesc = p.Desc;
			data.strSprite = p.Sprite;
			data.nPower = p.Power1;
			data.nGrow = p.Grow1;
			data.nCash = p.Cash;
			
			dictPet.Add(data.sID, data);
		}

		// 스테이지
		for(int i = 0; i < _stage.sheets[0].list.Count; ++i)
		{
			DataStage.Param p = _stage.sheets[0].list[i];
			
			StageData data = new StageData();
			data.sID = (short)p.Index;
			data.strName = p.Name;
			data.strTopBG = p.TopBG;
			data.strFloor = p.Floor;
			data.nMusic = p.Music;
			data.fPitch = p.Pitch;
			data.nDropMin = p.DropMin;
			data.nDropMax = p.DropMax;
			data.nNoteSpd = p.NoteSpd;
			data.nNoteMax = p.NoteDist;
			data.fRetain = p.Retain;
			data.nProjectile = p.Projectile;

			dictStage.Add(data.sID, data);
		}

		// 일일과제
		for(int i = 0; i < _daily.sheets[0].list.Count; ++i)
		{
			DataDaily.Param p = _daily.sheets[0].list[i];
			
			DailyData data = new DailyData();
			data.sID = (short)p.Index;
			data.strDesc = p.Desc;
			data.eType = (Daily)Enum.Parse(typeof(Daily), p.Type);
			data.nNumMin = p.NumMin;
			data.nNumMax = p.NumMax;
			data.nRewardMin = p.RewardMin;
			data.nRewardMax = p.RewardMax;
			
			dictDaily.Add(data.sID, data);
		}

		// 특성
		for(int i = 0; i < _trait.sheets[0].list.Count; ++i)
		{
			DataTrait.Param p = _trait.sheets[0].list[i];
			
			TraitData data = new TraitData();
			data.eID = (Trait)Enum.Parse(typeof(Trait), p.Type);
			// The prerequisite column must also hold a Trait member name, since it is parsed the
			// same way as the ID.
			data.ePre = (Trait)Enum.Parse(typeof(Trait), p.preLearn);
			
			data.strName = p.Name;
			data.strDesc = p.Desc;
			data.nCost = p.Cost;
			data.fGrow = p.Grow;
			data.nMax = p.Max;
			data.nLevel = p.Level;

			data.eStat = (Stat)Enum.Parse(typeof(Stat), p.StatType);
			
			// Keyed by the parsed Trait, so two rows with the same Type throw.
			dictTrait.Add(data.eID, data);
		}
		
		// 스텟
		for(int i = 0; i < _stat.sheets[0].list.Count; ++i)
		{
			DataStat.Param p = _stat.sheets[0].list[i];
			
			StatData data = new StatData();
			data.eType = (Stat)Enum.Parse(typeof(Stat), p.Type);
			// Four flags in the fixed order of the W, A, R and T columns.
			data.bType = new bool[] { p.W, p.A, p.R, p.T };
			data.bRound = p.Round;
			data.nMin1 = p.MinFactor1;
			data.nMin2 = p.MinFactor2;
			data.nMax1 = p.MaxFactor1;
			data.nMax2 = p.MaxFactor2;
			
			dictStat.Add(data.eType, data);
		}
		
		// 사운드
		for(int i = 0; i < _song.Count; ++i)
			dictSong.Add(_song[i].name, _song[i]);
		
		bLoaded = true;
	}

	/// <summary>
	/// Each getter of this form indexes its table directly and throws KeyNotFoundException for a
	/// key that was never loaded.
	/// </summary>
	public static MonsterData GetMonster(short sID)
	{ return dictMonster[sID]; }

	public static SkillData GetSkill(short sID)
	{ return dictSkill[sID]; }

	public static string GetString(string strID)
	{
		// Returns the key itself when no row has that ID, so an untranslated key shows as its raw
		// ID instead of throwing.
		if(!dictString.ContainsKey(strID))
			return strID;
		return dictString[strID][Info.save.sLang];
	}

	public static EquipData GetEquip(short sID)
	{ return dictEquip[sID]; }

	public static short GetEquip(Equip eType, int nLevel)
	{
		// Copies every EquipData, keeps the IDs whose type matches and whose range holds nLevel,
		// and returns one at random; with min 1 and max 10, levels 1 to 9 match and 10 does not.
		// At least one row must match, since an empty list cannot be indexed.
		List<EquipData> temp = new List<EquipData>(dictEquip.Values);
		List<short> sID = new List<short>();
		for(int i = 0; i < temp.Count; ++i)
		{
			if(temp[i].eType == eType && nLevel >= temp[i].nMinLevel && nLevel < temp[i].nMaxLevel)
				sID.Add( temp[i].sID );
		}

		return sID[ UnityEngine.Random.Range( 0, sID.Count ) ];
	}

	public static UnitData GetUnit(short sID)
	{ return dictUnit[sID]; }

	public static NPCData GetNPC(short sID)
	{ return dictNPC[sID]; }

	public static QuestData GetQuest(short sID)
	{ return dictQuest[sID]; }

	/// <summary>
	/// Returns the stored list itself, so adding to it changes the table every caller sees.
	/// </summary>
	public static List<short> GetQuestType(Quest eType)
	{ return dictQuestType[eType]; }

	public static PetData GetPet(short sID)
	{ return dictPet[sID]; }

	public static StageData GetStage(short sID)
	{ return dictStage[sID]; }

	public static DailyData GetDaily(short sID)
	{ return dictDaily[sID]; }

	public static bool CheckSong(string strName)
	{ return dictSong.ContainsKey(strName); }

	public static SongData GetSong(string strName)
	{ return dictSong[strName]; }

	public static TraitData GetTrait(Trait eID)
	{ return dictTrait[eID]; }
	/// <summary>
	/// Casts the number to Trait, so it must be the value of a member that was loaded.
	/// </summary>
	public static TraitData GetTrait(int nID)
	{ return dictTrait[(Trait)nID]; }

	public static StatData GetStat(Stat eType)
	{ return dictStat[eType]; }
}
