using System;
using System.Runtime.InteropServices;

/// <summary>
/// Repräsentiert eine native Struktur, deren erstes Feld ihre Größe enthält.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
internal sealed class NativeStructHeader
{
    public UInt32 cbSize;
    public UInt32 reserved1;
    public UInt32 reserved2;
    public UInt32 reserved3;
    public UInt32 reserved4;
    public UInt32 reserved5;
    public UInt32 reserved6;
    public UInt32 reserved7;
    public UInt32 reserved8;

    public NativeStructHeader()
    {
        // The size comes from the marshaled layout. Nine UInt32 fields give 36 bytes.
        cbSize = (UInt32)Marshal.SizeOf(typeof(NativeStructHeader));
    }
}
