using System;

/// <summary>
/// DataSheet rows of skills: a Type string, a Cooldown and a Pattern string.
/// </summary>
public class DataSkill : DataSheet<DataSkill.Param>
{
	[Serializable]
	public class Param
	{
		public int Index;
		public string Type;
		public int Cooldown;
		public string Pattern;
	}
}
