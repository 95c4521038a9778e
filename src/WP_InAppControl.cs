/*
 * Reads the item to buy from gameDb and wires the Home and Play buttons to load MainScreen and
 * LevelScene.
 */
using UnityEngine;
using UnityEngine.UI;

public class WP_InAppControl : MonoBehaviour {


	/// <summary>
	/// Product id strings, one constant per purchasable pack or unlock.
	/// </summary>
	private const string COINS_SKU_5000 = "COIN_5000";
	private const string COINS_SKU_10000 = "COIN_10000";
	private const string COINS_SKU_30000 = "COIN_30000";
	private const string COINS_SKU_50000 = "COIN_50000";
	
	private const string TOKENS_SKU_500 = "CROWN_500";
	private const string TOKENS_SKU_1000 = "CROWN_1000";
	private const string UNLOCK_SKU_LEVEL = "UNLOCK_LEVEL";


	public Text message;
	public GameObject AlertBox;
	public Button Home,Play;
	private string buyItem;

	void Start()
	{
		buyItem = gameDb.GetBuyItem ();
		// The listeners are added once in Start and run on each click.
		Home.onClick.AddListener(() => Application.LoadLevel ("MainScreen"));
		Play.onClick.AddListener(() => Application.LoadLevel ("LevelScene"));
	}
}
