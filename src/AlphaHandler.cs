using UnityEngine;
using System.Collections;

/// <summary>
/// Flashes every child UITexture at random alpha after a hit, then restores full opacity and tells
/// the player the hit is over.
/// </summary>
public class AlphaHandler : MonoBehaviour 
{
	UITexture[] tex;
	Player_Motion pm;
	bool flashing = true;
	// Use this for initialization
	void Start () 
	{
		tex=transform.GetComponentsInChildren<UITexture>();
	}
	
	// Update is called once per frame
	void Update () 
	{
			// While quick repair is owned but not in the quick store, alpha is forced to 1 every
			// frame, overriding any running flash.
			if(!QuickRepairScript.QuickStore && PlayerPrefs.GetInt("QR")>0)
		{
			for(int i=0;i<tex.Length;i++)
			{
				tex[i].color=new Color(tex[i].color.r,tex[i].color.g,tex[i].color.b,1);
			}
		}
	}
	
	public void StartEffect()
	{
			pm=(Player_Motion)FindObjectOfType(typeof(Player_Motion));
		flashing=true;
		StartCoroutine(waitToStop());
	}
	public void StopEffect()
	{
		for(int i=0;i<tex.Length;i++)
		{
			tex[i].color=new Color(tex[i].color.r,tex[i].color.g,tex[i].color.b,1);
		}
			pm=(Player_Motion) FindObjectOfType(typeof(Player_Motion));
		pm.resetAfterHit();
		Debug.Log("kitni baar chala");
	}
	
	
	IEnumerator waitToStop()
	{
		
		float time = 0.0f;
		// Each call starts its own loop; the first to pass 1.15 seconds clears flashing, which also
		// ends every other loop on its next frame.
		while(flashing)
		{
			time+=Time.deltaTime;
			for(int i=0;i<tex.Length;i++)
			{
				tex[i].color=new Color(tex[i].color.r,tex[i].color.g,tex[i].color.b,Random.Range(0.2f, 0.5f));
			}
			if(time>1.15f)
			{
				// Cleared before StopEffect so this loop exits; StartEffect sets it back to true
				// for the next hit.
				flashing=false;
				StopEffect();
				yield break;
			}
			yield return 0;
		}
	}
	
	public void Suspend()
	{
		StartCoroutine(DisableplayerCol());
	}
	
	IEnumerator DisableplayerCol()
	{
		float time = 0.0f;
		// Collision comes back after the same 1.15 seconds the flash lasts.
		while(time < 1.15f)
		{
			time+=Time.deltaTime;
			yield return 0;
		}
		
			pm=(Player_Motion) FindObjectOfType(typeof(Player_Motion));
		pm.EnableCol();
		
	}
}
