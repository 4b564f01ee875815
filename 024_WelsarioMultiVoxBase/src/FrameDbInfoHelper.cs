namespace Welsario.MultiVox.Base
{
	using System;
	using System.Drawing;
	using System.Xml;
	using Welsario.Dicom.Imaging;
	using Welsario.Dicom.Lib;
	using Welsario.Imaging;
	using Image = Welsario.Imaging.Image;

	public static class FrameDbInfoHelper
    {
        private static XmlDocument DocumentCreator
        {
            get
            {
                return Image.Document;
            }
        }

		/// <summary>
		/// Получить класс размера, который соответствует видоизмененному внешнему виду изображения.
		/// </summary>
		/// <param name="dataSet"> Датасет, в котором описывается внешний вид изображения. </param>
		/// <returns>
		/// Класс размера. 
		/// </returns>
		public static SizeF? ScaleFromDataSet(DicomDataSet dataSet)
        {
            // Falls back from PixelSpacing to ImagerPixelSpacing to NominalScannedPixelSpacing;
            // null if none is present.
            double[] space = (double[])dataSet.GetData(DicomTag2.PixelSpacing);
            if (space == null)
                space = (double[])dataSet.GetData(DicomTag2.ImagerPixelSpacing);
            if (space == null)
                space = (double[])dataSet.GetData(DicomTag2.NominalScannedPixelSpacing);
            
            if (space != null) {
                // DICOM spacing is row spacing then column spacing, so width takes space[1] and
                // height space[0].
                return new SizeF((float) space[1], (float) space[0]);
            }
            return null;
        }

        /// <summary>
        ///     Получение временного элемента. Данный элемент используется
        ///     для хранения в базе данных настроек, которые требуется восстановить
        ///     при открытии, но не являются частью датасета.
        /// </summary>
        /// <param name="image">
        /// Изображений, из которого временный элемент получается. 
        /// </param>
        /// <returns>
        /// Временный элемент. 
        /// </returns>
        public static XmlElement GetTemporaryElement(Image image)
        {
            if (image.FrameDbInfo == null)
                return null;
            return (XmlElement)image.FrameDbInfo.SelectSingleNode("TemporaryElement");
        }

        /// <summary>
        ///     Удаление временного элемента.
        /// </summary>
        /// <param name="image">
        /// Изображений, из которого временный элемент удаляется.
        /// </param>
        /// <returns>
        /// Временный элемент. 
        /// </returns>
        public static XmlElement RemoveTemporaryElement(Image image)
        {
            if (image.FrameDbInfo == null)
                return null;
            var oldNode = image.FrameDbInfo.SelectSingleNode("./TemporaryElement") as XmlElement;
            if (oldNode != null)
            {
                image.FrameDbInfo.RemoveChild(oldNode);
            }
            return oldNode;
        }

        /// <summary>
        ///     Установка нового значеия для временного элемента.
        /// </summary>
        /// <param name="image">
        /// Изображений, для которого временный элемент изменяется.
        /// </param>
        /// <param name="temporaryElement">
        /// Новый временный элемент.
        ///  </param>
        /// <returns>
        /// Временный элемент.
        /// </returns>
        /// <exception cref="Exception">
        /// Если имя элемента не TemporaryElement. 
        /// </exception>
        public static XmlElement SetTemporaryElement(Image image, XmlElement temporaryElement)
        {
            // Only an element named TemporaryElement is accepted, because the other methods look
            // it up by that name.
            if (temporaryElement.Name != "TemporaryElement")
                throw (new Exception("TemporaryElement name exception"));
            if (image.FrameDbInfo == null)
            {
                image.InitializeFrameDbInfo();
            }

            // Removing the old element first keeps at most one TemporaryElement in FrameDbInfo.
            RemoveTemporaryElement(image);

            // Both nodes are imported into the shared Image.Document so they can be joined, and
            // FrameDbInfo is replaced by the copy instead of being edited in place.
            var document = (XmlElement)DocumentCreator.ImportNode(image.FrameDbInfo, true);
            var newNode = (XmlElement)DocumentCreator.ImportNode(temporaryElement, true);
            document.AppendChild(newNode);

            image.FrameDbInfo = document;
            return newNode;
        }

        /// <summary>
        ///     Сохранение параметров Lut во временный элемент.
        /// </summary>
        /// <param name="image">
        /// Изображений, для которого параметры Lut сораняются.
        /// </param>
        public static void StoreLutToTemporary(Image image)
        {
            var temporaryElement = GetTemporaryElement(image);
            if (temporaryElement == null)
            {
                temporaryElement = CeateTemporaryElement(image);
            }

            // The element must be re-selected from the imported copy, since the earlier reference
            // belongs to the node being replaced.
            var document = (XmlElement)DocumentCreator.ImportNode(image.FrameDbInfo, true);
            temporaryElement = (XmlElement)document.SelectSingleNode("TemporaryElement");
            XmlNode oldLutNode;
            while ((oldLutNode = temporaryElement.SelectSingleNode("./Lut | ./NullLutParams")) != null)
            {
                temporaryElement.RemoveChild(oldLutNode);
            }
            if (image.Lut.Params != null)
            {
                temporaryElement.AppendChild(image.Lut.Save(DocumentCreator));
            }
            else
            {
                // A NullLutParams marker records that no LUT was set, so restoring takes the
                // dataset LUT instead of a saved one.
                temporaryElement.AppendChild(DocumentCreator.CreateElement("NullLutParams"));
            }
            
            image.FrameDbInfo = document;
        }

        /// <summary>
        ///     Создание и установка новоог временного элемента.
        /// </summary>
        /// <param name="image">
        /// Изображений, для которого временный элемент создается.
        /// </param>
        /// <returns>
        /// Временный элемент.
        /// </returns>
        public static XmlElement CeateTemporaryElement(Image image)
        {
            if (image.FrameDbInfo == null)
            {
                image.InitializeFrameDbInfo();
            }
            return SetTemporaryElement(image, DocumentCreator.CreateElement("TemporaryElement"));
        }

        /// <summary>
        ///     В случае необходимости, восстановление параметров Lut из временного элемента.
        /// </summary>
        /// <param name="image">
        /// Изображений, для которого параметры Lut восстанавливаются.
        /// </param>
        public static void RestoreLutFromTemporary(Image image)
        {
            var temporaryElement = GetTemporaryElement(image);
            if (temporaryElement == null)
            {
                // With nothing stored, automatic LUT parameters are used; a stored LUT comes
                // first, then the NullLutParams marker with a dataset, then automatic.
                image.Lut.Params = image.GetAutoLutParams();
                return;
            }
            var lutNode = temporaryElement.SelectSingleNode("./Lut");
            if (lutNode != null)
            {
                image.Lut.Params = LutF.Load((XmlElement)lutNode, (ILutContainer)image).Params;
            }
            else
            {
                if ((temporaryElement.SelectSingleNode("./NullLutParams") != null) 
                    && image.DataSet != null)
                {
                    DicomImageReader.SetLUT(image, image.DataSet);
                }
                else {
                    image.Lut.Params = image.GetAutoLutParams();
                }
            }
        }
    }
}
