/*
 * Handles the outcome of in-app purchases and grants rewards chosen by an item index. Results
 * arrive through PurchaseSuccess or PurchaseFailed, which notify subscribers and the assigned
 * MainShop, then reset the static buyIndext and delete the "serial" PlayerPrefs entry. On Start, a
 * stored "serial,itemId" entry is parsed and its serial passed to ZDK.Check91PaySuccess. The
 * string later given to Check91PaySuccess either grants that item through ClearSerial or discards
 * the entry. In both reward tables, indices 0–3 add gold and 4–7 call ChangeMoney.
 */
using UnityEngine;

public class ZPurchase : MonoBehaviour
{

    public delegate  void PurchaseSuccessDelegate();
    public delegate  void PurchaseFailedDelegate();

    public  event PurchaseSuccessDelegate PurchaseSuccessEvent;
    public  event PurchaseFailedDelegate PurchaseFailedEvent;




    public MainShop mainShop = null;

    /// <summary>
    /// Static, so the selected index is shared by all instances and kept across scenes; -1 matches
    /// no case in CheckState.
    /// </summary>
    public static int buyIndext = -1;


    private string serial;

    private string itemId;


    public string messages;

    void Awake()
    {
       
        // Keeps this component alive across scene loads so purchase results can still reach it.
        DontDestroyOnLoad(this);
    }

    // Use this for initialization
    void Start()
    {
        CheckPaySuccess();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void PurchaseSuccess()
    {
        if (PurchaseSuccessEvent != null)
        {
            PurchaseSuccessEvent();
        }

        if (mainShop != null)
        {
            mainShop.BuySeccess();
        }
        // Runs before buyIndext is reset because CheckState reads it; e.g. index 2 outside "Shop"
        // adds 5000 gold.
        CheckState();
        buyIndext = -1;
     
        // Removing the entry stops the next Start from checking this purchase again.
        PlayerPrefs.DeleteKey("serial");
    }

    void CheckState()
    {
        // In the scene named "Shop" this method grants nothing.
        if (Application.loadedLevelName != "Shop")
        {
            switch (buyIndext)
            {
                case 0:
                    ZGameClass.AddGold(500);
                    break;
                case 1:
                    ZGameClass.AddGold(2000);
                    break;
                case 2:
                    ZGameClass.AddGold(5000);
                    break;
                case 3:
                    ZGameClass.AddGold(8000);
                    break;
                case 4:
                    ZGameClass.ChangeMoney(-5);
                    break;
                case 5:
                    ZGameClass.ChangeMoney(-10);
                    break;
                case 6:
                    ZGameClass.ChangeMoney(-20);
                    break;
                case 7:
                    ZGameClass.ChangeMoney(-45);
                    break;

                default:
                    break;
            }
        }
    }

    public void PurchaseFailed()
    {
        if (PurchaseFailedEvent != null)
        {
            PurchaseFailedEvent();
        }
        if (mainShop != null)
        {
            mainShop.BuyFailure();
        }
        buyIndext = -1;

        PlayerPrefs.DeleteKey("serial");
    }



    /// <summary>
    /// Any state other than exactly "true", null included, calls ZDK.Init91SDK.
    /// </summary>
    public void InitState(string state)
    {
        if (state == "true")
        {
        }
        else
        {
            ZDK.Init91SDK();
        }
    }

   public void CheckPaySuccess()
    {
        if (PlayerPrefs.HasKey("serial"))
        {

            messages = PlayerPrefs.GetString("serial");
            // For "abc,3" this yields serial "abc" and itemId "3".
            string[] serialAndId = messages.Split(',');
            if (serialAndId.Length > 0)
            {
                serial = serialAndId[0];
                itemId = serialAndId[1];

            }

            // Only the serial is sent; ClearSerial re-reads the stored entry rather than using
            // these fields.
            ZDK.Check91PaySuccess(serial); ;
        }
    }

   public void Check91PaySuccess(string State)
    {

        // Any answer other than exactly "true" drops the entry without a reward.
        if (State == "true")
        {
            ClearSerial();
        }
        else
        {
            if (PlayerPrefs.HasKey("serial"))
            {
                PlayerPrefs.DeleteKey("serial");
            }
        }


    }

   public void ClearSerial()
    {
        messages = PlayerPrefs.GetString("serial");
        string[] serialAndId = messages.Split(',');
        if (serialAndId.Length > 0)
        {
            serial = serialAndId[0];
            itemId = serialAndId[1];

            // Same table as CheckState; e.g. "abc,3" adds 8000 gold, while ids outside 0–7 grant
            // nothing and the entry is still deleted.
            switch (int.Parse(itemId))
            {
                case 0:
                    ZGameClass.AddGold(500);
                    break;
                case 1:
                    ZGameClass.AddGold(2000);
                    break;
                case 2:
                    ZGameClass.AddGold(5000);
                    break;
                case 3:
                    ZGameClass.AddGold(8000);
                    break;
                case 4:
                    ZGameClass.ChangeMoney(-5);
                    break;
                case 5:
                    ZGameClass.ChangeMoney(-10);
                    break;
                case 6:
                    ZGameClass.ChangeMoney(-20);
                    break;
                case 7:
                    ZGameClass.ChangeMoney(-45);
                    break;
                default:
                    break;
            }
        }

        PlayerPrefs.DeleteKey("serial");
    }



    public void ExitGame()
    {

        // Unity ignores this call in the editor.
        Application.Quit();


    }


}
