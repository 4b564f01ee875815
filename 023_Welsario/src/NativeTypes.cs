using System.Runtime.InteropServices;

/// <summary>
/// Native image record of the former C++/CLI code: the plane's data pointer, its row stride
/// (width), and its size in pixels (nx, ny; height is ny). The pointer has 8 bytes on 64-bit, so
/// the record is 24 bytes; code indexes records with sizeof(image).
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct image
{
    [FieldOffset(0)] public void* data;
    [FieldOffset(8)] public int width;
    [FieldOffset(12)] public int nx;
    [FieldOffset(16)] public int ny;
    [FieldOffset(16)] public int height;
}

/// <summary>
/// Native 3D point: three floats, 12 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct vector3
{
    public float x;
    public float y;
    public float z;
}

/// <summary>
/// Native vessel graph and its edge record, read by byte offsets (edges from offset 12, 36-byte
/// edges) in the code that removes edges. Nothing in the managed code builds one.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
public struct graph
{
}

[StructLayout(LayoutKind.Sequential, Size = 36)]
public struct graphedge
{
}

/// <summary>
/// Native 8-bit scratch plane record: data pointer, then width, height and size (width * height).
/// The pointer has 8 bytes on 64-bit, so the record is 24 bytes; code indexes records with
/// sizeof(cimage).
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct cimage
{
    [FieldOffset(0)] public byte* data;
    [FieldOffset(8)] public int width;
    [FieldOffset(12)] public int height;
    [FieldOffset(16)] public int size;
}

/// <summary>
/// Native tree of vessel graphs; built only by the native vessel tracking, which is not part of
/// this code.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct treegraphs
{
}
