// Stand-in for Lean Localization: the current language and each phrase's translations, filled by
// the scene as Unity's inspector does, written to the Text beside each LeanLocalizedText.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Lean
{
	[Serializable]
	public class LeanTranslation
	{
		public string Language;
		public string Text;
	}

	[Serializable]
	public class LeanPhrase
	{
		public string Name;
		public List<LeanTranslation> Translations = new List<LeanTranslation>();
	}

	public class LeanLocalization : MonoBehaviour
	{
		public static LeanLocalization Instance;
		public string CurrentLanguage;
		public List<LeanPhrase> Phrases = new List<LeanPhrase>();

		void Awake() { Instance = this; }

		public void SetLanguage(string newLanguage)
		{
			Instance = this;
			CurrentLanguage = newLanguage;
			foreach (LeanLocalizedText text in LeanLocalizedText.all.ToArray())
				if (text != null) text.UpdateLocalization();
		}

		public string GetTranslation(string phraseName)
		{
			LeanPhrase phrase = Phrases.Find(p => p.Name == phraseName);
			LeanTranslation translation = phrase == null ? null : phrase.Translations.Find(t => t.Language == CurrentLanguage);
			return translation == null ? null : translation.Text;
		}
	}

	public class LeanLocalizedText : MonoBehaviour
	{
		internal static readonly List<LeanLocalizedText> all = new List<LeanLocalizedText>();
		public string PhraseName;

		void Awake() { all.RemoveAll(t => t == null); all.Add(this); }

		public void SetPhraseName(string newPhraseName)
		{
			PhraseName = newPhraseName;
			UpdateLocalization();
		}

		/// <summary>Writes the phrase in the current language to the Text; leaves it when there is none.</summary>
		public void UpdateLocalization()
		{
			string translation = LeanLocalization.Instance != null ? LeanLocalization.Instance.GetTranslation(PhraseName) : null;
			if (translation != null) GetComponent<Text>().text = translation;
		}
	}
}
