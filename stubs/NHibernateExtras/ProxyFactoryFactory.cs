// Stand-in for NHibernate.ByteCode.Castle.ProxyFactoryFactory (the NHibernate.ByteCode.Castle package is not served).
// NHibernate 3.3 has its own proxy factory; this type hands on to it.
namespace NHibernate.ByteCode.Castle
{
    public class ProxyFactoryFactory : NHibernate.Bytecode.DefaultProxyFactoryFactory
    {
    }
}
