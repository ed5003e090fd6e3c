/*
 * Hidden-string accessors of the SDK. The encoded texts are not part of these sources, so each
 * accessor returns its own name as the placeholder "[name]" and decodes nothing.
 */
namespace zt.b
{
}

namespace TalleVik
{
    internal static class f
    {
        public static string be()
        {
            return "[be]";
        }

        public static string bg()
        {
            return "[bg]";
        }

        public static string bh()
        {
            return "[bh]";
        }

        public static string bk()
        {
            return "[bk]";
        }

        public static string bm()
        {
            return "[bm]";
        }

        public static string bp()
        {
            return "[bp]";
        }

        public static string bq()
        {
            return "[bq]";
        }

        public static string bt()
        {
            return "[bt]";
        }

        public static string bv()
        {
            return "[bv]";
        }

        public static string bw()
        {
            return "[bw]";
        }

        public static string ca()
        {
            return "[ca]";
        }

        public static string cb()
        {
            return "[cb]";
        }

        public static string cc()
        {
            return "[cc]";
        }

        public static string cd()
        {
            return "[cd]";
        }

        public static string ce()
        {
            return "[ce]";
        }

        public static string cf()
        {
            return "[cf]";
        }

        public static string cg()
        {
            return "[cg]";
        }

        public static string ch()
        {
            return "[ch]";
        }

        public static string ci()
        {
            return "[ci]";
        }

        public static string cq()
        {
            return "[cq]";
        }

        public static string dc()
        {
            return "[dc]";
        }

        public static string dd()
        {
            return "[dd]";
        }

        public static string de()
        {
            return "[de]";
        }

        public static string df()
        {
            return "[df]";
        }

        public static string dg()
        {
            return "[dg]";
        }

        public static string dh()
        {
            return "[dh]";
        }

        public static string di()
        {
            return "[di]";
        }

        public static string dj()
        {
            return "[dj]";
        }

        public static string dq()
        {
            return "[dq]";
        }

        public static string dw()
        {
            return "[dw]";
        }

        public static string dx()
        {
            return "[dx]";
        }

        public static string dy()
        {
            return "[dy]";
        }

        public static string dz()
        {
            return "[dz]";
        }

        public static string ea()
        {
            return "[ea]";
        }

        public static string eb()
        {
            return "[eb]";
        }

        public static string ec()
        {
            return "[ec]";
        }

        public static string ed()
        {
            return "[ed]";
        }

        public static string ee()
        {
            return "[ee]";
        }

        public static string ef()
        {
            return "[ef]";
        }

        public static string eg()
        {
            return "[eg]";
        }

        public static string eh()
        {
            return "[eh]";
        }

        public static string ei()
        {
            return "[ei]";
        }
    }

    internal static class Z_FEKL_Time
    {
        public static string cp()
        {
            return "[cp]";
        }
    }
}
