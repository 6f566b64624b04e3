using System;

namespace Elvizo.IXNEDEX.Controls
{
    /// <summary>
    /// The pattern editors a <see cref="DataTypeFormatEditor"/> shows, one flag each.
    /// </summary>
    [Flags]
    public enum DataTypeFormatEditorMode
    {
        None = 0,
        Date = 1,
        Time = 2,
        DateTime = 4,
        Int = 8,
        Long = 16,
        Float = 32,
        Double = 64,
        BigDecimal = 128,
        Wholes = 256,
        Decimals = 512
    }
}
