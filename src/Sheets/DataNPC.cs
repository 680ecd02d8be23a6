using System;

/// <summary>
/// DataSheet rows naming an NPC, with its CharID, Score and Reward.
/// </summary>
public class DataNPC : DataSheet<DataNPC.Param>
{
	[Serializable]
	public class Param
	{
		public int Index;
		public string Name;
		public int CharID;
		public int Score;
		public int Reward;
	}
}
