// Stand-in for the admob plugin, an ad service that isn't rebuilt here: it prints the banner that
// it would request.
using System;

namespace admob
{
    public enum AdSize { BannerLarge }

    public enum AdPosition { TOP_CENTER }

    public class Admob
    {
        static readonly Admob instance = new Admob();

        public static Admob Instance() => instance;

        public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName) =>
            Console.WriteLine($"[admob] banner {instanceName}: {size} at {position}, margin {marginY}");
    }
}
