using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Overlay;

namespace Welsario.Imaging.Store
{
	public static class MeasurementsStore
	{
      /// <summary>
      /// Only a Version of "1.0" is read. Any other value, or no Version attribute, returns without
      /// touching the images or their measurements.
      /// </summary>
      public static void LoadMeasurements(ImageSeries[] imageSeries, XmlElement measurements)
      {
         string version = measurements.GetAttribute("Version");
         if (version == "1.0")
            LoadMeasurements1_0(imageSeries, measurements);
      }

      /// <summary>
      /// Rebuilds the measurements in phases: clear each image, create the shapes, create the
      /// shared storable objects, resolve references between them, and only then attach the shapes
      /// and raise change events.
      /// </summary>
      private static void LoadMeasurements1_0(ImageSeries[] imageSeries, XmlNode measurements)
      {
         // The same store is passed to every Load call. RingReferenceList gathers each series,
         // loaded shape and loaded storable so that later steps can see every loaded object at
         // once.
         StoreCollection store = new StoreCollection();
         store.RingReferenceList = new List<IGuidObject>();
         store.StorableObjects = new List<IStorable>();

         foreach (ImageSeries series in imageSeries)
         {
            // It must be always or load/save/load sequence is wrong
            foreach (Imaging.Image image in series)
               image.Measurements.Clear();

            // The series go into the list first so that loaded objects can find them there.
            store.RingReferenceList.Add(series);
         }

         // Shapes are held here instead of being added straight away, so no image gains a shape
         // before references are resolved.
         List<KeyValuePair<Imaging.Image, Shape>> loadedShapes = new List<KeyValuePair<Imaging.Image, Shape>>();

         XmlNodeList imageNodes = measurements.SelectNodes("./Image");
         foreach (XmlElement imageElement in imageNodes)
         {
            // GetImage throws when no image in the given series has this Guid. That ends the whole
            // load after the measurements were already cleared.
            Imaging.Image currentimage = GetImage(imageSeries, new Guid(imageElement.GetAttribute("Guid")));

				// Each child's element name is taken as a type name within the assembly named by
				// its AssemblyName attribute.
				foreach (XmlElement shapeElement in imageElement.ChildNodes)
            {
               try
               {
                  string assemblyName = shapeElement.GetAttribute("AssemblyName");
                  Assembly shapeAssembly = Assembly.Load(assemblyName);
                  Type shapeType = shapeAssembly.GetType(shapeElement.Name);
                  // The type must derive from Shape. A Shape type that is not IStorable is skipped
                  // without error.
                  if (shapeType == null || !typeof(Shape).IsAssignableFrom(shapeType))
                     throw new InvalidCastException("Unexpected shape type");
                  if (typeof(IStorable).IsAssignableFrom(shapeType))
                  {
                     Shape newShape = (Shape)Activator.CreateInstance(shapeType);
                     ((IStorable)newShape).Load(shapeElement, store);
                     loadedShapes.Add(new KeyValuePair<Imaging.Image, Shape>(currentimage, newShape));
                     // This cast needs the shape to implement IGuidObject as well; otherwise it
                     // throws inside the try.
                     store.RingReferenceList.Add((IGuidObject)(IStorable)newShape);
                  }
               }
				catch
				{
					// Any failure for this shape ends up here: assembly load, type lookup,
					// construction, Load or the cast. It is replaced by this generic exception,
					// and the original is not kept as its inner exception.
					throw new Exception("Measurement loading failed");
				}
            }
         }

         // Only the first StorableObjects element is read. Its children are created like shapes,
         // but here errors are not wrapped.
         XmlNodeList storableObjectsList = measurements.SelectNodes("./StorableObjects");
         if (storableObjectsList.Count > 0)
         {
            foreach (XmlElement storableElement in storableObjectsList[0].ChildNodes)
            {
               string assemblyName = storableElement.GetAttribute("AssemblyName");
               Assembly storableAssembly = Assembly.Load(assemblyName);
               Type storableType = storableAssembly.GetType(storableElement.Name);
               if (storableType == null || !typeof(IStorable).IsAssignableFrom(storableType))
                  throw new InvalidCastException("Unexpected storable type");
               IStorable newStorable = (IStorable)Activator.CreateInstance(storableType);
               newStorable.Load(storableElement, store);
               store.RingReferenceList.Add((IGuidObject)newStorable);
            }
         }

         // Inter-object ringing references
         List<INotifyObjectsLoaded> ringingReferences = new List<INotifyObjectsLoaded>();
         // Called once on the complete list, before any object is notified.
         RingingReferencesReflector.Reflect(store.RingReferenceList);
         // Each INotifyObjectsLoaded object receives a fresh array of every loaded object. The
         // ringingReferences list makes sure that an object listed twice is notified only once.
         foreach (IGuidObject obj in store.RingReferenceList)
         {
            if ((obj is INotifyObjectsLoaded) && !ringingReferences.Contains((INotifyObjectsLoaded)obj))
            {
               ((INotifyObjectsLoaded)obj).PerformObjectsLoaded(store.RingReferenceList.ToArray());
               ringingReferences.Add((INotifyObjectsLoaded)obj);
            }
         }

         // Objects that Load calls placed in store.StorableObjects are notified too, unless the
         // loop above already reached them.
         foreach (IStorable storable in store.StorableObjects)
         {
            if ((storable is INotifyObjectsLoaded) && !ringingReferences.Contains((INotifyObjectsLoaded)storable))
            {
               ((INotifyObjectsLoaded)storable).PerformObjectsLoaded(store.RingReferenceList.ToArray());
               ringingReferences.Add((INotifyObjectsLoaded)storable);
            }
         }

         foreach (KeyValuePair<Imaging.Image, Shape> kvp in loadedShapes)
         {
            kvp.Key.Measurements.Add(kvp.Value);
         }
            
         // The event fires for every image, including images that got no shapes, since all of them
         // were cleared.
         foreach (ImageSeries series in imageSeries)
         {
            foreach (Imaging.Image image in series)
               image.PerformMeasurementsChanged(EventArgs.Empty);
         }
      }

