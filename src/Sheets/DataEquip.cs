/*
 * DataSheet rows naming an item's Type, Name and Sprite, with a DropMin to DropMax range.
 */
using System;

public class DataEquip : DataSheet<DataEquip.Param>
{
	[Serializable]
	public class Param
	{
		public int Index;
		public string Type;
		public string Name;
		public string Sprite;
		public int DropMin;
		public int DropMax;
	}
}
