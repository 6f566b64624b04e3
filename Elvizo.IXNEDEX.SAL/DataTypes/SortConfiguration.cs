/*
 * Holds sort tuning values: internal and external cache sizes as raw ints and a flag for using a
 * compressed stream. All are plain properties that read 0 or false until set.
 */
namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    public class SortConfiguration
    {
        public int internalCacheSize { get { return _internalCacheSize; } set { _internalCacheSize = value; } }
        public int externalCacheSize { get { return _externalCacheSize; } set { _externalCacheSize = value; } }
        public bool useCompressedStream { get { return _useCompressedStream; } set { _useCompressedStream = value; } }

        private int _internalCacheSize;
        private int _externalCacheSize;
        private bool _useCompressedStream;

        public SortConfiguration() : base()
        {
        }
    }
}
