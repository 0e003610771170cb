// Stands in for NGUI (the UI widget library): the widgets and helpers the game calls, as plain state holders.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = new Color(1f, 1f, 1f, 1f);
}

public class UILabel : UIWidget
{
	public string text;
}

public class UISprite : UIWidget
{
	public string spriteName;
}

public class UITexture : UIWidget
{
	public Texture mainTexture;
}

public class UIImageButton : MonoBehaviour
{
	public string normalSprite, hoverSprite, pressedSprite, disabledSprite;
}

public class UIButton : MonoBehaviour
{
	public Color defaultColor = new Color(1f, 1f, 1f, 1f), disabledColor = new Color(0.5f, 0.5f, 0.5f, 1f);
	// The colour state the last UpdateColor call set.
	public bool colorEnabled = true;

	/// <summary>
	/// The immediate flag is ignored here and the colour is set at once, where NGUI's UIButton
	/// fades to it unless immediate is true.
	/// </summary>
	public void UpdateColor(bool shouldBeEnabled, bool immediate)
	{
		colorEnabled = shouldBeEnabled;
		UIWidget w = GetComponent<UIWidget>();
		if (w != null) w.color = shouldBeEnabled ? defaultColor : disabledColor;
	}
}

public class UIGrid : MonoBehaviour
{
	public float cellWidth = 200f, cellHeight = 200f;
}

public class EventDelegate
{
	public delegate void Callback();
	Callback callback;

	public static EventDelegate Add(List<EventDelegate> list, Callback callback)
	{
		foreach (EventDelegate d in list) if (d.callback == callback) return d;
		EventDelegate ed = new EventDelegate { callback = callback };
		list.Add(ed);
		return ed;
	}

	internal static void Execute(List<EventDelegate> list)
	{
		foreach (EventDelegate d in list.ToArray()) d.callback();
	}
}

public class UIPopupList : MonoBehaviour
{
	public static UIPopupList current;
	public List<string> items = new List<string>();
	public List<EventDelegate> onChange = new List<EventDelegate>();
	string selected;

	public string value
	{
		get { return selected; }
		set
		{
			if (selected == value) return;
			selected = value;
			UIPopupList previous = current;
			current = this;
			EventDelegate.Execute(onChange);
			current = previous;
		}
	}
}

public class Localization : MonoBehaviour
{
	public TextAsset[] languages;
	string language;

	public static Localization instance { get { return Object.FindObjectOfType(typeof(Localization)) as Localization; } }

	// The chosen language is kept under the PlayerPrefs key "Language"; the first loaded language otherwise.
	public string currentLanguage
	{
		get
		{
			if (language == null) language = PlayerPrefs.HasKey("Language") ? PlayerPrefs.GetString("Language") : (languages != null && languages.Length > 0 && languages[0] != null ? languages[0].name : null);
			return language;
		}
		set { language = value; PlayerPrefs.SetString("Language", value); }
	}
}

public static class NGUITools
{
	/// <summary>
	/// Unlike NGUI's AddChild, the copy keeps the prefab's layer and local rotation here, where
	/// NGUI gives it the parent's layer and an identity rotation.
	/// </summary>
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate(prefab) as GameObject;
		if (go != null && parent != null)
		{
			go.transform.parent = parent.transform;
			go.transform.localPosition = Vector3.zero;
			go.transform.localScale = new Vector3(1f, 1f, 1f);
		}
		return go;
	}
}
