/*
 * Clones an IStorable by saving it to XML in a fresh document and loading that element into a new
 * instance of the same runtime type. That type needs a public parameterless constructor. Ring
 * references gathered during loading are then handed to RingingReferencesReflector.Reflect.
 */
using System;
using System.Collections.Generic;
using Welsario.Framework;
using System.Xml;

namespace Welsario.MultiVox.Base.Utils
{
    public static class StorableHelper
    {
        internal static object StorableClone(this IStorable source)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = source.Save(doc, new StoreCollection { StorableObjects = new List<IStorable>(), RingReferenceList = new List<IGuidObject>()});

            IStorable newObject = (IStorable)Activator.CreateInstance(source.GetType());

            // Loading gets its own collections, so the references it records are apart from those
            // gathered while saving.
            StoreCollection storeCollection = new StoreCollection { StorableObjects = new List<IStorable>(), RingReferenceList = new List<IGuidObject>() };
            newObject.Load(root, storeCollection);
            RingingReferencesReflector.Reflect(storeCollection.RingReferenceList);

            return newObject;
        }
    }
}
