/*
 * Manages one reserved block of Windows virtual address space as a page-granular heap. The
 * constructor reserves the block, Alloc commits pages from it and Free decommits them. Free space
 * is kept in regions as byte offsets from poolPtr and is handed out first-fit from the front of a
 * region. The sizes field records each committed block's length so Free knows how much to return.
 * Free appends and sorts regions, and the next Alloc merges touching neighbours; when nothing
 * fits, LowMemoryRequest is raised before a single retry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Welsario.Framework
{
    public class VirtualPool : IMemoryPoolWithInfo
    {
        [DllImport("kernel32.dll")]
        public static extern void GetSystemInfo([MarshalAs(UnmanagedType.Struct)] ref SYSTEM_INFO lpSystemInfo);

        private IntPtr poolPtr;
        private int pageSize;
        private readonly long poolSize;

        /// <summary>
        /// Mirrors the Win32 SYSTEM_INFO layout, so field order must stay as declared for
        /// marshalling to fill the right fields; only dwPageSize is read.
        /// </summary>
        public struct SYSTEM_INFO {
            internal _PROCESSOR_INFO_UNION uProcessorInfo;
            public UInt32 dwPageSize;
            public IntPtr lpMinimumApplicationAddress;
            public IntPtr lpMaximumApplicationAddress;
            public IntPtr dwActiveProcessorMask;
            public UInt32 dwNumberOfProcessors;
            public UInt32 dwProcessorType;
            public UInt32 dwAllocationGranularity;
            public UInt16 dwProcessorLevel;
            public UInt16 dwProcessorRevision;
        }

        /// <summary>
        /// dwOemId shares its four bytes with wProcessorArchitecture at offset 0 and wReserved at
        /// offset 2, reproducing the native union.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct _PROCESSOR_INFO_UNION {
            [FieldOffset(0)]
            internal UInt32 dwOemId;
            [FieldOffset(0)]
            internal UInt16 wProcessorArchitecture;
            [FieldOffset(2)]
            internal UInt16 wReserved;
        }

        public long PoolSize { get { return poolSize; } }
        /// <summary>
        /// Sums scattered gaps, so it can exceed what a single Alloc can obtain.
        /// </summary>
        public long FreeSize
        {
            get
            {
                lock (regions)
                    return regions.Select(w => w.Size).Sum();
            }
        }

        /// <summary>
        /// Yields 0 when no region is left. Touching regions are only joined at the start of Alloc,
        /// so right after Free this can be smaller than the block Alloc would find.
        /// </summary>
        public long MaxFreeRegionSize
        {
            get
            {
                lock (regions)
                    return regions.Select(w => w.Size).DefaultIfEmpty(0).Max();
            }
        }

        /// <summary>
        /// Raised from Alloc while __low_req_lock is held; handlers that call Free make room for
        /// the single retry that follows.
        /// </summary>
        public event EventHandler LowMemoryRequest;
        private readonly List<Region> regions = new List<Region>();
        /// <summary>
        /// Maps each committed block address to its rounded size; TryAlloc writes it and Free
        /// consumes it.
        /// </summary>
        private readonly Dictionary<IntPtr, long> sizes = new Dictionary<IntPtr, long>();
        private readonly object __low_req_lock = new object();

        /// <summary>
        /// Only reserves address space; nothing is committed until Alloc. With tryAllocateSmaller
        /// each failed reservation shrinks the request to 90%, e.g. 1000 MB, then 900 MB, then 810
        /// MB, otherwise the first failure throws. PoolSize reports the size finally reserved.
        /// </summary>
        public VirtualPool(long poolSize, bool tryAllocateSmaller)
        {
            this.poolSize = poolSize;
            SYSTEM_INFO sys_info = new SYSTEM_INFO();
            GetSystemInfo(ref sys_info);
            pageSize = (int)sys_info.dwPageSize;
            while (true)
            {
                poolPtr = VirtualAlloc(IntPtr.Zero, (UIntPtr)poolSize, AllocationType.RESERVE, MemoryProtection.READWRITE);
                if (poolPtr != IntPtr.Zero)
                    break;
                if (poolPtr == IntPtr.Zero && !tryAllocateSmaller)
                    throw new InvalidOperationException("No memory for pool allocation");
                if (poolPtr == IntPtr.Zero && tryAllocateSmaller)
                    poolSize = (poolSize * 90) / 100; // Try 90% and so on. Maybe it's not the most optimal
            }
            regions.Add(new Region { Start = 0, End = poolSize });
            this.poolSize = poolSize;
        }

        /// <summary>
        /// Rounds size up to whole pages: with 4096-byte pages, 5000 becomes 5000 + 4096 - 904 =
        /// 8192, while 8192 stays as is. Touching free regions are merged first so a request can
        /// span blocks freed separately.
        /// </summary>
        public IntPtr Alloc(int size) {
            if (size % pageSize != 0)
                size = size + pageSize - (size % pageSize);

            lock (regions)
                MergeRegions();
            IntPtr addr = TryAlloc(size);
            // If the retry after the event also fails, the caller gets an exception, never
            // IntPtr.Zero.
            if (addr == IntPtr.Zero) {
                lock (__low_req_lock) {
                    if (LowMemoryRequest != null)
                        LowMemoryRequest(this, EventArgs.Empty);
                    addr = TryAlloc(size);
                    if (addr == IntPtr.Zero)
                        throw new InvalidOperationException("There is no pool memory available");
                }
            }
            return addr;
        }

        /// <summary>
        /// Carves the block off the front of the first region large enough by advancing its Start.
        /// It returns IntPtr.Zero when no region fits, which Alloc uses to start the low-memory
        /// path.
        /// </summary>
        private IntPtr TryAlloc(int size) {
            lock (regions) {
                foreach (var region in regions) {
                    if (region.Size >= size) {
                        long ptr_corrected = region.Start;
                        region.Start += size;
                        // Region offsets are relative to the reservation; adding poolPtr gives the
                        // absolute address.
                        IntPtr ptr = new IntPtr(poolPtr.ToInt64() + ptr_corrected);
                        sizes[ptr] = size;
                        // Commits just this block's pages inside the reserved range; any result
                        // other than ptr means the commit failed.
                        if (VirtualAlloc(ptr, (UIntPtr)size, AllocationType.COMMIT, MemoryProtection.READWRITE) != ptr)
                            throw new InvalidOperationException("Memory allocation failed");
                        // An exactly consumed region is dropped; the return below ends the
                        // enumeration, so the list is not iterated after the change.
                        if (region.Size == 0) {
                            regions.Remove(region);
                        }
                        // Reports the committed unmanaged memory to the GC; Free removes the same
                        // amount.
                        GC.AddMemoryPressure(size);
                        return ptr;
                    }
                }
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// ptr must come from Alloc and not be freed yet, or the sizes lookup throws
        /// KeyNotFoundException. The block's offset range returns to regions and its pages are
        /// decommitted while the reservation stays.
        /// </summary>
        public void Free(IntPtr ptr) {
            lock (regions) {
                long size = sizes[ptr];
                long committed = ptr.ToInt64() - poolPtr.ToInt64();
                regions.Add(new Region {
                    Start = committed,
                    End = committed + sizes[ptr]
                });
                sizes.Remove(ptr);
                GC.RemoveMemoryPressure(size);
                if (!VirtualFree(ptr, (UIntPtr)size, (uint)ReleaseType.MEM_DECOMMIT))
                    throw new InvalidOperationException();
                // MergeRegions only compares each region with the next one, so it needs the list
                // ordered by Start.
                regions.Sort((w1, w2) => w1.Start.CompareTo(w2.Start));
            }
        }

        /// <summary>
        /// Half-open byte range [Start, End) of free space, as offsets from poolPtr.
        /// </summary>
        private class Region {
            public long Start;
            public long End;
            public long Size {
                get {
                    return End - Start;
                }
            }
        }

        /// <summary>
        /// When a region ends where the next begins, the two become one and i steps back so the
        /// grown region is tested against its new neighbour: [0,4096), [4096,8192), [8192,12288)
        /// collapse to [0,12288). Callers hold the regions lock.
        /// </summary>
        private void MergeRegions() {
            for (int i = 0; i < regions.Count - 1; i++)
            {
                Region current = regions[i];
                Region next = regions[i + 1];
                if (current.End == next.Start)
                {
                    regions[i].End = next.End;
                    regions.RemoveAt(i + 1);
                    i--;
                }
            }
        }

        /// <summary>
        /// MEM_RELEASE requires a size of zero and frees the whole reservation. Later Alloc calls
        /// find no regions and throw after raising LowMemoryRequest.
        /// </summary>
        public void FreePool()
        {
            lock (regions)
            {
                if (poolPtr != IntPtr.Zero)
                {
                    if (!VirtualFree(poolPtr, UIntPtr.Zero, (uint)ReleaseType.MEM_RELEASE))
                        throw new InvalidOperationException();
                }
                poolPtr = IntPtr.Zero;
                regions.Clear();
            }
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool VirtualFree(IntPtr lpAddress, UIntPtr dwSize, uint dwFreeType);

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern IntPtr VirtualAlloc(IntPtr lpAddress, UIntPtr dwSize, AllocationType flAllocationType, MemoryProtection flProtect);

        [Flags]
        enum AllocationType : uint {
            COMMIT = 4096,
            RESERVE = 8192,
            RESET = 524288,
            LARGE_PAGES = 536870912,
            PHYSICAL = 4194304,
            TOP_DOWN = 1048576,
            WRITE_WATCH = 2097152,
        }

        [Flags]
        enum MemoryProtection : uint {
            EXECUTE = 16,
            EXECUTE_READ = 32,
            EXECUTE_READWRITE = 64,
            EXECUTE_WRITECOPY = 128,
            NOACCESS = 1,
            READONLY = 2,
            READWRITE = 4,
            WRITECOPY = 8,
            GUARD_Modifierflag = 256,
            NOCACHE_Modifierflag = 512,
            WRITECOMBINE_Modifierflag = 1024,
        }

        /// <summary>
        /// Free decommits single blocks; FreePool releases the reservation.
        /// </summary>
        [Flags]
        enum ReleaseType : uint {
            MEM_DECOMMIT = 0x4000,
            MEM_RELEASE = 0x8000,
        }
    }
}
