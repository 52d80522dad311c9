/*
 * Sets up Unity IAP for a fixed product list, starts purchases on request and grants rewards when
 * the store reports a purchase. Start registers every id, and UnityPurchasing.Initialize then
 * calls back either OnInitialized or OnInitializeFailed; OnInitialized stores the controller that
 * BuyProduct and buyProduct rely on. ProcessPurchase maps the bought id to cash added through
 * ZPlayerPrefs, flags set through PlayerPrefs and car unlocks. It then refreshes the main menu
 * cash display.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

public class Purchaser : MonoBehaviour, IStoreListener {

    /// <summary>
    /// Null until OnInitialized runs, so purchases require initialization to have finished.
    /// </summary>
    private IStoreController controller;

    /// <summary>
    /// Order matters: ProcessPurchase matches ids by index 0 to 6, so reordering the entries
    /// changes which reward each id receives.
    /// </summary>
    string[] Products = {
        "smallcash", "mediumcash", "bigcash", 
        "remove_rek", "starterpack", "starterpacknew", 
        "mediumpacknew", "Lazimsiz"
    };
    // Use this for initialization
    void Start () {
        var module = StandardPurchasingModule.Instance();

        var builder = ConfigurationBuilder.Instance(module);

        foreach (var product in Products)
        {
            // Any id containing "Lazimsiz" is registered as non-consumable and keeps a receipt.
            // Every other id is consumable and can be bought again.
            if (product.Contains("Lazimsiz"))
            {
                builder.AddProduct(product, ProductType.NonConsumable);
            }
            else
            {
                builder.AddProduct(product, ProductType.Consumable);
            }

           
        }
        // Initialization is asynchronous; the store answers through the IStoreListener methods
        // below.
        UnityPurchasing.Initialize(this, builder);
    }

    /// <summary>
    /// Ids containing "Lazimsiz" are bought only when the store holds no receipt for them. Every
    /// other id goes straight to buyProduct.
    /// </summary>
    public void BuyProduct(string productId)
    {
        // Eğer ''NonConsumable'' tipinde bir Ürünse
        if (productId.Contains("Lazimsiz")==true)
        {
            // ürünü alıyoruz.
            Product product = controller.products.WithID(productId);

            // Eğer ürünü daha öce satın almış isek
            if (product.hasReceipt)
            {
            }

            // Eğer daha önce satın almamış isek
            else
            {
                // Ürünü satın alıyoruz.
                buyProduct(productId);
            }
        }
        // Eğer ''Consumable'' tipinde bir Ürünse
        else
        {
            // Ürünü satın alıyoruz.
            buyProduct(productId);
        }
    }
    /// <summary>
    /// WithID gives null for an unknown id. Both that case and an unavailable product end in a log
    /// message, with no purchase started.
    /// </summary>
    private void buyProduct(string productId)
    {
        // Ürünü alıyoruz
        Product getProduct = controller.products.WithID(productId);
        
       
        // Eğer ürün varsa ve satın alınabilir ise
        if (getProduct != null && getProduct.availableToPurchase)
        {
            Debug.Log("Ürün Satın alınıyor...");
            controller.InitiatePurchase(getProduct);
        }
        else
        {
            Debug.Log("Ürün bulunamadı yada satın alınabilir değil!");
        }
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider provider)
    {
        this.controller = controller;
       
     
        // The receipt of "Lazimsiz" is read here, but no branch acts on it.
        var ur = controller.products.WithID("Lazimsiz");
        if (ur.hasReceipt)
        {
            // Do Nothing
        }
        Debug.Log("Sistem hazır");
    }

    // Bir hatada ürün yüklemesi durdurulursa.
    public void OnInitializeFailed(InitializationFailureReason reason)
    {
        Debug.Log("Yükleme Hatası:" + reason);
    }
 

    /// <summary>
    /// Called by the store for each purchase to grant. Ids are compared ordinally, so the case must
    /// match exactly.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {

        // smallcash adds 15000 cash; e.g. a balance of 1000 becomes 16000.
        if (string.Equals(args.purchasedProduct.definition.id, Products[0], System.StringComparison.Ordinal))
        {

     
            //ADDING CASH

            ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") + 15000);
     
            MainMenuManager.instance.RefreshCash();                               
        }
        else if (string.Equals(args.purchasedProduct.definition.id, Products[1], System.StringComparison.Ordinal))
        {

     
            //ADDING CASH

            ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") + 93750);

            MainMenuManager.instance.RefreshCash();
            // mediumcash adds 93750 and bigcash adds 225000. Both also set AdsPurchase to 2 in
            // plain PlayerPrefs rather than ZPlayerPrefs.
            PlayerPrefs.SetInt("AdsPurchase", 2);
        }
        else if (string.Equals(args.purchasedProduct.definition.id, Products[2], System.StringComparison.Ordinal))
        {

     
            //ADDING CASH

            ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") + 225000);

            MainMenuManager.instance.RefreshCash();
            PlayerPrefs.SetInt("AdsPurchase", 2);
        }
        else if (string.Equals(args.purchasedProduct.definition.id, Products[3], System.StringComparison.Ordinal))
        {

            // remove_rek grants no cash and only sets AdsPurchase to 2.
            PlayerPrefs.SetInt("AdsPurchase", 2);

        }
        else if (string.Equals(args.purchasedProduct.definition.id, Products[4], System.StringComparison.Ordinal))
        {

            //ADDING CASH

            ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") + 15000);

            MainMenuManager.instance.RefreshCash();

            // Both starter packs add 15000 cash, set FreeModSop, AdsPurchase and BannerInt, and
            // unlock one car.
            PlayerPrefs.SetInt("FreeModSop", 1);
            PlayerPrefs.SetInt("AdsPurchase", 2);
            PlayerPrefs.SetInt("BannerInt", 1);
           


            // Unlocks the lowest-numbered PurchasedCar slot from 1 to 9 that is still 0; e.g. with
            // slots 1 and 2 already set, slot 3 becomes 1. If all nine are set, no car is added.
            if (ZPlayerPrefs.GetInt("PurchasedCar1") == 0)
            {
                ZPlayerPrefs.SetInt("PurchasedCar1", 1);
            }
            else if (ZPlayerPrefs.GetInt("PurchasedCar2") == 0)
            {
                ZPlayerPrefs.SetInt("PurchasedCar2", 1);
            }
            else if (ZPlayerPrefs.GetInt("PurchasedCar3") == 0)
            {
                ZPlayerPrefs.SetInt("PurchasedCar3", 1);
            }
            else if (ZPlayerPrefs.GetInt("PurchasedCar4") == 0)
            {
                ZPlayerPrefs.SetInt("PurchasedCar4", 1);
            }
            else if (ZPlayerPrefs.GetInt("PurchasedCar5") == 0)
            {
                ZPlayerPrefs.SetInt("PurchasedCar5", 1);
            }
            else if (ZPlayerPrefs.GetInt("PurchasedCar6") == 0)
            {
                ZPlayerPrefs.SetInt("PurchasedCar6", 1);
            }
            else if (ZPlayerPrefs.GetInt("PurchasedCar7") == 0)
            {
                ZPlayerPrefs.SetInt("PurchasedCar7", 1);
            }
            else if (ZPlayerPrefs.GetInt("PurchasedCar8") == 0)
            {
                ZPlayerPrefs.SetInt("PurchasedCar8", 1);
            }
            else if (ZPlayerPrefs.GetInt("PurchasedCar9") == 0)
            {
                ZPlayerPrefs.SetInt("PurchasedCar9", 1);
            }

        }
        else if (string.Equals(args.purchasedProduct.definition.id, Products[5], System.StringComparison.Ordinal))
        {

            //ADDING CASH

            ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") + 15000);

            MainMenuManager.instance.RefreshCash();

            PlayerPrefs.SetInt("FreeModSop", 1);
            PlayerPrefs.SetInt("AdsPurchase", 2);
            PlayerPrefs.SetInt("BannerInt", 1);
            // Same car-unlock chain as starterpack.
            if (ZPlayerPrefs.GetInt("PurchasedCar1") == 0)
            {
                ZPlayerPrefs.SetInt("PurchasedCar1", 1);
            }
            else if (ZPlayerPrefs.GetInt("PurchasedCar2") == 0)
            {
                ZPlayerPrefs.SetInt("PurchasedCar2", 1);
            }
            else if (ZPlayerPrefs.GetInt("PurchasedCar3") == 0)
            {
                ZPlayerPrefs.SetInt("PurchasedCar3", 1);
            }
            else if (ZPlayerPrefs.GetInt("PurchasedCar4") == 0)
            {
                ZPlayerPrefs.SetInt("PurchasedCar4", 1);
            }
            else if (ZPlayerPrefs.GetInt("PurchasedCar5") == 0)
            {
                ZPlayerPrefs.SetInt("PurchasedCar5", 1);
            }
            else if (ZPlayerPrefs.GetInt("PurchasedCar6") == 0)
            {
                ZPlayerPrefs.SetInt("PurchasedCar6", 1);
            }
            else if (ZPlayerPrefs.GetInt("PurchasedCar7") == 0)
            {
                ZPlayerPrefs.SetInt("PurchasedCar7", 1);
            }
            else if (ZPlayerPrefs.GetInt("PurchasedCar8") == 0)
            {
                ZPlayerPrefs.SetInt("PurchasedCar8", 1);
            }
            else if (ZPlayerPrefs.GetInt("PurchasedCar9") == 0)
            {
                ZPlayerPrefs.SetInt("PurchasedCar9", 1);
            }

        }
        else if (string.Equals(args.purchasedProduct.definition.id, Products[6], System.StringComparison.Ordinal))
        {

     
            //ADDING CASH

            ZPlayerPrefs.SetInt("Cash", ZPlayerPrefs.GetInt("Cash") + 93750);

            // mediumpacknew repeats the mediumcash reward: 93750 cash and AdsPurchase set to 2.
            MainMenuManager.instance.RefreshCash();
            PlayerPrefs.SetInt("AdsPurchase", 2);
        }
        // Every id is reported Complete, including "Lazimsiz", which has no branch, so the store
        // treats each transaction as finished.
        return PurchaseProcessingResult.Complete;
    }


    /// <summary>
    /// Only logs the product; no balance or flag changes on failure.
    /// </summary>
    public void OnPurchaseFailed(Product product, PurchaseFailureReason reason)
    {
      
        Debug.Log("Bu ürün satın alınamadı:" + product);
    }
}
