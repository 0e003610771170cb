/*
 * Holds static ids, positions and scales shared between store scripts; the Current and Partial
 * fields each cover character, jet colour, flag, lightning, star, goggles and helmet, and Start
 * and Update do nothing.
 */
using UnityEngine;

//This code doesnt depend on platform specific code so it doesnt matter which
//region the platform is used

public class StoreCurrentStatus : MonoBehaviour
{
	

	//Earlier values
	public static int CurrentCharacterId=(int)StoreDetails.CharacterNames.oldMan;
	
	public static int CurrentJetColorId;
	
	public static int CurrentFlagId;
	
	public static int CurrentLightningId;
	
	public static int CurrentStarId;
	
	public static int CurrentGoggleId;
	public static Vector3 CurrentGogglePosition;
	public static Vector3 CurrentGoggleScale;
	
	public static int CurrentHelmetId;
	public static Vector3 CurrentHelmetPosition;
	
	/// <summary>
	/// Starts at 1, while the other ids start at 0 and the vectors at zero.
	/// </summary>
	public static int PartialHelmetId=1;
	public static Vector3 PartialHelmetPosition;
	
	public static int PartialJetColorId;
	public static int PartialFlagId;
	public static int PartialStarId;
	public static int PartialLightningId;
	
	public static int partialCharacterId;
	
	public static Vector3 PartialGogglePosition;
	public static Vector3 PartialGoggleScale;
	public static int PartialGoggleId;
    
        private void Start ()
        {
        }
	

        private void Update ()
        {
        }
}
