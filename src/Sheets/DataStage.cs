using System;

/// <summary>
/// DataSheet rows of stages: TopBG and Floor art, Music index and Pitch, a drop range, NoteSpd and
/// NoteDist, Retain and Projectile.
/// </summary>
public class DataStage : DataSheet<DataStage.Param>
{
	[Serializable]
	public class Param
	{
		public int Index;
		public string Name;
		public string TopBG;
		public string Floor;
		public int Music;
		public float Pitch;
		public int DropMin;
		public int DropMax;
		public int NoteSpd;
		public int NoteDist;
		public float Retain;
		public int Projectile;
	}
}
