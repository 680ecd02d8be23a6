using System;

/// <summary>
/// DataSheet rows of quests by Type and Step, with a target Num and gold and cash rewards.
/// </summary>
public class DataQuest : DataSheet<DataQuest.Param>
{
	[Serializable]
	public class Param
	{
		public int Index;
		public string Type;
		public int Step;
		public string Name;
		public string Desc;
		public int Num;
		public int Gold;
		public int Cash;
	}
}
