/*
 * Keeps the store's saved progress in public static fields so any script can read it without a
 * reference to this component. Awake writes a default value for every store key in PlayerPrefs
 * when the save lacks "TB3" or "Goggle3". InitiateStore then copies each key into the matching
 * static field, and the selection ids into StoreCurrentStatus. Coins is the only value kept as an
 * encrypted string, and it passes through EncryptionHandler64 both ways. OnDestroy writes the
 * StoreCurrentStatus selection ids back to their "Current*" keys, so a selection made in the store
 * carries over to the next load. Until Awake runs, every static field holds its initializer of
 * zero.
 */
using UnityEngine;

public class StoreDataControl : MonoBehaviour
{
	public static class StarID
	{
		public const int Distance_Task_1_star = 1;
		public const int Distance_Task_2_star = 2;
		public const int Distance_Task_3_star = 3;
	}

	public static class LightId
	{
		public const int Boost_Distance_Task_1_times = 1;
		public const int Boost_Distance_Task_2_times = 2;
		public const int Boost_Distance_Task_3_times = 3;
	}

	#region VARIABLES

	/// <summary>
	/// Total Coins
	/// </summary>
	public static long Coins = 0;

	//The following are IAP's

	/// <summary>
	/// Top ball TB3
	/// </summary>
	public static int StoreDataTB3 = 0;

	/// <summary>
	/// Top ball TB5
	/// </summary>

	public static int StoreDataTB5 = 0;

	/// <summary>
	/// SH3
	/// </summary>
	public static int StoreDataSH3 = 0;

	/// <summary>
	/// SH5
	/// </summary>
	public static int StoreDataSH5 = 0;

	/// <summary>
	/// Quick Repair QR
	/// </summary>
	public static int StoreDataQR = 0;

	/// <summary>
	/// The store data all levels.
	/// </summary>
	public static int StoreDataAllLevels = 0;

	/// <summary>
	/// The last level.
	/// </summary>
	public static int StoreDataLastLevel = 0;

	/// <summary>
	/// The store data all flags.
	/// </summary>
	public static int StoreDataAllFlags = 0;

	/// <summary>
	/// The number of flags.
	/// </summary>
	public static int StoreDataNumberFlags = 0;

	/// <summary>
	/// The store data all goggles.
	/// </summary>
	public static int StoreDataAllGoggles = 0;

	/// <summary>
	/// The store data all jet colors.
	/// </summary>
	public static int StoreDataAllJetColors = 0;

	/// <summary>
	/// The number of jet colors.
	/// </summary>
	public static int StoreDataNumberJetColors = 0;

	/// <summary>
	/// The store data all stars.
	/// </summary>
	public static int StoreDataAllStars = 0;

	/// <summary>
	/// The number of stars.
	/// </summary>
	public static int StoreDataNumberStars = 0;

	/// <summary>
	/// The store data all stripes.
	/// </summary>
	public static int StoreDataAllStripes = 0;

	/// <summary>
	/// The number of stripes.
	/// </summary>
	public static int StoreDataNumberStripes = 0;

	/// <summary>
	/// The store data all thunders.
	/// </summary>
	public static int StoreDataAllThunders = 0;

	/// <summary>
	/// The number of thunders.
	/// </summary>
	public static int StoreDataNumberThunders = 0;

	/// <summary>
	/// The store data all helmets.
	/// </summary>
	public static int StoreDataAllHelmets = 0;

	/// <summary>
	/// The store data all hats.
	/// </summary>
	public static int StoreDataAllHats = 0;

	/// <summary>
	/// The number of helmets.
	/// </summary>
	public static int StoreDataNumberHelmets = 0;

	/// <summary>
	/// The number of hats.
	/// </summary>
	public static int StoreDataNumberHats = 0;

	/// <summary>
	/// The number of goggles.
	/// </summary>
	public static int StoreDataNumberGoggles = 0;


	/// <summary>
	/// The store data player.
	/// </summary>
	public static int[] StoreDataPlayer = new int[3];

	/// <summary>
	/// The store data level.
	/// </summary>
	public static int[] StoreDataLevel = new int[7];



