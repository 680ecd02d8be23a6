using System;

/// <summary>
/// DataSheet rows of waves: an ID, a float Dist, an Object string and the Boss, Random and Infinite
/// flags.
/// </summary>
public class DataWave : DataSheet<DataWave.Param>
{
	[Serializable]
	public class Param
	{
		public int ID;
		public float Dist;
		public string Object;
		public bool Boss;
		public bool Random;
		public bool Infinite;
	}
}
