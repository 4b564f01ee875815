/*
 * Keeps decoded ImageBuffers for DirectImageBufferProxy objects, restoring them from each proxy's
 * BufferStore on demand and evicting the least recently used ones. GetBuffer and IsInCache stamp
 * entries with a rising access counter, and Clean walks entries newest first, disposing those past
 * the configured byte budget unless LockBuffer has given them a nonzero lock count. Clean runs
 * every five seconds from a timer, and also from GetBuffer before an allocation when space looks
 * tight. Every shown access to the three dictionaries happens while holding the top_buffers lock.
 */
namespace Welsario.Imaging
{
  using System;
  using System.Linq;
  using System.Collections.Generic;
  using System.Threading;
  using System.Diagnostics;
  using Welsario.EntLib.Logging;
  using System.Drawing.Imaging;
  using Welsario.Framework;

  /// <summary>
  /// Implementation of mechanism to minimize the count of created ImageBuffers using DirectImageBufferProxy class
  /// </summary>
  internal static class DirectImageBufferProxyCache
  {
    /// <summary>
    /// Recency stamp source: higher means more recently used. Access increments before storing, so
    /// stamps start at 2 and 0 is never produced by an access.
    /// </summary>
    static long currentAccessTime = 1;
    static WeakKeyDictionary<DirectImageBufferProxy, long> lastAccess;
    /// <summary>
    /// Cached buffer per proxy; the presence of an entry here is what IsInCache and GetBuffer treat
    /// as cached.
    /// </summary>
    static WeakKeyDictionary<DirectImageBufferProxy, ImageBuffer> top_buffers;
    /// <summary>
    /// Lock count per proxy from LockBuffer; any proxy with an entry is skipped by eviction and by
    /// RemoveFromCache.
    /// </summary>
    static WeakKeyDictionary<DirectImageBufferProxy, int> handled_buffers;

    static DirectImageBufferProxyCache()
    {
      lastAccess = new WeakKeyDictionary<DirectImageBufferProxy, long>();
      top_buffers = new WeakKeyDictionary<DirectImageBufferProxy, ImageBuffer>();
      handled_buffers = new WeakKeyDictionary<DirectImageBufferProxy, int>();
      cleanTimer = new Timer(
        CleanTimer, 
        null, 
        TimeSpan.FromSeconds(5), // first call after 5 seconds
        TimeSpan.FromSeconds(5) // call timer each 5 seconds
        );
    }
   
    static void CleanTimer(object state)
    {
      // Cleaning is skipped while more than half of the pool is free; with no pool it always
      // cleans.
      if ( ImageBuffer.ImageBufferPool != null && ImageBuffer.ImageBufferPool.FreeSize > ImageBuffer.ImageBufferPool.PoolSize / 2 )
        return;
      Clean();
    }

    internal static DirectImageBufferProxy[] GetCachedNotHandled()
    {
      lock ( top_buffers )
      {
        // Returns cached proxies that currently have no lock count.
        return top_buffers.Alive.Where( w => !handled_buffers.ContainsKey( w.Key ) ).Select( w => w.Key ).ToArray();
      }
    }

