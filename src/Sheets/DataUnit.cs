/*
 * DataSheet rows of units: text and sprite, Price and Cash, Upg with UpgGrow, Grade, Batk, GrowHP
 * and MaxHP, the floats Sp1, Sp2 and Turn each with its own growth column, and a LockType string
 * with Lock1 and Lock2.
 */
using System;

public class DataUnit : DataSheet<DataUnit.Param>
{
	[Serializable]
	public class Param
	{
		public int Index;
		public string Name;
		public string Desc;
		public string Sprite;
		public int Price;
		public int Cash;
		public int Upg;
		public int UpgGrow;
		public int Grade;
		public int Batk;
		public int GrowHP;
		public int MaxHP;
		public float Sp1;
		public float Sp1Grow;
		public float Sp2;
		public float Sp2Grow;
		public float Turn;
		public float TurnGrow;
		public string LockType;
		public int Lock1;
		public int Lock2;
	}
}