	/// <summary>
	/// The store data flag.
	/// </summary>
	public static int[] StoreDataFlag = new int[3];

	/// <summary>
	/// The store data jet color.
	/// </summary>
	public static int[] StoreDataJetColor = new int[7];



	/// <summary>
	/// The store data star.
	/// </summary>
	public static int[] StoreDataStar = new int[3];

	/// <summary>
	/// The store data lightning.
	/// </summary>
	public static int[] StoreDataLightning = new int[6];



	/// <summary>
	/// The store data helmet.
	/// </summary>
	public static int[] StoreDataHelmet = new int[6];

	/// <summary>
	/// The store data goggle.
	/// </summary>
	public static int[] StoreDataGoggle = new int[3];
	#endregion VARIABLES

	/// <summary>
	/// Seeding has to finish before InitiateStore reads, because PlayerPrefs.GetInt returns 0 for a
	/// missing key, while LastLevel, Player1, Level1 and CurrentPlayer need a starting value of 1.
	/// </summary>
	void Awake()

	{

		// Only these two keys are tested. When either is missing, every key below is overwritten,
		// including existing coins and unlocks. When both exist nothing is written, so any other
		// key that is absent reads back as 0.
		if (!PlayerPrefs.HasKey ("TB3")|| !PlayerPrefs.HasKey("Goggle3")) 
		{
			PlayerPrefs.SetInt ("TB3", 0);
			PlayerPrefs.SetInt ("TB5", 0);
			PlayerPrefs.SetInt ("SH3", 0);
			PlayerPrefs.SetInt ("SH5", 0);
			PlayerPrefs.SetInt ("QR", 0);
			// Coins is saved as an encrypted string rather than an int; the log decrypts it
			// straight back, and InitiateStore does the same to fill the long Coins field.
			PlayerPrefs.SetString ("Coins", EncryptionHandler64.Encrypt ("0"));
			Debug.Log (EncryptionHandler64.Decrypt (PlayerPrefs.GetString ("Coins")));

			// Only the first player starts at 1 and the other two at 0; InitiateStore loads
			// Player1 to Player3 into StoreDataPlayer[0] to [2].
			PlayerPrefs.SetInt ("Player1", 1);
			PlayerPrefs.SetInt ("Player2", 0);
			PlayerPrefs.SetInt ("Player3", 0);

			PlayerPrefs.SetInt ("AllLevels", 0);
			// LastLevel starts at 1 to match Level1, the only level seeded with 1; without this
			// line it would read as 0.
			PlayerPrefs.SetInt ("LastLevel", 1);

			PlayerPrefs.SetInt ("Level1", 1);
			PlayerPrefs.SetInt ("Level2", 0);
			PlayerPrefs.SetInt ("Level3", 0);
			PlayerPrefs.SetInt ("Level4", 0);
			PlayerPrefs.SetInt ("Level5", 0);
			PlayerPrefs.SetInt ("Level6", 0);
			PlayerPrefs.SetInt ("Level7", 0);

			PlayerPrefs.SetInt ("Flag1", 0);
			PlayerPrefs.SetInt ("Flag2", 0);
			PlayerPrefs.SetInt ("Flag3", 0);
			PlayerPrefs.SetInt ("FlagNumber", 0);
			PlayerPrefs.SetInt ("AllFlags", 0);


			// Seven JetColor keys match the seven slots of StoreDataJetColor and the loop bound of
			// 7 in InitiateStore.
			PlayerPrefs.SetInt ("JetColor1", 0);
			PlayerPrefs.SetInt ("JetColor2", 0);
			PlayerPrefs.SetInt ("JetColor3", 0);
			PlayerPrefs.SetInt ("JetColor4", 0);
			PlayerPrefs.SetInt ("JetColor5", 0);
			PlayerPrefs.SetInt ("JetColor6", 0);
			PlayerPrefs.SetInt ("JetColor7", 0);
			PlayerPrefs.SetInt ("AllJetColors", 0);
			PlayerPrefs.SetInt ("JetColorNumber", 0);

			PlayerPrefs.SetInt ("Star1", 0);
			PlayerPrefs.SetInt ("Star2", 0);
			PlayerPrefs.SetInt ("Star3", 0);
			PlayerPrefs.SetInt ("AllStars", 0);
			PlayerPrefs.SetInt ("StarNumber", 0);

			// The six Lightning keys fill one array, StoreDataLightning, while stripes and
			// thunders each keep their own All and Number keys.
			PlayerPrefs.SetInt ("Lightning1", 0);
			PlayerPrefs.SetInt ("Lightning2", 0);
			PlayerPrefs.SetInt ("Lightning3", 0);
			PlayerPrefs.SetInt ("Lightning4", 0);
			PlayerPrefs.SetInt ("Lightning5", 0);
			PlayerPrefs.SetInt ("Lightning6", 0);
			PlayerPrefs.SetInt ("AllStripes", 0);
			PlayerPrefs.SetInt ("AllThunders", 0);
			PlayerPrefs.SetInt ("ThunderNumber", 0);
			PlayerPrefs.SetInt ("StripeNumber", 0);

			// Hats have only HatNumber and AllHats; unlike helmets, no per-item hat keys are
			// seeded or loaded.
			PlayerPrefs.SetInt ("Helmet1", 0);
			PlayerPrefs.SetInt ("Helmet2", 0);
			PlayerPrefs.SetInt ("Helmet3", 0);
			PlayerPrefs.SetInt ("Helmet4", 0);
			PlayerPrefs.SetInt ("Helmet5", 0);
			PlayerPrefs.SetInt ("Helmet6", 0);
			PlayerPrefs.SetInt ("AllHelmets", 0);
			PlayerPrefs.SetInt ("HelmetNumber", 0);
			PlayerPrefs.SetInt ("HatNumber", 0);
			PlayerPrefs.SetInt ("AllHats", 0);

			PlayerPrefs.SetInt ("Goggle1", 0);
			PlayerPrefs.SetInt ("Goggle2", 0);
			PlayerPrefs.SetInt ("Goggle3", 0);
			PlayerPrefs.SetInt ("AllGoggles", 0);
			PlayerPrefs.SetInt ("GoggleNumber", 0);

			// Selection ids start with CurrentPlayer at 1 and the rest at 0; these are the keys
			// OnDestroy later overwrites from StoreCurrentStatus.
			PlayerPrefs.SetInt ("CurrentPlayer", 1);
			PlayerPrefs.SetInt ("CurrentJet", 0);
			PlayerPrefs.SetInt ("CurrentLightning", 0);
			PlayerPrefs.SetInt ("CurrentStar", 0);
			PlayerPrefs.SetInt ("CurrentHelmet", 0);
			PlayerPrefs.SetInt ("CurrentGoggle", 0);
			PlayerPrefs.SetInt("CurrentFlag",0);

		}
		// Runs on every Awake, whether or not seeding happened, so once this component has woken
		// the static fields hold the PlayerPrefs values.
		InitiateStore ();

	}

