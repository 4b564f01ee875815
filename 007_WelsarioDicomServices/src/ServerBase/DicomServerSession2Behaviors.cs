using Welsario.EntLib.Logging;

namespace Welsario.Dicom.Services.ServerBase
{
    /// <summary> Коллекция атрибутов, управляющих поведением DICOM сессии </summary>
    public struct DicomServerSession2Behaviors
    {
        /// <summary> Задает размер буфера для входных данных </summary>
        public int MaxPDataLen { get; set; }
    }
}
