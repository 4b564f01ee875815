/*
 * Two fixed-layout structs expose static pointer-based copy helpers: NativeBlock hands its copy to
 * Module1.CopyBlockWord, while NativeWord copies its own value directly.
 */
using System.Runtime.InteropServices; 
using Microsoft.VisualC; 
using System.Runtime.CompilerServices; 
 
namespace NativeStd
{
	[NativeCppClass]
	[MiscellaneousBits(64)]
	[DebugInfoInPDB]
	internal struct NativeBlock
	{
		[SpecialName]
		public unsafe static void CopyFrom(NativeBlock* destination, NativeBlock* source)
		{
			// The copy is delegated entirely to CopyBlockWord with the destination first.
			Module1.CopyBlockWord(destination, source);
		}
	
	}
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct NativeWord
{
	[SpecialName]
		public unsafe static void CopyFrom(NativeWord* destination, NativeWord* source)
	{
		*(int*)destination = *(int*)source;
	}

}
