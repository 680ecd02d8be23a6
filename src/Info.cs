using System.Collections.Generic;
using CALMENO;

public class Info
{
	public const float BASIC_DIST = 100.0f;

	public static SaveData save = new SaveData();

	// The pet's power at the player's level of it; level 0 where the save has none.
	public static int GetPetPower(short sID)
	{
		PetData data = BData.GetPet(sID);
		PlayerPetData player;
		int nLevel = save.dictPet.TryGetValue(sID, out player) ? player.nLevel : 0;
		return data.nPower + data.nGrow * nLevel;
	}
}

public class SaveData
{
	// 0 Kor, 1 Eng, 2 Jpn
	public short sLang = 0;
	public Dictionary<short, PlayerPetData> dictPet = new Dictionary<short, PlayerPetData>();
}
