/*
 * Stores three in-app product ids and the PlayerPrefs key under which prices are saved. On Start
 * it writes a fixed three-entry price array under that key through PlayerPrefsX. It then schedules
 * initQueryInventory to run five seconds later with Invoke. The remaining handlers log billing and
 * purchase failures.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class InAppPurchaseManager : MonoBehaviour
{
    public static string pricesArrayKey = "pricesArrayKey";
    /// <summary>
    /// Three product ids, in the order levels, cars, then both combined.
    /// </summary>
    public static string[] allSkus = { "com.freegames.mountaincardriving.unlockalllevels", "com.freegames.mountaincardriving.unlockallcars", "com.freegames.mountaincardriving.unlockallcarsandlevels", };

    /// <summary>
    /// Static, so every instance and scene shares one list.
    /// </summary>
    public static List<string> prices = new List<string>();


    #region "MonoBehaviour & Event Handlers"
    void Start()
    {

        
        // Replaces any stored prices with these fixed values on every Start.
        PlayerPrefsX.SetStringArray(pricesArrayKey, new[] { "1", "2", "3" });


        string base64EncodedPublicKey = "your public key from the Android developer portal here";
        base64EncodedPublicKey = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
        // Invoke finds the method by its name string at runtime, so renaming initQueryInventory
        // would stop this call without any compile error.
        Invoke("initQueryInventory", 5);
    }

    void initQueryInventory()
    {
    }



    void billingSupportedEvent()
    {
        Debug.Log("Renlatia billingSupportedEvent");
    }

    void billingNotSupportedEvent(string error)
    {
        Debug.Log("Renlatia billingNotSupportedEvent: " + error);

    }




    void purchaseFailedEvent(string error, int response)
    {
        Debug.Log("purchaseFailedEvent: " + error + ", response: " + response);
    }

    void queryInventoryFailedEvent(string error)
    {
    }


    void consumePurchaseFailedEvent(string error)
    {
        Debug.Log("consumePurchaseFailedEvent: " + error);
    }
    #endregion
}
