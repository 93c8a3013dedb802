/*
 * Static Localize looks a key up in Data.lang and returns the ru, de or English field according to
 * Settings. A missing key returns the key itself, or empty if returnEmpty is set. Each component
 * treats its Text's starting content as the key and localizes it again whenever the language
 * changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class LocalizedString : MonoBehaviour
{
	private string langID;
	private string key;
	
	void Start ()
	{
		if(gameObject.GetComponent<Text>()==null)
		{
			Debug.Log("LocalizedString no text component for :"+name);
		}
		key=gameObject.GetComponent<Text>().text;
		LocalizeNow();
	}
	
	public void UpdateFromKey(string theKey)
	{
		key=theKey;
		LocalizeNow();
	}
	
	public static string Localize(string key,bool returnEmpty=false)
	{
		if(Data.lang.ContainsKey(key))
		{
			if (Settings.settings!=null && Settings.settings.lang=="ru")
				return Data.lang[key]._value;
			else if (Settings.settings!=null && Settings.settings.lang=="de")
				return Data.lang[key].de;
			else
				return Data.lang[key].en;
		}
		if(returnEmpty)
			return string.Empty;
		return key;
	}

	private void LocalizeNow()
	{
		if(Settings.settings!=null)
		{
			langID=Settings.settings.lang;
		}
		
		string s = Localize(key);
		// An entry whose translation is empty shows the key instead.
		if(s.Length==0)
			s=key;
		gameObject.GetComponent<Text>().text=s;
	}
	
	void Update ()
	{
		if(Settings.settings!=null && Settings.settings.lang!=langID)
		{
			LocalizeNow();
		}
	}
}
