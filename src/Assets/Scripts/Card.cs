/*
 * Holds a card's two sprites and whether it faces up; flipCard only toggles that flag.
 */
using UnityEngine;

public class Card : MonoBehaviour
{
	public SpriteRenderer cardImg;
	public SpriteRenderer spellImg;
	public bool faceUp;

	public void flipCard()
	{
		faceUp = !faceUp;
	}
}
