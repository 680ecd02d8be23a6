using UnityEngine;
using UnityEngine.UI;
using System;
using System.IO;
using System.Reflection;
using System.Text.Json;

// The start: does Unity's part. It creates the GameObjects, fills their serialized fields, calls
// Awake and Start, and steps frames.
public class Program
{
	static JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

	// A GameObject with BData, its serialized fields filled from the data file, then Awake and Start.
	public static BData NewBData(string strPath)
	{
		GameObject go = new GameObject("BData");
		BData data = go.AddComponent<BData>();
		foreach(JsonProperty p in JsonDocument.Parse(File.ReadAllText(strPath)).RootElement.EnumerateObject())
		{
			FieldInfo field = typeof(BData).GetField(p.Name);
			field.SetValue(data, p.Value.Deserialize(field.FieldType, options));
		}
		go.SendMessage("Awake");
		go.SendMessage("Start");
		return data;
	}

	// A battle page and its pet, wired as the inspector would: the pet's image bobs on a child.
	public static PageBattle NewBattle()
	{
		GameObject goPet = new GameObject("BattlePet");
		BattlePet pet = goPet.AddComponent<BattlePet>();
		pet.rt = goPet.AddComponent<RectTransform>();
		GameObject goPoser = new GameObject("Poser");
		pet.rtPoser = BUtil.SetParent(goPoser.AddComponent<RectTransform>(), pet.rt);
		pet.imgPet = goPoser.AddComponent<Image>();
		GameObject goPage = new GameObject("PageBattle");
		PageBattle page = goPage.AddComponent<PageBattle>();
		page.pet = pet;
		goPet.SendMessage("Awake");
		goPage.SendMessage("Awake");
		return page;
	}

	public static void Main(string[] args)
	{
		string strPath = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "Data.json");
		BData loader = NewBData(strPath);
		Console.WriteLine($"loaded {BData.bLoaded}: {BData.dictMonster.Count} monsters, {BData.dictSkill.Count} skills, {BData.listWave.Count} waves ({BData.listInfiWave.Count} infinite), {BData.dictEquip.Count} equips, {BData.dictPet.Count} pets, {BData.dictSong.Count} songs");
		BData copy = NewBData(strPath);
		Console.WriteLine($"loader alive {(bool)loader}, single is loader {BData.single == loader}, copy alive {(bool)copy}");

		PageBattle page = NewBattle();
		BattlePet pet = page.pet;
		pet.SetPet(1);
		page.nGold = 15;
		Console.WriteLine($"pet {BData.GetString(BData.GetPet(1).strName)}: sprite {pet.imgPet.sprite.name}, power {pet.nPower}, gold {page.nGold}");
		for(int nTurn = 1; nTurn <= 12; ++nTurn)
		{
			pet.NextTurn();
			if(nTurn == 3)
				pet.Move(true);
			Console.WriteLine($"turn {nTurn}: pet turns {pet.nTurn}, score {page.nScore}, gold {page.nGold}, shield {page.bShield}");
			for(int i = 0; i < 2; ++i)
			{
				LeanTween.update(0.1f);
				Console.WriteLine($"  frame: x {pet.rt.anchoredPosition.x}, scale {pet.rt.localScale.x}, bob {pet.rtPoser.anchoredPosition.y}");
			}
		}
	}
}