    static void Clean()
    {
      // Locking the timer object keeps a timer run and a GetBuffer-triggered run of Clean from
      // overlapping.
      lock ( cleanTimer )
      {
        var objectsToClean = new List<DirectImageBufferProxy>();
        long lockedSize = 0;
        long idealSize = 0;
        long cleanedSize = 0;
        long TotalCount = 0;

        long elapsed = 0;
        lock ( top_buffers )
        {

          Stopwatch stopWatch = new Stopwatch();
          stopWatch.Start();


          // The setting is in megabytes; 256 gives a budget of 268,435,456 bytes.
          long maxSize = LocalSettings.Instance.DirectImageCache2 * 1024L * 1024L;
          // Newest first, so the running total reaches the budget on recent entries, and
          // everything from the first entry that pushes it over is evicted. With a 100 MB budget
          // and 40 MB buffers, the first two total 80 MB and the third (120 MB) and all older ones
          // are evicted.
          foreach ( KeyValuePair<DirectImageBufferProxy, long> v in lastAccess.Alive.OrderByDescending( w => w.Value ) )
          {
            if ( v.Key == null )
            {
              Log.WriteCritical( "Very strange error in DirectImageBufferProxyCache clean method" );
              continue;
            }
            int size = v.Key.Width * v.Key.Height * v.Key.Format.BytesPerPixel;
            TotalCount += size;
            // A stamp of 0 marks an entry for eviction regardless of the budget.
            if ( TotalCount > maxSize || v.Value == 0 )
            {
              if ( !handled_buffers.ContainsKey( v.Key ) )
              {
                objectsToClean.Add( v.Key );
                cleanedSize += size;
              }
              else
              {
                // Locked entries over budget stay cached and are only tallied for the log line.
                lockedSize += size;
              }
            }
          }

          foreach ( var dude in objectsToClean )
          {
            ImageBuffer buf;
            if ( top_buffers.TryGetValue( dude, out buf ) )
            {
              if ( !buf.Disposed )
              {
                buf.Dispose();
              }
            }
            lastAccess.Remove( dude );
            top_buffers.Remove( dude );
          }

          stopWatch.Stop();
          elapsed = stopWatch.ElapsedMilliseconds;
        }
        if ( objectsToClean.Count > 0 )
        {
          long poolSize = 0;
          long poolFreeSize = 0;
          long maxFreeRegion = 0;
          if ( ImageBuffer.ImageBufferPool != null )
          {
            poolSize = ImageBuffer.ImageBufferPool.PoolSize;
            poolFreeSize = ImageBuffer.ImageBufferPool.FreeSize;
            maxFreeRegion = ImageBuffer.ImageBufferPool.MaxFreeRegionSize;
          }
          
          Log.WriteVerbose(
            string.Format(
            "Cleaning thread, cleaned {0} buffers ({6} ms)\r\nAll memory ({1} Mb). Cleaned memory ({2} Mb), Locked memory ({3} Mb)\r\nPool size ({4} Mb), Free pool size ({5} Mb), MaxFreeRegion size ({7} Mb)",
            objectsToClean.Count, TotalCount / 1024 / 1024, cleanedSize / 1024 / 1024, lockedSize / 1024 / 1024, poolSize / 1024/1024, poolFreeSize/1024/1024, elapsed, maxFreeRegion/1024/1024
              )
            );
        }
      }
    }

    public static ImageBuffer GetBuffer( DirectImageBufferProxy proxy )
    {
      // Locking the proxy keeps two threads from restoring the same proxy twice.
      lock ( proxy )
      {
        ImageBuffer result;
        long currentSize;
        // Cached
        lock ( top_buffers )
        {
          if ( top_buffers.TryGetValue( proxy, out result ) )
          {
            Access( proxy );
            return result;
          }

          // Not cached

          //sum size
          currentSize = top_buffers.Alive.Select( w => w.Value ).Select( w => (long)w.Width * (long)w.Height * (long)w.Format.BytesPerPixel ).Sum();
        }
        // Cleans before allocating when the cache holds over half the pool, or when four times the
        // requested size exceeds the largest free region; a 1000x1000 image at 2 bytes per pixel
        // needs 2 MB, so a region under 8 MB triggers a clean.
        if ( ImageBuffer.ImageBufferPool != null && ( currentSize > ImageBuffer.ImageBufferPool.PoolSize / 2 || proxy.Width*proxy.Height * proxy.Format.BytesPerPixel*4 > ImageBuffer.ImageBufferPool.MaxFreeRegionSize ) )
        {
          Clean();
        }

        // Restore runs outside the top_buffers lock so other proxies can be served meanwhile.
        result = RestoreImageBuffer( proxy );
        lock ( top_buffers )
        {
          Access( proxy );
          top_buffers[proxy] = result;
        }
        return result;
      }
    }

