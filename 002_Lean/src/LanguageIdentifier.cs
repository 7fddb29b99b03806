/*
 * Sets the localization language to Portuguese when the device's system language is Portuguese,
 * and to English for any other language.
 */
using UnityEngine;
using Lean;

public class LanguageIdentifier : MonoBehaviour {
    public LeanLocalization leanLocalization;

    void Start() {
        string language = Application.systemLanguage.ToString();

        if (language == "Portuguese")
            leanLocalization.SetLanguage (language);
        else 
            leanLocalization.SetLanguage ("English");
    }
}