      /// <summary>
      /// Linear search across all series; the first image with a matching Guid is returned.
      /// </summary>
      private static Imaging.Image GetImage(IEnumerable<ImageSeries> imageSeries, Guid guid)
      {
         foreach (ImageSeries series in imageSeries)
         {
            foreach (Imaging.Image image in series)
               if (image.Guid == guid)
                  return image;
         }
         throw new Exception("Image not found");
      }

		/// <summary>
		/// Writes one series to a new document in the layout read by the 1.0 loader: an Image
		/// element for each image holding storable shapes, then one StorableObjects element.
		/// </summary>
		public static XmlDocument StoreMeasurements(ImageSeries series)
		{
			XmlDocument document = new XmlDocument();

         StoreCollection store = new StoreCollection();
         store.StorableObjects = new List<IStorable>();
         store.RingReferenceList = new List<IGuidObject>();

         XmlElement measurements = document.CreateElement("Measurements");
			measurements.SetAttribute("Version", "1.0");
			measurements.SetAttribute("SeriesGuid", series.Guid.ToString());

         foreach (Imaging.Image image in series)
         {
            // Counting first keeps images whose shapes are all non-storable from getting an empty
            // Image element.
            int shapesCount = 0;
            foreach (Shape shape in image.Measurements)
            {
               if (shape is IStorable)
                  ++shapesCount;
            }
            if (shapesCount > 0)
            {
               XmlElement element;
					element = document.CreateElement("Image");
					element.SetAttribute("Guid", image.Guid.ToString());
					measurements.AppendChild(element);
				
					foreach (Welsario.Imaging.Overlay.Shape shape in image.Measurements)
					{
						Welsario.Framework.IStorable storable = shape as Welsario.Framework.IStorable;
						if (storable != null)
						{
							element.AppendChild(storable.Save(document, store));
							// Objects from different shapes may repeat here; duplicates are
							// dropped below.
							if (shape is IStorableWithObjects)
								store.StorableObjects.AddRange(((IStorableWithObjects)shape).StorableObjects);
						}
					}
            }
			}

         // When no image had a storable shape, this throws and the document is never returned.
         if (measurements.SelectNodes("./Image").Count == 0)
            throw new InvalidOperationException("Nothing to store");

         if (store.StorableObjects.Count > 0)
         {
            XmlElement storableObjectsEl = document.CreateElement("StorableObjects");
            List<IStorable> storedObjects = new List<IStorable>();

            foreach (IStorable storable in store.StorableObjects)
            {
               // Contains compares by Equals. For example, if shapes A and B both list object X, X
               // is saved only once, at its first position.
               if (!storedObjects.Contains(storable))
               {
                  XmlElement storableEl = storable.Save(document, store);
                  storableObjectsEl.AppendChild(storableEl);
                  storedObjects.Add(storable);
               }
            }

            // Appended after all Image elements, in the order the loader expects: shapes first,
            // storables second.
            measurements.AppendChild(storableObjectsEl);
         }

         document.AppendChild(measurements);

			return document;
		}
	}
}
