/*
 * Keeps one Unity Ads component alive across scene loads. loadunityads initializes the SDK on
 * supported platforms. showunityads plays an ad when one is ready and otherwise initializes again.
 * Once a shown ad is skipped, finished or failed, its callback initializes again for the next
 * call.
 */
using UnityEngine;

using UnityEngine.Advertisements;

public class unityads : MonoBehaviour
{
    public static unityads instance;
    const string app_id = "YOUR_UNITY_ADS_GAME_ID";
    // Start is called before the first frame update
    void Start()
    {
        if(instance != null) //Make sure callback is not loaded twice for some reason.
            {
                // Only the GameObject of this later copy is destroyed, so instance still refers to
                // the first copy.
                GameObject.Destroy(gameObject); //Don't call twice!
            }
            else
            {
                instance = this; //Make callback static.
                // Keeps instance valid after scene changes.
                DontDestroyOnLoad(gameObject);
            }
    }
    public void loadunityads()
    {
        if (Advertisement.isSupported)
        {
            Advertisement.Initialize(app_id, testMode: false);
            
        }
    }
    public void showunityads()
    {
        if (Advertisement.IsReady())
        {
            ShowOptions so = new ShowOptions();

            
            so.resultCallback += result =>
            {
                switch (result)
                {
                    case ShowResult.Skipped:
                        loadunityads();

                        break;

                    case ShowResult.Finished:
                        loadunityads();
                        break;

                    case ShowResult.Failed:
                        loadunityads(); //reload anyway
                        break;

                }
            };
            
            // A null placement id shows the default placement.
            Advertisement.Show(null, so);
        }
        else
        {
            loadunityads();  
        }
    }
   
}
