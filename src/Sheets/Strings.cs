using System;

/// <summary>
/// Rows of localized text: one ID with its Korean, English and Japanese forms.
/// </summary>
public class Strings : DataSheet<Strings.Param>
{
	[Serializable]
	public class Param
	{
		public string ID;
		public string Kor;
		public string Eng;
		public string Jpn;
	}
}
