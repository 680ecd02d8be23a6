/*
 * xUnit tests that drive the loader, the battle pet and page, and the BUtil helpers through
 * Program's own builders, NewBData and NewBattle. The tables, Info.save and PageBattle.obj are
 * static and shared by every test, so the assembly attribute keeps tests from running at the same
 * time. Tests that change Info.save set it back soon after.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using System.IO;
using CALMENO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Through the code as the example joins it. The tables are static and load once a process.
public class Tests
{
	static string strPath = Path.Combine(AppContext.BaseDirectory, "Data.json");
	/// <summary>
	/// The static initializer runs before the first test touches the class, so every test sees
	/// loaded tables; later NewBData calls only make copies.
	/// </summary>
	static BData loader = Program.NewBData(strPath);

	[Fact]
	public void LoadFillsEveryTable()
	{
		Assert.True(BData.bLoaded);
		Assert.Equal(new short[] { 2, 2, 1, 2 }, BData.GetMonster(2).sSkill);
		Assert.Equal(120.5f, BData.GetMonster(1).fHP);
		// Skill 1's pattern comes back as an empty array, and skill 2's as three entries.
		Assert.Empty(BData.GetSkill(1).strPattern);
		Assert.Equal(new[] { "L", "R", "L" }, BData.GetSkill(2).strPattern);
		Assert.Equal(PatternType.eCombo, BData.GetSkill(2).eType);
		Assert.Equal(1.5f * Info.BASIC_DIST, BData.listWave[0].fDist);
		// Only the second wave is infinite, and listInfiWave holds that same object.
		Assert.Same(BData.listWave[1], Assert.Single(BData.listInfiWave));
		Assert.Equal(new short[] { 3, 2 }, BData.GetQuestType(Quest.eKill));
		Assert.Equal(new[] { true, true, false, false }, BData.GetStat(Stat.eAtk).bType);
		Assert.Equal("sword_iron", BData.GetEquip(2).strName);
		Assert.Equal(12, BData.GetUnit(1).nBAtk);
		Assert.Equal(12f, BData.GetUnit(1).fAtk);
		Assert.Equal(Lock.eLevel, BData.GetUnit(1).eLock);
		Assert.Equal(5000, BData.GetNPC(1).nScore);
		Assert.Equal(50, BData.GetQuest(2).nNeed);
		Assert.Equal(PetSkill.eWaterShield, BData.GetPet(3).eType);
		Assert.Equal(8, BData.GetStage(1).nNoteMax);
		Assert.Equal(Daily.ePlay, BData.GetDaily(1).eType);
		Assert.Equal(Trait.eAtkUp, BData.GetTrait(Trait.eHPUp).ePre);
		Assert.Same(BData.GetTrait(Trait.eAtkUp), BData.GetTrait(1));
		Assert.True(BData.CheckSong("song_cave"));
		Assert.False(BData.CheckSong("song_sea"));
		Assert.Equal("song_cave", BData.GetSong("song_cave").name);
	}

	[Fact]
	public void CopyDestroysItselfAndTheLoaderStays()
	{
		BData copy = Program.NewBData(strPath);
		// The copy's GameObject tests false through Object's bool conversion, while the loader
		// stays alive and stays the single.
		Assert.False(copy.gameObject);
		Assert.True(loader.gameObject);
		Assert.Same(loader, BData.single);
		Assert.Equal(2, BData.dictMonster.Count);
	}

	[Fact]
	public void GetStringGivesTheSavedLanguage()
	{
		List<string> texts = new List<string>();
		for(short s = 0; s < 3; ++s)
		{
			Info.save.sLang = s;
			texts.Add(BData.GetString("pet_coin"));
		}
		// This is checked while sLang is still 2 from the loop; resetting it to 0 afterwards lets
		// later tests read Korean.
		Assert.Equal("スタート", BData.GetString("start"));
		Info.save.sLang = 0;
		Assert.Equal(new[] { "동전 요정", "Coin Fairy", "コインの妖精" }, texts);
		// An unknown ID comes back as itself.
		Assert.Equal("no_such_id", BData.GetString("no_such_id"));
	}

	[Fact]
	public void EquipDropsAtRandomWithinItsTypeAndRange()
	{
		Assert.Equal(1, BData.GetEquip(Equip.eWeapon, 4));
		Assert.Equal(2, BData.GetEquip(Equip.eWeapon, 5));
		Assert.Equal(3, BData.GetEquip(Equip.eArmor, 5));
		Assert.Throws<ArgumentOutOfRangeException>(() => BData.GetEquip(Equip.eWeapon, 10));
		HashSet<short> picks = new HashSet<short>();
		for(int i = 0; i < 100; ++i)
			picks.Add(BData.GetEquip(Equip.eArmor, 1));
		Assert.Equal(new HashSet<short> { 3, 4 }, picks);
	}

	/// <summary>
	/// Checks that Ready turns true exactly at nMaxTurn. It overwrites nTurn, so any nTurn a test
	/// needs must be read before calling it.
	/// </summary>
	static void AssertCharge(BattlePet pet, int nMaxTurn)
	{
		pet.nTurn = nMaxTurn - 1;
		Assert.False(pet.Ready());
		pet.nTurn = nMaxTurn;
		Assert.True(pet.Ready());
	}

	[Fact]
	public void SetPetShowsItAndSetsPowerAndCharge()
	{
		BattlePet pet = Program.NewBattle().pet;
		// Pet 1 at level 3 gets 10 + 2 * 3 = 16 power from GetPetPower; the save is cleared right
		// after SetPet so other tests see an empty one.
		Info.save.dictPet[1] = new PlayerPetData { nLevel = 3 };
		pet.SetPet(1);
		Info.save.dictPet.Clear();
		Assert.Equal("pet_coin", pet.imgPet.sprite.name);
		Assert.Equal(10 + 2 * 3, pet.nPower);
		AssertCharge(pet, 5);
		pet.SetPet(3);
		Assert.Equal(25, pet.nTurn);
		AssertCharge(pet, 30);
		pet.SetPet(4);
		AssertCharge(pet, 8);
		Assert.True(pet.imgPet.enabled);
		pet.SetPet(0);
		Assert.False(pet.imgPet.enabled);
		pet.SetPet(1);
		Assert.True(pet.imgPet.enabled);
	}

	[Fact]
	public void PetSkillFiresOnlyWhenThePageTakesIt()
	{
		PageBattle page = Program.NewBattle();
		BattlePet pet = page.pet;
		pet.SetPet(1);
		pet.NextTurn(5);
		Assert.Equal(5, pet.nTurn);
		page.nGold = 3;
		// A full charge fires eCoinToScore: Exchange moves min(3 gold, power 10) = 3 to score, and
		// the charge drops to 0.
		pet.NextTurn();
		Assert.Equal(0, pet.nTurn);
		Assert.Equal(3, page.nScore);
		Assert.Equal(0, page.nGold);
		pet.SetPet(2);
		pet.NextTurn(5);
		Assert.Equal(0, page.nScore);
		Assert.Equal(3, page.nGold);
		pet.SetPet(3);
		pet.NextTurn(5);
		Assert.True(page.bShield);
		// The shield is already up, so OnPetSkill returns false and the pet keeps its 30 turns to
		// try again.
		pet.NextTurn(30);
		Assert.Equal(30, pet.nTurn);
		pet.SetPet(4);
		// With no page registered, nTurn is still expected to hold the 20 it was given.
		PageBattle.obj = null;
		pet.NextTurn(20);
		Assert.Equal(20, pet.nTurn);
	}

	[Fact]
	public void PetBobsMovesAndPulsesOverFrames()
	{
		BattlePet pet = Program.NewBattle().pet;
		// NewBattle starts a ping-pong bob on rtPoser: after 2 s it sits on -30, and half a second
		// more leaves it between the ends again.
		LeanTween.update(1);
		Assert.InRange(pet.rtPoser.anchoredPosition.y, -29f, -1f);
		LeanTween.update(1);
		Assert.Equal(-30f, pet.rtPoser.anchoredPosition.y);
		LeanTween.update(0.5f);
		Assert.InRange(pet.rtPoser.anchoredPosition.y, -29f, -1f);

		// The second frame finishes the move, and a finished tween applies 1, so x lands on
		// exactly -150.
		pet.Move(true);
		LeanTween.update(0.1f);
		Assert.InRange(pet.rt.anchoredPosition.x, -149f, -1f);
		LeanTween.update(0.1f);
		Assert.Equal(-150f, pet.rt.anchoredPosition.x);
		// Cooldown sets the scale to 1.2 at once; two 0.125 s frames bring it back to exactly one.
		pet.Cooldown();
		Assert.Equal(1.2f, pet.rt.localScale.x);
		LeanTween.update(0.125f);
		LeanTween.update(0.125f);
		Assert.Equal(Vector3.one, pet.rt.localScale);
	}

	[Fact]
	public void SetParentResetsTheLocalTransform()
	{
		RectTransform parent = new GameObject("parent").AddComponent<RectTransform>();
		RectTransform child = new GameObject("child").AddComponent<RectTransform>();
		child.localPosition = new Vector3(1, 2, 3);
		child.anchoredPosition = new Vector2(4, 5);
		child.localRotation = new Quaternion { x = 1 };
		child.localScale = Vector3.zero;
		// The child comes back so that calls can chain, as NewBattle does.
		Assert.Same(child, BUtil.SetParent(child, parent));
		Assert.Same(parent, child.parent);
		Assert.Equal(Vector3.zero, child.localPosition);
		Assert.Equal(Vector2.zero, child.anchoredPosition);
		Assert.Equal(Quaternion.identity, child.localRotation);
		Assert.Equal(Vector3.one, child.localScale);
	}

	[Fact]
	public void WorldToCanvasLandsOnThePlaneOfTheRect()
	{
		Camera cam = new GameObject("camera").AddComponent<Camera>();
		cam.transform.localPosition = new Vector3(2, 1, -10);
		RectTransform canvas = new GameObject("canvas").AddComponent<RectTransform>();
		canvas.localPosition = new Vector3(0, 0, 5);
		RectTransform rt = BUtil.SetParent(new GameObject("rt").AddComponent<RectTransform>(), canvas);
		rt.localPosition = new Vector3(7, 7, 1);
		// Camera at (2, 1, -10): x and y come back unchanged, and z is the rect's plane, 5 from
		// the canvas plus 1 from rt, which gives 6.
		Vector3 pos = BUtil.WorldToCanvas(cam, rt, new Vector3(3, -4, 0));
		Assert.Equal(3, pos.x, 3);
		Assert.Equal(-4, pos.y, 3);
		Assert.Equal(6, pos.z, 3);
	}

	[Fact]
	public void AlphaSetsTheGraphicsAlpha()
	{
		Image img = new GameObject("image").AddComponent<Image>();
		// Alpha with no value gives 0, and it both sets img.color and returns it.
		Assert.Equal(new Color(1, 1, 1, 0), BUtil.Alpha(img));
		Assert.Equal(new Color(1, 1, 1, 0), img.color);
		Assert.Equal(0.5f, BUtil.Alpha(img, 0.5f).a);
	}
}
