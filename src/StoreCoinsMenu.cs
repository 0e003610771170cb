/*
 * Drives the coins page of the store. The five public button references are not looked up in this
 * class, while Start and Initiate find the coin image, dollar icon, price label and text in the
 * scene. Each public CoinN handler writes its pack into the shared StoreDetails.DisplayFlagCoins
 * and calls ChangeSprite. ChangeSprite re-enables all buttons through ResetSprite, then loads the
 * chosen pack's image and text, greys and disables its button, writes a fixed price and moves the
 * dollar icon and price label. Initiate must run before any handler, since ChangeSprite uses the
 * objects it finds.
 */
using UnityEngine;

public class StoreCoinsMenu : MonoBehaviour
{
	//Side Buttons
	public GameObject RefCoins50;
	public GameObject RefCoins100;
	public GameObject RefCoins300;
	public GameObject RefCoins500;
	public GameObject RefCoins1000;

	private GameObject CoinImage;  //used to display the coins

	private GameObject DollerSign;

	private GameObject Rate;    //price to buy

	private GameObject text;
	
        
        
        // Use this for initialization
        void Start ()
        {

		// The 50 pack starts greyed out and picked, but nothing is loaded into the image, text or
		// price here; those fill only after a button press.
		RefCoins50.GetComponent<UIButton>().UpdateColor(false,true);
		RefCoins50.GetComponent<BoxCollider>().enabled=false;
		// Records the 50 pack as the shown pack in the shared flag, matching the greyed button.
		StoreDetails.DisplayFlagCoins=(int)StoreDetails.CoinNames.coins50;

		Initiate();
        }

	/// <summary>
	/// Fills the display fields by scene path; until this runs they are null and ChangeSprite would
	/// throw.
	/// </summary>
	void Initiate()
	{

		CoinImage = GameObject.Find("CoinsDisplay/CoinImageDisplay");

		DollerSign=GameObject.Find("CoinsDisplay/DollerIcon");

		Rate=GameObject.Find("CoinsDisplay/Price");

		text=GameObject.Find("CoinsDisplay/UpperText");

	}
        // Update is called once per frame
        void Update ()
        {
	}
	
	/// <summary>
	/// Puts all five buttons back to their normal colour and clickable state so ChangeSprite can
	/// then mark only one.
	/// </summary>
	void ResetSprite() //To Reset all the Texture to their origianl sprate
	{

		RefCoins50.GetComponent<UIButton>().UpdateColor(true,true);
		RefCoins50.GetComponent<BoxCollider>().enabled=true;

		RefCoins100.GetComponent<UIButton>().UpdateColor(true,true);
		RefCoins100.GetComponent<BoxCollider>().enabled=true;

		RefCoins300.GetComponent<UIButton>().UpdateColor(true,true);
		RefCoins300.GetComponent<BoxCollider>().enabled=true;

		RefCoins500.GetComponent<UIButton>().UpdateColor(true,true);
		RefCoins500.GetComponent<BoxCollider>().enabled=true;

		RefCoins1000.GetComponent<UIButton>().UpdateColor(true,true);
		RefCoins1000.GetComponent<BoxCollider>().enabled=true;

	}

