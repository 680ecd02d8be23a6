using UnityEngine;

// A song asset; BData keys the songs by the asset's name.
public class SongData : ScriptableObject
{
}
