// Plain stand-ins for the ad, store and sign-in services (Unity Ads, Unity IAP, Google Play Games).
// Ads are ready once initialised and report Finished unless a test sets another result; the store
// answers unpaid unless a test marks a product paid; sign-in is refused unless a test signs in.
// Shown ads and the sign-in service's answers print one line each.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static bool initialized;
        /// <summary>Placements shown, in order ("" for the default one).</summary>
        public static readonly List<string> Shown = new List<string>();
        /// <summary>What a shown ad reports; tests set it.</summary>
        public static ShowResult Result = ShowResult.Finished;

        internal static void Reset() { initialized = false; Shown.Clear(); Result = ShowResult.Finished; }

        public static bool isSupported => true;
        /// <summary>
        /// The game id and test mode are ignored, and ads count as ready as soon as this is called,
        /// whereas Unity Ads is ready only once an ad has loaded.
        /// </summary>
        public static void Initialize(string gameId, bool testMode) => initialized = true;
        public static bool IsReady() => initialized;
        public static bool IsReady(string placementId) => initialized;
        public static void Show() => Show("", null);
        public static void Show(string placementId, ShowOptions showOptions)
        {
            Shown.Add(placementId);
            Console.WriteLine("Ad shown: " + placementId + " -> " + Result);
            // The callback runs at once, inside Show, whereas Unity Ads calls it only after the ad
            // is closed.
            showOptions?.resultCallback?.Invoke(Result);
        }
    }
}

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable }
    public enum PurchaseProcessingResult { Complete, Pending }
    public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }
    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

    public class ProductDefinition
    {
        public string id { get; internal set; }
        public ProductType type { get; internal set; }
    }

    public class Product
    {
        public ProductDefinition definition { get; internal set; }
        public bool hasReceipt { get; internal set; }
        /// <summary>
        /// Always true here; the real store reports this per product.
        /// </summary>
        public bool availableToPurchase => true;
        public override string ToString() => definition.id;
    }

    public class ProductCollection
    {
        internal readonly List<Product> all = new List<Product>();
        public Product WithID(string id) => all.FirstOrDefault(p => p.definition.id == id);
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; internal set; }
    }

    public interface IExtensionProvider { }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
    }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> definitions = new List<ProductDefinition>();
        public static ConfigurationBuilder Instance(StandardPurchasingModule module) => new ConfigurationBuilder();
        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            definitions.Add(new ProductDefinition { id = id, type = type });
            return this;
        }
    }

    public static class UnityPurchasing
    {
        static readonly HashSet<string> paid = new HashSet<string>();

        /// <summary>For tests only: the next purchase of this product goes through as paid.</summary>
        public static void MarkPaid(string productId) => paid.Add(productId);
        internal static void Reset() => paid.Clear();

        class Store : IStoreController, IExtensionProvider
        {
            public IStoreListener listener;
            public ProductCollection products { get; } = new ProductCollection();
            public void InitiatePurchase(Product product)
            {
                if (paid.Remove(product.definition.id))
                {
                    if (product.definition.type == ProductType.NonConsumable) product.hasReceipt = true;
                    // The listener is called synchronously, and a returned Pending result is
                    // ignored, whereas Unity IAP keeps such a purchase pending until it is
                    // confirmed.
                    listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
                }
                else listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
            }
        }

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var store = new Store { listener = listener };
            foreach (ProductDefinition d in builder.definitions) store.products.all.Add(new Product { definition = d });
            // OnInitialized is called at once and OnInitializeFailed never is, whereas Unity IAP
            // answers asynchronously and can fail.
            listener.OnInitialized(store, store);
        }
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ILocalUser
    {
        public static PlayGamesPlatform Instance { get; private set; } = new PlayGamesPlatform();
        bool signedIn;
        /// <summary>Achievements unlocked, scores reported and leaderboards shown while signed in.</summary>
        public readonly List<string> Unlocked = new List<string>();
        public readonly List<long> Scores = new List<long>();
        public int LeaderboardShown;

        internal static void Reset() => Instance = new PlayGamesPlatform();

        /// <summary>For tests only: the player is signed in.</summary>
        public void SignInForTest() => signedIn = true;

        public static PlayGamesPlatform Activate() => Instance;
        public bool IsAuthenticated() => signedIn;
        /// <summary>
        /// No sign-in happens here: the callback just gets whether a test signed in.
        /// </summary>
        public void Authenticate(Action<bool> callback) => callback(Answer("sign-in", "granted"));

        public void UnlockAchievement(string achievementID, Action<bool> callback)
        {
            if (Answer("achievement " + achievementID, "unlocked")) Unlocked.Add(achievementID);
            callback(signedIn);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (Answer("score " + score, "reported")) Scores.Add(score);
            callback(signedIn);
        }

        public void ShowLeaderboardUI(string leaderboardId)
        {
            if (Answer("leaderboard", "shown")) LeaderboardShown++;
        }

        /// <summary>Prints what the service did with a call, as the ads do.</summary>
        bool Answer(string call, string done)
        {
            Console.WriteLine("Play Games: " + call + " -> " + (signedIn ? done : "refused, not signed in"));
            return signedIn;
        }
    }
}
