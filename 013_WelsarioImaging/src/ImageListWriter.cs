/*
 * Writes a numbered series of image files next to a text list file and records each image's file
 * name in that list, one per line. The constructor creates the list file. Each Write saves an
 * image under a name derived from the list path, the running index and the chosen format, then
 * appends that name and advances the index. Close or Dispose must follow the last Write so the
 * list writer is closed.
 */
using System;
using System.IO;

namespace Welsario.Imaging
{
    public class ImageListWriter:IDisposable
    {
        public enum ImageListType
        {
            BMP,            
            PNG,
            JPEG,
            TIFF
        }
        private string fileName;
        private ImageListType imageListType;
        private StreamWriter streamWriter; 

        public ImageListType ImageListType1 
        {
            get { return imageListType; }
        }

        public string FileName
        {
            get { return fileName; }
        }

        public ImageListWriter(string file_name,ImageListType type)
        {
            this.fileName=file_name;
            this.imageListType=type;
            this.streamWriter= File.CreateText(file_name);
        }

        public void Close()
        {
            this.streamWriter.Close();
        }

        public void Write(Image image)
        {
            this.Write(image,new DrawOverlaysStub(null));
        }

        public void Write(Image image,IDrawOverlays drawOverlays)
        {
            // Example: list path C:\data\run.lst with PNG at index 3 gives
            // C:\data\run_lst_0003.png; d4 pads to four digits, and larger indexes simply get more
            // digits.
            string file_name=this.BuildPath();
            image.ToFile(file_name, drawOverlays);
            // Only the bare file name is listed, so entries are relative to the list file's
            // folder.
            this.streamWriter.WriteLine(Path.GetFileName(file_name));
            this.index++;
        }

        public void Write(Image image,DrawOverlays drawOverlays)
        {
            this.Write(image,new DrawOverlaysStub(drawOverlays));
        }

        private string BuildPath()
        {
            string file_name=Path.GetDirectoryName(this.fileName);
            file_name=Path.Combine(file_name,
                        Path.GetFileNameWithoutExtension(this.fileName));
            file_name+=string.Format("_lst_{0:d4}{1}",this.index,GetExtension());
            return file_name;
        }

        private string GetExtension()
        {
            switch(imageListType)
            {
                case ImageListType.BMP:
                    return ".bmp";
                case ImageListType.JPEG:
                    return ".jpg";
                case ImageListType.PNG:
                    return ".png";
                case ImageListType.TIFF:
                    return ".tif";
                default:
                    return "";
            }
        }
        private int index=0;
        #region IDisposable Members

        public void Dispose()
        {
            this.Close();
        }

        #endregion
    }
}
