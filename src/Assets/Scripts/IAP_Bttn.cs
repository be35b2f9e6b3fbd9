/*
 * A store button whose label shows the localized text for textKey.
 */
using TMPro;
using UnityEngine;

public class IAP_Bttn : MonoBehaviour
{
	public TextMeshProUGUI label;
	public string textKey;

	public void setText()
	{
		label.SetText (LocalizationManager.Ins.GetLocalizedValue (textKey));
	}
}
