/*
 * Base for buffer stores that persist as XML naming their assembly and type: GetStoreElement
 * writes those two attributes on a ModuleDataSource element, and ActivateIImageBufferStore reads
 * them back to load and construct the store. Subclasses supply Restore to fill a buffer.
 */
namespace Welsario.Imaging
{
  using System;

  using System.Xml;
  using System.Reflection;
  using Welsario.EntLib.Logging;

  public abstract class ModuleBufferStore : IImageBufferStore
  {
    public abstract void Restore( ImageBuffer buffer );

    public static IImageBufferStore ActivateIImageBufferStore(IReadonlyStreamFactory streamFactory, XmlElement element, string filePath)
    {
      string assemblyName = element.GetAttribute( "ModuleAssemblyName" );
      var typeName = element.GetAttribute( "ModuleTypeName" );
      var assemb = Assembly.Load( assemblyName );
      var t = assemb.GetType( typeName );
      // Rejects type names that don't resolve, abstract types and types that don't implement
      // IImageBufferStore.
      if ( t == null || t.IsAbstract || !typeof( IImageBufferStore ).IsAssignableFrom( t ) )
        throw new InvalidOperationException( string.Format( "Type '{0}' from assembly '{1}' is not an image buffer store.", typeName, assemblyName ) );
      // Prefers a constructor taking the stream factory, path and element; otherwise Activator
      // needs one taking path and element, and throws if none matches.
      var constr = t.GetConstructor( new Type[3] { typeof( IReadonlyStreamFactory), typeof( string), typeof( XmlElement ) } );
      if (constr != null)
        return (IImageBufferStore)constr.Invoke( new object[3] { streamFactory, filePath, element } );
      else
        return (IImageBufferStore)Activator.CreateInstance( t, filePath, element );
    }
    
    public XmlElement GetStoreElement( XmlDocument document )
    {
      XmlElement storeElement = document.CreateElement( "ModuleDataSource" );
      storeElement.SetAttribute( "ModuleAssemblyName", this.GetType().Assembly.GetName().Name );
      storeElement.SetAttribute( "ModuleTypeName", this.GetType().FullName );
      return storeElement;
    }
  }
}
