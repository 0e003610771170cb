using UnityEngine;

/// <summary>
/// Simple script that allows the user to select a language. This script is meant to be used with a UIPopupList.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Language Selection")]
[RequireComponent(typeof(UIPopupList))]
public class LanguageSelection : MonoBehaviour
{
	UIPopupList mList;

	/// <summary>
	/// Fills the popup from the loaded languages and selects the current one; with none loaded, the
	/// popup items are left as they are.
	/// </summary>
	void Start ()
	{
		mList = GetComponent<UIPopupList>();

		if (Localization.instance != null && Localization.instance.languages != null && Localization.instance.languages.Length > 0)
		{
			mList.items.Clear();
			
			for (int i = 0, imax = Localization.instance.languages.Length; i < imax; ++i)
			{
				TextAsset asset = Localization.instance.languages[i];
				// Null assets are skipped, so list indices may differ from the languages array.
				if (asset != null) mList.items.Add(asset.name);
			}

			mList.value = Localization.instance.currentLanguage;
		}

		// Registered after the value is set, so the startup selection does not trigger OnChange.
		EventDelegate.Add(mList.onChange, OnChange);
	}

	void OnChange () { if (Localization.instance != null) Localization.instance.currentLanguage = UIPopupList.current.value; }
}
