/*
 * DataSheet rows of a monster's sprite, float HP, power, gold and four skill index columns.
 */
using System;

public class DataMonster : DataSheet<DataMonster.Param>
{
	[Serializable]
	public class Param
	{
		public int Index;
		public string Sprite;
		public float HP;
		public int Power;
		public int Gold;
		public int Skill1;
		public int Skill2;
		public int Skill3;
		public int Skill4;
	}
}
