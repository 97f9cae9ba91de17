// Stand-in for the vendor's QdHandle engine: the bidder keys it files a bid bill under, and its database kinds.
namespace QdHandle
{
    public static class Constant
    {
        /// <summary>投标人</summary>
        public static class Biddinginfo
        {
            /// <summary>投标清单所在的单位键</summary>
            public const string AREACODE_GUID = "2100001";
            public const string AREACODE_NAME = "投标人";
        }
    }
}

namespace DataBaseInterFace
{
    /// <summary>业务数据库的种类</summary>
    public enum DbProviderType
    {
        SQLite
    }
}
