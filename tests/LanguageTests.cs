/*
 * Tests localization. Each language file must fill every label, the stored language index picks
 * the fonts and materials, and a key missing from a file gives the not-found text. Load saves the
 * index, loads the file and runs one frame before the labels are checked.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LanguageTests : SceneTest
{
	LocalizationLabels labels => LocalizationLabels.Ins;

	static void Load(string file, int langIter)
	{
		DataManager.Ins.saveIntValue(DataManager.KEY_LANG_ITER, langIter);
		LocalizationManager.Ins.LoadLocalizedText(file);
		Engine.Frame();
	}

	[Fact]
	public void EachLanguageSetsEveryLabelInThePixelFonts()
	{
		string[] files = { LocKeys.SC_LOC_EN, LocKeys.SC_LOC_ES, LocKeys.SC_LOC_PO, LocKeys.SC_LOC_FR, LocKeys.SC_LOC_DE, LocKeys.SC_LOC_CS, LocKeys.SC_LOC_CT };
		for (int i = 0; i < files.Length; i++) {
			Load(files[i], 0);
			Assert.True(LocalizationManager.Ins.GetIsReady());
			Assert.DoesNotContain(labels.labelListA.Concat(labels.labelListB).Append(labels.diffLabel), l => l.text == "" || l.text == "Localized text not found");
		}
		// With index 3 and the French file, the text is French and the two lists take the pixel
		// font and the half-bold material, while the difficulty label takes the outlined half-bold
		// font.
		Load(LocKeys.SC_LOC_FR, 3);
		Assert.Equal("Chargement...", labels.loading.text);
		Assert.Equal("Facile", labels.diffLabel.text);
		Assert.All(labels.labelListA, l => Assert.Same(labels.PixelAzureFont, l.font));
		Assert.All(labels.labelListB, l => Assert.Same(labels.halfBoldPixelMat, l.fontSharedMaterial));
		Assert.Same(labels.halfBoldPixelFontOutline, labels.diffLabel.font);
	}

	[Fact]
	public void ChineseLabelsTakeTheChineseFont()
	{
		// With index 6 and the Chinese file, every label takes the Chinese font, the difficulty
		// label included, and the difficulty label takes the Chinese material.
		Load(LocKeys.SC_LOC_CT, 6);
		Assert.Equal("載入中...", labels.loading.text);
		Assert.All(labels.labelListA.Concat(labels.labelListB).Append(labels.diffLabel), l => Assert.Same(labels.chineseFont, l.font));
		Assert.Same(labels.chineseMat, labels.diffLabel.fontSharedMaterial);
	}

	[Fact]
	public void AKeyTheFileLacksIsNotFound()
	{
		Load(LocKeys.SC_LOC_EN, 0);
		Assert.Equal("Easy", LocalizationManager.Ins.GetLocalizedValue(LocKeys.DIFFICULTY_EASY_WORD));
		// SKIP is a key the English file lacks, so its lookup returns the not-found text while a
		// key that is present returns its value.
		Assert.Equal("Localized text not found", LocalizationManager.Ins.GetLocalizedValue(LocKeys.SKIP));
	}
}
