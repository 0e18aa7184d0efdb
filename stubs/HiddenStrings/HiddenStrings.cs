// Stand-in for the three hidden-string classes that the programs' obfuscator added and that the
// repository lacks: StringTable.Lookup (PDFSizeReduction), jldsfY4I9aVEODQn4Y.StringLookup
// (스마트PDF뷰어) and zhmundf0MLO6rnmSPh.ResourceUnpacker (심플PDF뷰어). Their data is not in the
// repository and is not decoded or replaced: every lookup returns string.Empty.

namespace StringTable
{
    public static class Lookup
    {
        public static string hsXfo2dyj5(int id)
        {
            return string.Empty;
        }
    }
}

namespace jldsfY4I9aVEODQn4Y
{
    public static class StringLookup
    {
        public static string Q9PlTH5nqD(int id)
        {
            return string.Empty;
        }
    }
}

namespace zhmundf0MLO6rnmSPh
{
    public static class ResourceUnpacker
    {
        public static string DecryptResourceString(int id)
        {
            return string.Empty;
        }
    }
}
