/*
 * A hero's display data: its list of ring sprites, kept in HeroElements.
 */
using System.Collections.Generic;
using UnityEngine;

public class Hero : MonoBehaviour
{
	public HeroElements mHeroElements;
}

[System.Serializable]
public class HeroElements
{
	public List<Sprite> ringImageList;
}
