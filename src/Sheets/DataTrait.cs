using System;

/// <summary>
/// DataSheet rows of traits: Type, preLearn, Name and Desc, Cost, a float Grow, Max, Level and a
/// StatType string.
/// </summary>
public class DataTrait : DataSheet<DataTrait.Param>
{
	[Serializable]
	public class Param
	{
		public string Type;
		public string preLearn;
		public string Name;
		public string Desc;
		public int Cost;
		public float Grow;
		public int Max;
		public int Level;
		public string StatType;
	}
}
