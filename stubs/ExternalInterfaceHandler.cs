// Stand-in for the phone's platform bridge (banner and exit ads, in-app billing, more games),
// which the native app provides. It logs each request and shows nothing; a purchase always
// answers its callback "false" (unpaid).
using UnityEngine;

public enum eEXTERNAL_REQ_TYPE
{
	Show_Banner_Bottom_Ads,
	showExitAd,
	MoreGames,
	InAppConsumable,
	InAppNonConsumable
}

public delegate void ExternalInterfaceCallback(eEXTERNAL_REQ_TYPE reqType, string requestedId, string status);

public class ExternalInterfaceHandler
{
	public static ExternalInterfaceHandler Instance { get; set; } = new ExternalInterfaceHandler();

	public virtual void SendRequest(eEXTERNAL_REQ_TYPE reqType, string requestedId, ExternalInterfaceCallback callback)
	{
		Debug.Log("[bridge] " + reqType + " " + requestedId);
		if (reqType == eEXTERNAL_REQ_TYPE.InAppConsumable || reqType == eEXTERNAL_REQ_TYPE.InAppNonConsumable)
		{
			callback(reqType, requestedId, "false");
		}
	}
}