	/// <summary>
	/// Reads every store key into the static fields and logs each value. Being public, it can be
	/// called again to reload the fields after PlayerPrefs change, and each call overwrites
	/// whatever the statics held.
	/// </summary>
	public void InitiateStore()

	{
		// Key names do not follow the field names exactly; for example "GoggleNumber" fills
		// StoreDataNumberGoggles. Renaming a key here needs the same change in Awake and in
		// StoreInitiate.
		StoreDataLastLevel=PlayerPrefs.GetInt("LastLevel");
		Debug.Log ("Last Level : "+ StoreDataLastLevel);



		StoreDataNumberGoggles=PlayerPrefs.GetInt("GoggleNumber");
		Debug.Log ("Number of Goggles : "+ StoreDataNumberGoggles);

		StoreDataNumberHats=PlayerPrefs.GetInt("HatNumber");
		Debug.Log ("Number of Hats : "+ StoreDataNumberHats);

		StoreDataNumberHelmets=PlayerPrefs.GetInt("HelmetNumber");
		Debug.Log ("Number of Helmets : "+ StoreDataNumberHelmets);

		StoreDataNumberStars=PlayerPrefs.GetInt("StarNumber");
		Debug.Log ("Number of Stars : "+ StoreDataNumberStars);
		StoreDataNumberThunders=PlayerPrefs.GetInt("ThunderNumber");
		Debug.Log ("Number of Thunders : "+ StoreDataNumberThunders);

		StoreDataNumberStripes=PlayerPrefs.GetInt("StripeNumber");
		Debug.Log ("Number of Stripes : "+ StoreDataNumberStripes);

		// Decrypting the stored string gives the coin total, which StoreDetails later shows on its
		// RemainingCoins label.
		Coins=EncryptionHandler64.Decrypt (PlayerPrefs.GetString ("Coins"));
		Debug.Log ("Coins : "+Coins);

		StoreDataTB3 = PlayerPrefs.GetInt ("TB3");
		Debug.Log ("Status of TB3 : "+StoreDataTB3);

		StoreDataTB5 = PlayerPrefs.GetInt ("TB5");
		Debug.Log ("Status of TB5 : "+StoreDataTB5);

		StoreDataSH3 = PlayerPrefs.GetInt ("SH3");
		Debug.Log ("Status of SH3 : "+StoreDataSH3);

		StoreDataSH5 = PlayerPrefs.GetInt ("SH5");
		Debug.Log ("Status of SH5 : "+StoreDataSH5);

		StoreDataQR = PlayerPrefs.GetInt ("QR");
		Debug.Log ("Status of QR : "+StoreDataQR);

		StoreDataAllLevels = PlayerPrefs.GetInt ("AllLevels");
		Debug.Log ("Status of AllLevels : "+StoreDataAllLevels);

		StoreDataAllFlags = PlayerPrefs.GetInt ("AllFlags");
		Debug.Log ("Status of AllFlags : "+StoreDataAllFlags);
		StoreDataNumberFlags = PlayerPrefs.GetInt ("FlagNumber");
		Debug.Log ("Number of Flags : "+StoreDataNumberFlags);

		StoreDataAllGoggles = PlayerPrefs.GetInt ("AllGoggles");
		Debug.Log ("Status of AllGoggles : "+StoreDataAllGoggles);

		StoreDataAllHelmets = PlayerPrefs.GetInt ("AllHelmets");
		Debug.Log ("Status of AllHelmets : "+StoreDataAllHelmets);

		StoreDataAllHats = PlayerPrefs.GetInt ("AllHats");
		Debug.Log ("Status of AllHats : "+StoreDataAllHats);

		StoreDataAllJetColors = PlayerPrefs.GetInt ("AllJetColors");
		Debug.Log ("Status of AllJetColors : "+StoreDataAllJetColors);
		StoreDataNumberJetColors = PlayerPrefs.GetInt ("JetColorNumber");
		Debug.Log ("Number of JetColors : "+StoreDataNumberJetColors);

		StoreDataAllThunders = PlayerPrefs.GetInt ("AllThunders");
		Debug.Log ("Status of AllThunder : "+StoreDataAllThunders);

		StoreDataAllStripes = PlayerPrefs.GetInt ("AllStripes");
		Debug.Log ("Status of AllStripes : "+StoreDataAllStripes);

		StoreDataAllStars = PlayerPrefs.GetInt ("AllStars");
		Debug.Log ("Status of AllStars : "+StoreDataAllStars);



		// Keys use 1-based suffixes and the arrays use 0-based slots, so "Player1" fills
		// StoreDataPlayer[0]. Each loop bound equals its array length (3, 7, 3, 7, 3, 6, 6, 3).
		// Growing a catalogue therefore needs the array size, this bound and the seeded keys
		// changed together. Otherwise the loop throws IndexOutOfRangeException or reads an
		// unseeded key as 0.
		for (int i=0; i<3; i++)
		{
			StoreDataPlayer[i] = PlayerPrefs.GetInt ("Player"+(i+1));
			Debug.Log ("Status of Player : "+(i+1)+"   "+StoreDataPlayer[i]);
		}

		for (int i=0; i<7; i++)
		{
			StoreDataLevel[i] = PlayerPrefs.GetInt ("Level"+(i+1));
			Debug.Log ("Status of Level : "+(i+1)+"   "+StoreDataLevel[i]);
		}


		for (int i=0; i<3; i++)
		{
			StoreDataFlag[i] = PlayerPrefs.GetInt ("Flag"+(i+1));
			Debug.Log ("Status of Flag : "+(i+1)+"   "+StoreDataFlag[i]);
		}

		for (int i=0; i<7; i++)
		{
			StoreDataJetColor[i] = PlayerPrefs.GetInt ("JetColor"+(i+1));
			Debug.Log ("Status of Color : "+(i+1)+"   "+StoreDataJetColor[i]);
		}



		for (int i=0; i<3; i++)
		{
			StoreDataStar[i] = PlayerPrefs.GetInt ("Star"+(i+1));
			Debug.Log ("Status of Star : "+(i+1)+"   "+StoreDataStar[i]);
		}

		for (int i=0; i<6; i++)
		{
			StoreDataLightning[i] = PlayerPrefs.GetInt ("Lightning"+(i+1));
			Debug.Log ("Status of Lightning : "+(i+1)+"   "+StoreDataLightning[i]);
		}



		for (int i=0; i<6; i++)
		{
			StoreDataHelmet[i] = PlayerPrefs.GetInt ("Helmet"+(i+1));
			Debug.Log ("Status of Helmet : "+(i+1)+"   "+StoreDataHelmet[i]);
		}

		for (int i=0; i<3; i++)
		{
			StoreDataGoggle[i] = PlayerPrefs.GetInt ("Goggle"+(i+1));
			Debug.Log ("Status of Goggle : "+(i+1)+"   "+StoreDataGoggle[i]);
		}




		// Selection ids go to StoreCurrentStatus, not to fields of this class, and the key names
		// differ: "CurrentPlayer" feeds CurrentCharacterId and "CurrentJet" feeds
		// CurrentJetColorId.
		StoreCurrentStatus.CurrentCharacterId= PlayerPrefs.GetInt ("CurrentPlayer");
		StoreCurrentStatus.CurrentFlagId=PlayerPrefs.GetInt("CurrentFlag");
		StoreCurrentStatus.CurrentJetColorId=PlayerPrefs.GetInt("CurrentJet");
		StoreCurrentStatus.CurrentLightningId=PlayerPrefs.GetInt("CurrentLightning");
		StoreCurrentStatus.CurrentStarId=PlayerPrefs.GetInt("CurrentStar");
		StoreCurrentStatus.CurrentHelmetId=PlayerPrefs.GetInt("CurrentHelmet");
		StoreCurrentStatus.CurrentGoggleId=PlayerPrefs.GetInt("CurrentGoggle");
	}
	void Update () 
	{
		
	}
		
