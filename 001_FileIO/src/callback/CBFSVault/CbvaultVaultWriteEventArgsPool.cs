/*
 * Keeps a bounded, locked stack of reusable CbvaultVaultWriteEventArgs objects that callers Take
 * and later Return instead of allocating each time.
 */
namespace callback.CBFSVault {
using System;
using System.Collections;

internal class CbvaultVaultWriteEventArgsPool
{
  private ArrayList items;
  private int maxPoolItems = 4;

  public CbvaultVaultWriteEventArgsPool()
  {
        // The cap is twice the processor count, so eight processors allow sixteen pooled objects.
        maxPoolItems = Environment.ProcessorCount * 2;
    items = new ArrayList( maxPoolItems );
  }

  public CbvaultVaultWriteEventArgs Take()
  {
    lock( items )
    {
      if ( items.Count > 0 )
      {
        // Hands out the most recently returned object first.
        CbvaultVaultWriteEventArgs item = (CbvaultVaultWriteEventArgs)items[ items.Count - 1 ];
        items.RemoveAt( items.Count - 1 );
        return item;
      }
      else
        return new CbvaultVaultWriteEventArgs();
    }
  }

  public void Return( CbvaultVaultWriteEventArgs obj )
  {
    lock( items )
    {
      // Once the pool is full, the returned object is dropped.
      if ( items.Count < maxPoolItems )
        items.Add( obj );
    }
  }
}

}
