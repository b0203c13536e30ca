using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// In-app purchases: asks the store for a product and gives its items once the store reports it
/// paid, kept across scene loads.
/// </summary>
public class IAPManager : MonoBehaviour, IStoreListener
{
    public static IAPManager Instance;

    // Product ids as they are set up in the store.
    public const string TEN_SHIELDS = "tenshields";
    public const string CASH_BUNDLE = "cashbundle";
    public const string GOLD_BUNDLE = "goldbundle";
    public const string ENERGY_BUNDLE = "energybundle";
    public const string MEGA_BUNDLE = "megabundle";

    private IStoreController storeController;

    private void Awake()
    {
        if (Instance != null)
        {
            Destroy(gameObject);
        }
        else
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);
        }
    }

    private void Start()
    {
        ConfigurationBuilder builder = ConfigurationBuilder.Instance();
        builder.AddProduct(TEN_SHIELDS, ProductType.Consumable);
        builder.AddProduct(CASH_BUNDLE, ProductType.Consumable);
        builder.AddProduct(GOLD_BUNDLE, ProductType.Consumable);
        builder.AddProduct(ENERGY_BUNDLE, ProductType.Consumable);
        builder.AddProduct(MEGA_BUNDLE, ProductType.Consumable);
        UnityPurchasing.Initialize(this, builder);
    }

    public void PurchaseTenShields()
    {
        BuyProduct(TEN_SHIELDS);
    }

    public void PurchaseCashBundle()
    {
        BuyProduct(CASH_BUNDLE);
    }

    public void PurchaseGoldBundle()
    {
        BuyProduct(GOLD_BUNDLE);
    }

    public void PurchaseEnergyBundle()
    {
        BuyProduct(ENERGY_BUNDLE);
    }

    public void PurchaseMegaBundle()
    {
        BuyProduct(MEGA_BUNDLE);
    }

    private void BuyProduct(string productId)
    {
        // The store is asked only once it has answered Initialize in Start.
        if (storeController != null)
        {
            storeController.InitiatePurchase(productId);
        }
        else
        {
            Debug.Log("Purchase of " + productId + " failed: the store is not ready.");
        }
    }

    public void OnInitialized(IStoreController controller)
    {
        storeController = controller;
    }

    /// <summary>
    /// Called by the store only for a paid product. The mega bundle gives the items of all four
    /// others.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
        string productId = e.purchasedProduct.definition.id;
        // Each paid purchase counts once, the mega bundle too; the profile shows the count.
        PlayerPrefs.SetInt("ITEMSBOUGHT", PlayerPrefs.GetInt("ITEMSBOUGHT") + 1);

        if (productId == TEN_SHIELDS || productId == MEGA_BUNDLE)
        {
            PlayerPrefs.SetInt("SHIELDCOUNT", PlayerPrefs.GetInt("SHIELDCOUNT") + 10);
        }
        if (productId == CASH_BUNDLE || productId == MEGA_BUNDLE)
        {
            PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 5000);
        }
        if (productId == GOLD_BUNDLE || productId == MEGA_BUNDLE)
        {
            PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 500);
        }
        if (productId == ENERGY_BUNDLE || productId == MEGA_BUNDLE)
        {
            PlayerPrefs.SetInt("ENERGY", PlayerPrefs.GetInt("ENERGY") + 100);
        }

        // Refreshes the labels of whichever manager is loaded.
        if (GameManager.Instance != null)
        {
            GameManager.Instance.UpdateText();
        }
        if (MainMenuManager.Instance != null)
        {
            MainMenuManager.Instance.UpdateText();
        }
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        Debug.Log("Purchase of " + product.definition.id + " failed: " + failureReason);
    }
}
