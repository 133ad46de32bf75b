/*
 * Runs a decoration screen: Start caches the face, hides back and instantiates the
 * subscreenManager prefab. A back tap is handled only once the base manager is Settled with a
 * screen manager. After a half-second wait, it restores the face, chair and tools and closes both
 * screen managers.
 */
using UnityEngine;
using System.Collections;

public class Decorationscript : GUIItemsManager 
{

	public GameObject subscreenManager ;

	public StevenFace stevenface;
	
	
	// Use this for initialization
	void Start () 
	{
		Init();

		stevenface = GameObject.Find("stevenface").GetComponent<StevenFace>();

		GameObject.Find("back").SetActive(false);
		
		Object.Instantiate (subscreenManager);
	}
	
	
	public void CallingFromScrollClasswithDecrotationTag( int DecTag) {
		
	}
	
	
	
	public override void OnSelectedEvent(GUIItem item)
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null)
		{
			Debug.Log("12345----- In Derived class event handle : " + item.name);
			if(item.name == "back")
			{
				StartCoroutine(DecorationBack());
			}
		}
	}

	private IEnumerator DecorationBack()
	{
		yield return new WaitForSeconds(0.5f); 
		stevenface.enabled = true;
		stevenface.SetBoolValueForBuyStarsAndCoins(true);

		// Both clones must still exist here, or Find returns null.
		GameObject.Find("DecorationScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
		
		GameObject.Find("subscreen manager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
		GameObject.Find("FirstLevel1").GetComponent<Level1>().ChairGo.SetActive(true);
		GameObject.Find("FirstLevel1").GetComponent<Tools >().enabled =  true ;
		GameObject.Find("FirstLevel1").GetComponent<Tools >().setToolTouchAtPurchesingTime(true);
	}
}
