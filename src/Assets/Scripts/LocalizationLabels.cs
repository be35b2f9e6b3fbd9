/*
 * Applies the current language to a fixed set of UI labels. setLabelsText first picks fonts from
 * the stored language index: the Chinese font goes on both label lists for indices 5 and 6, and
 * the two pixel fonts are used otherwise. It then fills each serialized label from
 * LocalizationManager and asks CharacterSelection to refresh the difficulty label.
 * LocalizationManager calls it once a table has been parsed, so every lookup sees the loaded text.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class LocalizationLabels : MonoBehaviour {

	public static LocalizationLabels Ins;

	[Header("About")]
	public TextMeshProUGUI howToPlay;
	public TextMeshProUGUI story;
	public TextMeshProUGUI moreGames;
	public TextMeshProUGUI translationsTitle;

	[Header("Result Screen")]
	public TextMeshProUGUI score;
	public TextMeshProUGUI best;
	public TextMeshProUGUI share;

	[Header("Popups")]
	public TextMeshProUGUI continueTitle;
	public TextMeshProUGUI watchAdToCoins;
	public TextMeshProUGUI restoreP;
	public TextMeshProUGUI goldSetNotif;

	[Header("General")]
	public TextMeshProUGUI loading;

	//Fonts and materials
	[Header("Fonts")]
	public TMP_FontAsset halfBoldPixelFont;
	public TMP_FontAsset halfBoldPixelFontOutline;
	public TMP_FontAsset PixelAzureFont;
	public Material halfBoldPixelMat;
	public Material halfBoldPixelMatOutline;
	public Material PixelAzureMat;

	public TMP_FontAsset chineseFont;
	public Material chineseMat;

	public List<TextMeshProUGUI> labelListA; //Use pixel font 150% - Use for story and credits labels
	public List<TextMeshProUGUI> labelListB; //Use Pixel Azure - Use for buttons

	public TextMeshProUGUI diffLabel; //Special label for difficulty.

	void Awake() {
		Ins = this;
	}

	public void setLabelsText() {
		
			int currentLanguage = DataManager.Ins.getIntValue(DataManager.KEY_LANG_ITER);
			// The font swap comes before the text is set, so glyphs are drawn from the chosen font
			// asset.
			if (currentLanguage == 5 || currentLanguage == 6){//Chinese or Taiwanese
				setLabelFontChinese();
			}else{
				setLabelFont();
			}
		
		//About
		howToPlay.SetText(LocalizationManager.Ins.GetLocalizedValue(LocKeys.HOW_TO_PLAY));
		story.SetText(LocalizationManager.Ins.GetLocalizedValue(LocKeys.STORY_TITLE));
		moreGames.SetText(LocalizationManager.Ins.GetLocalizedValue(LocKeys.MORE_GAMES));
		translationsTitle.SetText(LocalizationManager.Ins.GetLocalizedValue(LocKeys.TRANSLATIONS_TITLE));

		//Result Screen
		score.SetText(LocalizationManager.Ins.GetLocalizedValue(LocKeys.SCORE));
		best.SetText(LocalizationManager.Ins.GetLocalizedValue(LocKeys.BEST));
		share.SetText(LocalizationManager.Ins.GetLocalizedValue(LocKeys.SHARE));

		//Popups
		continueTitle.SetText(LocalizationManager.Ins.GetLocalizedValue(LocKeys.CONTINUE));
		watchAdToCoins.SetText(LocalizationManager.Ins.GetLocalizedValue(LocKeys.WATCH_ADD_TO_COINS));
		restoreP.SetText(LocalizationManager.Ins.GetLocalizedValue(LocKeys.RESTORE_PURCHASES));
		goldSetNotif.SetText(LocalizationManager.Ins.GetLocalizedValue(LocKeys.GOLD_SET_NOTIF));
		
		//General 
		loading.SetText(LocalizationManager.Ins.GetLocalizedValue(LocKeys.LOADING));

		// This runs last so that the difficulty text is also read from the newly loaded table.
		CharacterSelection.Ins.setDifficultyLabel();
	}

	public void setLabelFont() {
		// List A receives the Azure font and list B the half-bold pixel font; this is the
		// assignment the code performs.
		for (int i = 0; i < labelListA.Count; i++) {
			// Setting null first means the next assignment always differs from the current font,
			// so it is not skipped as unchanged.
			labelListA[i].font = null;
			labelListA[i].font = PixelAzureFont;
			// The material is set after the font because assigning a font asset switches the label
			// to that font's material; the explicit material then replaces it.
			labelListA[i].fontSharedMaterial = PixelAzureMat;
		}
		for (int i = 0; i < labelListB.Count; i++) {
			labelListB[i].font = null;
			labelListB[i].font = halfBoldPixelFont;
			labelListB[i].fontSharedMaterial = halfBoldPixelMat;
		}
	}

	public void setLabelFontChinese() {
		for (int i = 0; i < labelListA.Count; i++) {
			labelListA[i].font = null;
			labelListA[i].font = chineseFont;
			labelListA[i].fontSharedMaterial = chineseMat;
		}
		for (int i = 0; i < labelListB.Count; i++) {
			labelListB[i].font = null;
			labelListB[i].font = chineseFont;
			labelListB[i].fontSharedMaterial = chineseMat;
		}
	}

	/// <summary>
	/// Gives the separate difficulty label the Chinese font for indices 5 and 6, and the outlined
	/// half-bold font for every other index.
	/// </summary>
	public void checkDiffLabel(){
		int currentLanguage = DataManager.Ins.getIntValue(DataManager.KEY_LANG_ITER);
			if (currentLanguage == 5 || currentLanguage == 6){//Chinese or Taiwanese
				diffLabel.font = chineseFont;
				diffLabel.fontSharedMaterial = chineseMat;
			}else{
				diffLabel.font = halfBoldPixelFontOutline;
				diffLabel.fontSharedMaterial = halfBoldPixelMatOutline;
			}
	}
}
