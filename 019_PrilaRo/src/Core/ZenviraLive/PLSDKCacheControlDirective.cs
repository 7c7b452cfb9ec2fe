using System;

namespace PrilaRo.Core.ZenviraLive
{
    /// <summary>
    /// Bit flags that can be combined with |. FORCE_RELOAD is LOAD + DROP, that is 0x400 + 0x800 =
    /// 0xC00. Since DEFAULT_VERIFY is 0, a check for it with HasFlag is always true.
    /// </summary>
    [Flags]
    public enum PLSDKCacheControlDirective : uint
    {
        DEFAULT_VERIFY = 0x00000000,
        // EXISTS: cache control directive indicating if you are checking for existence.
        EXISTS = 0x00000100,
        //  LOAD: cache control directive indicating if you are loading from the cache.
        LOAD = 0x00000400,
        //  DROP: cache control directive indicating if you are dropping request from cache.
        DROP = 0x00000800,
        //  Does not affect CacheControlInfo
        FORCE_RELOAD = (LOAD + DROP),
        //  KEEP_CONNECTION: keep the request connection open for subsequent calls to the service
        KEEP_CONNECTION = 0x00002000,
        //  CLOSE_CONNECTION: close the request connection
        CLOSE_CONNECTION = 0x00004000,
        //  INHIBIT_ONLINE: control flag indicating whether or not to inhibit the web request so that
        //      only locally cached service data may be obtained
        INHIBIT_ONLINE = 0x00010000,
        //  QUICK_REFRESH: cache control directive indicating whether the request is willing
        //      to accept a stale response from the cache on expiration of the cache entry (s-maxage).
        QUICK_REFRESH = 0x00100000,
        //  UPDATE_NON_LATEST: cache control directive indicating to update the cache entry even
        //      when the server returns a non-latest version
        UPDATE_NON_LATEST = 0x00800000
    }
}
