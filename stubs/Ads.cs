// Заглушка рекламных сервисов Unity Ads (UnityEngine.Advertisements, UnityEngine.Monetization):
// реклама готова после Initialize, показ только пишет строку с её площадкой.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool initialized;

        public static void Initialize(string gameId, bool testMode)
        {
            initialized = true;
        }

        /// <summary>
        /// Readiness ignores placementId and becomes true for every placement as soon as Initialize
        /// runs. Unity Ads reports readiness per placement, once that placement has loaded.
        /// </summary>
        public static bool IsReady(string placementId)
        {
            return initialized;
        }

        public static class Banner
        {
            public static void Show(string placementId)
            {
                Console.WriteLine("ad: banner " + placementId + " shown");
            }

            public static void Hide(bool destroy)
            {
                Console.WriteLine("ad: banner hidden");
            }
        }
    }
}

namespace UnityEngine.Monetization
{
    public class PlacementContent
    {
        public string placementId;
    }

    public class ShowAdPlacementContent : PlacementContent
    {
        public void Show()
        {
            Console.WriteLine("ad: " + placementId + " shown");
        }
    }

    public static class Monetization
    {
        static bool initialized;

        public static void Initialize(string gameId, bool testMode)
        {
            initialized = true;
        }

        public static bool IsReady(string placementId)
        {
            return initialized;
        }

        public static PlacementContent GetPlacementContent(string placementId)
        {
            return new ShowAdPlacementContent { placementId = placementId };
        }
    }
}
