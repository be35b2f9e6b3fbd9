/*
 * Holds the promo menu object, reached through Ins set in Awake.
 */
using UnityEngine;

public class PromoPopup : MonoBehaviour
{
	public static PromoPopup Ins;

	public GameObject promoMenu;

	void Awake()
	{
		Ins = this;
	}
}
