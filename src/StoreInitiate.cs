/*
 * Seeds the default PlayerPrefs store keys without loading them into any fields. When "TB3" or
 * "Goggle3" is missing, it writes the same keys and values as StoreDataControl's Awake, including
 * an encrypted "0" for Coins; otherwise it changes nothing. If both scripts run, the first Awake
 * seeds and the second finds the two keys present and skips. A key added to only one of the two
 * seeding lists is written only when that script's Awake runs.
 */
using UnityEngine;

public class StoreInitiate : MonoBehaviour {



	void Awake()
	{
		
		// Either missing key triggers a full overwrite, so a save holding TB3 but not Goggle3 also
		// has its coins and unlocks reset.
		if (!PlayerPrefs.HasKey ("TB3")|| !PlayerPrefs.HasKey("Goggle3")) 
		{
			PlayerPrefs.SetInt ("TB3", 0);
			PlayerPrefs.SetInt ("TB5", 0);
			PlayerPrefs.SetInt ("SH3", 0);
			PlayerPrefs.SetInt ("SH5", 0);
			PlayerPrefs.SetInt ("QR", 0);
			PlayerPrefs.SetString ("Coins", EncryptionHandler64.Encrypt ("0"));
			Debug.Log (EncryptionHandler64.Decrypt (PlayerPrefs.GetString ("Coins")));

			PlayerPrefs.SetInt ("Player1", 1);
			PlayerPrefs.SetInt ("Player2", 0);
			PlayerPrefs.SetInt ("Player3", 0);
			
			PlayerPrefs.SetInt ("AllLevels", 0);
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

			// GetInt would return 0 anyway for an absent key, so these writes of 1 are what give
			// CurrentPlayer, Player1, Level1 and LastLevel a starting value of 1 for later reads.
			PlayerPrefs.SetInt ("CurrentPlayer", 1);
			PlayerPrefs.SetInt ("CurrentJet", 0);
			PlayerPrefs.SetInt ("CurrentLightning", 0);
			PlayerPrefs.SetInt ("CurrentStar", 0);
			PlayerPrefs.SetInt ("CurrentHelmet", 0);
			PlayerPrefs.SetInt ("CurrentGoggle", 0);
			PlayerPrefs.SetInt("CurrentFlag",0);

		}

	}

	// Update is called once per frame
	void Update () {
	
	}
}
