/*
 * Holds hand-tuned preview offsets for pilot items per character, in static tables indexed from 1
 * so that character and subitem ids work directly. Index 0 is never filled and stays at zero.
 * Start has to fill the tables before GetPosition or GetScale are used, and because the tables are
 * static, one call serves every instance.
 */
using UnityEngine;


public class StorePosition : MonoBehaviour {

	//helmet,top // char + subitem
	public static Vector3[,] HelmetPosition = new Vector3[4,4];
	
	//hat, top // char + subitem
	public static Vector3[,] HatPosition = new Vector3[4,4];
	
	//goggle,left
	public static Vector3[] GogglePosition = new Vector3[4];
	
	/// <summary>
	/// Goggle scale per character; z stays 1.
	/// </summary>
	public static Vector3[] GoggleScale = new Vector3[4];
	
	public void Start () {
		HelmetPosition[1,1] = new Vector3(-212.0f,192f,0f);
		HelmetPosition[1,2] = new Vector3(-208.0f,183f,0f);
		HelmetPosition[1,3] = new Vector3(-212.0f,187f,0f);
		HelmetPosition[2,1] = new Vector3(-210.0f,200f,0f);
		HelmetPosition[2,2] = new Vector3(-203.0f,192f,0f);
		HelmetPosition[2,3] = new Vector3(-209.0f,193f,0f);
		HelmetPosition[3,1] = new Vector3(-208.0f,187f,0f);
		HelmetPosition[3,2] = new Vector3(-205.0f,177f,0f);
		HelmetPosition[3,3] = new Vector3(-210.0f,182f,0f);
		
		HatPosition[1,1] = new Vector3(-212.0f,180f,0f);
		HatPosition[1,2] = new Vector3(-212.0f,180f,0f);
		HatPosition[1,3] = new Vector3(-210.0f,194f,0f);
		HatPosition[2,1] = new Vector3(-207.0f,180f,0f);
		HatPosition[2,2] = new Vector3(-207.0f,180f,0f);
		HatPosition[2,3] = new Vector3(-207.0f,200f,0f);
		HatPosition[3,1] = new Vector3(-209.0f,170f,0f);
		HatPosition[3,2] = new Vector3(-208.0f,175f,0f);
		HatPosition[3,3] = new Vector3(-203.0f,190f,0f);
		
		GogglePosition[1] = new Vector3(-210.0f,185f,0f);
		GoggleScale[1] = new Vector3(0.44f,0.44f,1f);
		GogglePosition[2] = new Vector3(-208.0f,191f,0f);
		GoggleScale[2] = new Vector3(0.43f,0.43f,1f);
		GogglePosition[3] = new Vector3(-212.0f,176f,0f);
		GoggleScale[3] = new Vector3(0.35f,0.35f,1f);
	}
	
	

	void Update () {
	}
	
	/// <summary>
	/// Category 1 reads the helmet table, 2 reads the goggle table by character alone, and any
	/// other value reads the hat table. Ids above 3 throw IndexOutOfRangeException.
	/// </summary>
	public Vector3 GetPosition(int CharacterId, int ItemId, int SubitemId){
		if(ItemId==1){
			Debug.Log("Item One called");
			return HelmetPosition[CharacterId, SubitemId];
		}
		else if (ItemId==2){
			Debug.Log("Item Two called");
			return GogglePosition[CharacterId];
		}
		else{
			Debug.Log("Item Three called");
			return HatPosition[CharacterId, SubitemId];
		}
	}
	
	
	/// <summary>
	/// Example: character 3 gives (0.35, 0.35, 1).
	/// </summary>
	public Vector3 GetScale(int CharacterId){
		Debug.Log("Scale Function Called");
		return GoggleScale[CharacterId];
	}
}
