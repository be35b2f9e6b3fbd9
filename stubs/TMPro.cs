// Stand-in for TextMesh Pro (TMPro): a label's text, font and material; nothing is drawn.
using UnityEngine;

namespace TMPro
{
	public class TMP_FontAsset : Object { }

	public class TextMeshProUGUI : MonoBehaviour
	{
		public string text = "";
		public TMP_FontAsset font;
		public Material fontSharedMaterial;

		public void SetText(string sourceText) { text = sourceText; }
	}
}
