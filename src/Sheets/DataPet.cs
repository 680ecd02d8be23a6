using System;

/// <summary>
/// DataSheet rows of pets: a Special type string, grade, name, description, sprite, Power1 with
/// Grow1, and Cash.
/// </summary>
public class DataPet : DataSheet<DataPet.Param>
{
	[Serializable]
	public class Param
	{
		public int Index;
		public string Special;
		public int Grade;
		public string Name;
		public string Desc;
		public string Sprite;
		public int Power1;
		public int Grow1;
		public int Cash;
	}
}
