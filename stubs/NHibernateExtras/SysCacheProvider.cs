// Stand-in for NHibernate.Caches.SysCache.SysCacheProvider (the NHibernate.Caches.SysCache package is not served).
// It hands on to NHibernate's in-memory cache provider; no mapping asks for a second-level cache.
namespace NHibernate.Caches.SysCache
{
    public class SysCacheProvider : NHibernate.Cache.HashtableCacheProvider
    {
    }
}
