using System.Collections.Generic;
using Welsario.Imaging;
using static Welsario.MultiVox.Base.MultiVox3D.SegmProcessor;
using Welsario.Framework;
using System.Xml;

namespace Welsario.MultiVox.Base.MultiVox3D
{
    /// <summary>
    /// A segmentation action that creates new segmentation objects, listed in GeneratedSegmObjects.
    /// </summary>
    public interface IGeneratedSegmAction : ISegmAction, IGuidObject
    {
        SegmObject[] GeneratedSegmObjects { get; }
    }

    /// <summary>
    /// A segmentation action that works through a single mask object.
    /// </summary>
    public interface IMaskSegmAction : ISegmAction, IGuidObject
    {
        SegmObject MaskObject { get; }
    }

    /// <summary>
    /// A segmentation action that covers several segmentation objects at once.
    /// </summary>
    public interface IMultipleSegmObjectAction : ISegmAction, IGuidObject
    {
        SegmObject[] SegmObjects { get; }
    }

    /// <summary>
    /// Интерфейс, описывающий действие с сегментации
    /// </summary>
    public interface ISegmAction : IGuidObject
    {
        /// <summary>
        /// Свойство, устанавливается тогда, когда действие начато, но не закончено.
        /// </summary>
        SegmActionStatus Status { get; set; }

        /// <summary>
        /// Объект, на сегментации
        /// </summary>
        SegmObject SegmObject { get; }

        /// <summary>
        /// Процесс
        /// </summary>
        /// <param name="cube">Куб на котором происходит процесс</param>
        /// <param name="cubeSeries">Серия снимков, соответствущая кубу</param>
        /// <param name="segmSeries">Серия сегментации</param>
        /// <param name="state">Внутреннее состояние метода cube.Process. Может быть null, если процесс заканчивается.</param>
        void Process(Cube3DBase cube, Image3DSeries cubeSeries, Image3DSeries segmSeries, object state);

        /// <summary>
        /// Load and Save must read and write the same XML layout, using the same collection, or a
        /// saved action cannot be restored.
        /// </summary>
        void Load(XmlElement e, StoreCollection collection);
        void Save(XmlElement res, XmlDocument document, StoreCollection collection);
    }

    /// <summary>
    /// Processing state of an action; Edit marks an action that is started but not finished.
    /// </summary>
    public enum SegmActionStatus
    {
        /// <summary>
        /// Закончен (начален -> закончен)
        /// </summary>
        None,
        /// <summary>
        /// Начат (начален -> начат)
        /// </summary>
        Edit,
        /// <summary>
        /// Обработан (перешло из начальной/начатой в обработанную)
        /// </summary>
        Complete,
    }

    /// <summary>
    /// Gives the per-action internal states that are passed back as the state argument of
    /// ISegmAction.Process when work is redone.
    /// </summary>
    public delegate void NeedReprocessHandler(SegmProcessor sender, Dictionary<ISegmAction, object> states);
}
