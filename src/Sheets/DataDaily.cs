/*
 * DataSheet rows of a Type string with number and reward min-max bounds.
 */
using System;

public class DataDaily : DataSheet<DataDaily.Param>
{
	[Serializable]
	public class Param
	{
		public int Index;
		public string Desc;
		public string Type;
		public int NumMin;
		public int NumMax;
		public int RewardMin;
		public int RewardMax;
	}
}