	void ChangeSprite() //To set the texture to the corressponding sprite and display it
	{
		ResetSprite();

		switch(StoreDetails.DisplayFlagCoins)
		{
			
		case (int)StoreDetails.CoinNames.coins50:

			// Packs map in order to "Coins/pack1" through "Coins/pack5" and "Text/1" through
			// "Text/5".
			CoinImage.GetComponent<UITexture>().mainTexture = Resources.Load("Coins/pack1") as Texture;

			text.GetComponent<UITexture>().mainTexture=Resources.Load("Text/1") as Texture;

			RefCoins50.GetComponent<UIButton>().UpdateColor(false,true);
			RefCoins50.GetComponent<BoxCollider>().enabled=false;

			// The price is a fixed string per pack and is not read from store data.
			Rate.GetComponent<UILabel>().text="0.99";

			// The dollar icon and price keep a 40-unit gap; here they sit at -170 and -130.
			DollerSign.transform.localPosition = new Vector3(-170f,20f,0f);
			Rate.transform.localPosition= new Vector3(-130f,20f,0f);


			break;
			
		case (int)StoreDetails.CoinNames.coins100:
			
			CoinImage.GetComponent<UITexture>().mainTexture = Resources.Load("Coins/pack2") as Texture;
			
			text.GetComponent<UITexture>().mainTexture=Resources.Load("Text/2") as Texture;

			RefCoins100.GetComponent<UIButton>().UpdateColor(false,true);
			RefCoins100.GetComponent<BoxCollider>().enabled=false;

			Rate.GetComponent<UILabel>().text="1.99";

			// Both are moved 5 units right of the 0.99 position and stay 40 units apart.
			DollerSign.transform.localPosition = new Vector3(-165f,20f,0f);
			Rate.transform.localPosition= new Vector3(-125f,20f,0f);


			break;
			
		case (int)StoreDetails.CoinNames.coins300:

				
			CoinImage.GetComponent<UITexture>().mainTexture = Resources.Load("Coins/pack3") as Texture;
			
			text.GetComponent<UITexture>().mainTexture=Resources.Load("Text/3") as Texture;

			RefCoins300.GetComponent<UIButton>().UpdateColor(false,true);
			RefCoins300.GetComponent<BoxCollider>().enabled=false;
				
			Rate.GetComponent<UILabel>().text="4.99";

			DollerSign.transform.localPosition = new Vector3(-170f,20f,0f);
			Rate.transform.localPosition= new Vector3(-130f,20f,0f);

			break;
			
		case (int)StoreDetails.CoinNames.coins500:

			CoinImage.GetComponent<UITexture>().mainTexture = Resources.Load("Coins/pack4") as Texture;
			
			text.GetComponent<UITexture>().mainTexture=Resources.Load("Text/4") as Texture;

			RefCoins500.GetComponent<UIButton>().UpdateColor(false,true);
			RefCoins500.GetComponent<BoxCollider>().enabled=false;
			
			Rate.GetComponent<UILabel>().text="7.99";
		
			DollerSign.transform.localPosition = new Vector3(-170f,20f,0f);
			Rate.transform.localPosition= new Vector3(-130f,20f,0f);


			break;
			
		case (int)StoreDetails.CoinNames.coins1000:
			
			CoinImage.GetComponent<UITexture>().mainTexture = Resources.Load("Coins/pack5") as Texture;
			
			text.GetComponent<UITexture>().mainTexture=Resources.Load("Text/5") as Texture;

			RefCoins1000.GetComponent<UIButton>().UpdateColor(false,true);
			RefCoins1000.GetComponent<BoxCollider>().enabled=false;

			Rate.GetComponent<UILabel>().text="14.99";
			
			// Both sit 10 units further left than the 0.99 position, with the same 40-unit gap,
			// where the price string is one character longer.
			DollerSign.transform.localPosition = new Vector3(-180f,20f,0f);
			Rate.transform.localPosition= new Vector3(-140f,20f,0f);

			break;
			
		default:

			// Reached only if DisplayFlagCoins matches no pack; nothing on screen changes except
			// that ResetSprite has re-enabled every button.
			Debug.Log("Unnecessarily BuyFirst function Called ");

			break;
		}
	}

	//***************Control Functions For The Side Menu Buttons******************


	

	public void Coin1000()
	{
		
		// Each handler writes the flag before calling ChangeSprite, which picks its case from the
		// flag rather than from a parameter.
		StoreDetails.DisplayFlagCoins= (int)StoreDetails.CoinNames.coins1000;
		ChangeSprite();
	}
	
	public void Coin500()
	{
		
		StoreDetails.DisplayFlagCoins= (int)StoreDetails.CoinNames.coins500;
		ChangeSprite();
	}
	
	
	public void Coin300()
	{
		
		StoreDetails.DisplayFlagCoins= (int)StoreDetails.CoinNames.coins300;
		ChangeSprite();
	}
	
	
	public void Coin100()
	{
		
		
		StoreDetails.DisplayFlagCoins=(int)StoreDetails.CoinNames.coins100;
		ChangeSprite();
	}
	
	
	public void Coin50()
	{
		
		
		StoreDetails.DisplayFlagCoins=(int)StoreDetails.CoinNames.coins50;
		ChangeSprite();
	}
}
