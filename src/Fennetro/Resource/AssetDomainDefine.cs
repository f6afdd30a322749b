/*
 * Shared, mutable holder for the domain values, created eagerly so it starts non-null.
 */
namespace Fennetro.Resource
{
    public static class AssetDomainDefine
    {
        //原生层给出的网络与资源域
        public static DomainType domainType = new DomainType();

        public class DomainType
        {
            public ResNetType Net;
            public int Res;
        }
    }
}
