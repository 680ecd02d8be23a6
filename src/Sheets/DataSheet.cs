using UnityEngine;
using System;
using System.Collections.Generic;

// Base of the sheet assets imported from the spreadsheet: sheets[i].list[j] holds row j of sheet i.
public class DataSheet<T> : ScriptableObject
{
	public List<Sheet> sheets = new List<Sheet>();

	[Serializable]
	public class Sheet
	{
		public string name;
		public List<T> list = new List<T>();
	}
}