	/// <summary>
	/// Unity calls OnDestroy when the object is destroyed, for example on scene unload. Only the
	/// seven selection ids are written back; coins and unlock statuses held in the static fields
	/// are not saved here and persist only if written to PlayerPrefs elsewhere.
	/// </summary>
	void OnDestroy()
	{
		
		PlayerPrefs.SetInt ("CurrentPlayer", StoreCurrentStatus.CurrentCharacterId);
		PlayerPrefs.SetInt ("CurrentJet", StoreCurrentStatus.CurrentJetColorId);
		PlayerPrefs.SetInt ("CurrentLightning", StoreCurrentStatus.CurrentLightningId);
		
		PlayerPrefs.SetInt ("CurrentStar", StoreCurrentStatus.CurrentStarId);

		PlayerPrefs.SetInt ("CurrentHelmet", StoreCurrentStatus.CurrentHelmetId);
		PlayerPrefs.SetInt ("CurrentGoggle", StoreCurrentStatus.CurrentGoggleId);
		PlayerPrefs.SetInt("CurrentFlag",StoreCurrentStatus.CurrentFlagId);
		// This class never writes this key, and GetFloat returns 0 when it is absent.
		Debug.Log ("Scaling : "+PlayerPrefs.GetFloat("CurrentGoggleScaleX"));
	}
}