    /// <summary>
    /// Callers hold the top_buffers lock, which keeps the counter and lastAccess consistent.
    /// </summary>
    private static void Access(DirectImageBufferProxy proxy)
    {
      currentAccessTime++;
      lastAccess[proxy] = currentAccessTime;
    }

    /// <summary>
    /// Increments a per-proxy count; nested locks need the same number of UnLockBuffer calls.
    /// </summary>
    internal static void LockBuffer( DirectImageBufferProxy proxy )
    {
      lock ( top_buffers )
      {
        int count = 0;
        if ( !handled_buffers.TryGetValue( proxy, out count ) )
          count = 0;
        handled_buffers[proxy] = count + 1;
      }
    }

    internal static void UnLockBuffer( DirectImageBufferProxy proxy )
    {
      lock ( top_buffers )
      {
        int count = 0;
        if ( !handled_buffers.TryGetValue( proxy, out count ) )
          count = 0;
        // At count 1, or for a proxy never locked, the entry is removed, so the count never goes
        // below zero.
        if ( count > 1 )
          handled_buffers[proxy] = count - 1;
        else
          handled_buffers.Remove( proxy );
      }
    }

    private static ImageBuffer RestoreImageBuffer( DirectImageBufferProxy proxy )
    {
      lock ( proxy )
      {
        var restoreBufferStore = proxy.BufferStore;
        try
        {
          ImageBuffer result = new ImageBuffer( proxy.Width, proxy.Height, proxy.Format );
          restoreBufferStore.Restore( result );
          return result;
        }
        catch ( Exception ex )
        {
          Log.WriteCritical( ex );
          // When not rethrowing, a placeholder buffer of the same size is returned instead.
          if ( DirectImageBufferProxy.ThrowExceptionOnLoadFail )
            throw;
          
          var res = new ImageBuffer(proxy.Width, proxy.Height, proxy.Format);

          // Fills the four quadrants of the placeholder with the values 0, 255, 100 and 200.
          int W = proxy.Width / 2;
          int H = proxy.Height / 2;
          using ( var subImage = res.GetSubImage( new System.Drawing.Rectangle( 0, 0, W, H )) )
          {
            subImage.Initialize( 0 );
          }
          using ( var subImage = res.GetSubImage( new System.Drawing.Rectangle( W, H, W, H )))
          {
            subImage.Initialize( 255);
          }
          using ( var subImage = res.GetSubImage( new System.Drawing.Rectangle( W, 0, W, H )) )
          {
            subImage.Initialize(100);
          }
          using ( var subImage = res.GetSubImage( new System.Drawing.Rectangle( 0, H, W, H )) )
          {
            subImage.Initialize(200);
          }
          return res;
        }
      }
    }

    /// <summary>
    /// Detaches a cached buffer without disposing it and returns it; the cache no longer tracks it.
    /// Returns null if the proxy is locked or not cached.
    /// </summary>
    public static ImageBuffer RemoveFromCache( DirectImageBufferProxy proxy )
    {
      lock ( top_buffers )
      {
        if ( handled_buffers.ContainsKey( proxy ) )
          return null;
        if ( lastAccess.ContainsKey( proxy ) )
        {
          lastAccess[proxy] = 0;
          ImageBuffer res;
          if ( top_buffers.TryGetValue( proxy, out res ) )
          {
            top_buffers.Remove( proxy );
            lastAccess.Remove( proxy );
            return res;
          }
        }
      }
      return null;
    }

    /// <summary>
    /// A positive check counts as an access, refreshing the entry's recency.
    /// </summary>
    public static bool IsInCache( DirectImageBufferProxy proxy )
    {
      lock ( top_buffers )
      {
        var res = top_buffers.ContainsKey( proxy);
        if ( res )
          Access( proxy );
        return res;
      }
    }

    /// <summary>
    /// Serves as the timer and as the lock object that serializes Clean.
    /// </summary>
    static readonly Timer cleanTimer;
  }
}
