/*
 * setCard(b) shows cardImageList[b - 1], so base 1 shows the first sprite. cleanCardSpeel clears
 * the spell sprite.
 */
using System.Collections.Generic;
using UnityEngine;

public class CardsManager : MonoBehaviour
{
	public static CardsManager Ins;

	public Card cCard;
	public List<Sprite> cardImageList;

	void Awake()
	{
		Ins = this;
	}

	public void setCard(int _base)
	{
		cCard.cardImg.sprite = cardImageList [_base - 1];
	}

	public void cleanCardSpeel()
	{
		cCard.spellImg.sprite = null;
	}
}
