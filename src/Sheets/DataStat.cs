using System;

/// <summary>
/// DataSheet rows keyed by a Type string, with the flags W, A, R, T and Round and two min and two
/// max factors.
/// </summary>
public class DataStat : DataSheet<DataStat.Param>
{
	[Serializable]
	public class Param
	{
		public string Type;
		public bool W;
		public bool A;
		public bool R;
		public bool T;
		public bool Round;
		public int MinFactor1;
		public int MinFactor2;
		public int MaxFactor1;
		public int MaxFactor2;
	}
}
