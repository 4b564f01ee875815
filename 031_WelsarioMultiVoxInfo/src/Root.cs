/*
 * Groups patient, exam, image and frame information for one imaging image; the constructor fills
 * Image and Frame from that image, while Patient and Exam stay null until assigned.
 */
using Welsario.Imaging;

namespace Welsario.MultiVox.Info
{
    public class Root
    {
        public Root(Welsario.Imaging.Image image)
        {
            m_Image = new Info.Image();
            // The frame count is the number of entries in the image's series.
            m_Image.FramesCount = image.Series.Count;
            m_Frame = new Info.Frame(image);
        }

        private Patient m_Patient;
        public Patient Patient
        {
            get { return m_Patient; }
            set { m_Patient = value; }
        }

        private Exam m_Exam;
        public Exam Exam
        {
            get { return m_Exam; }
            set { m_Exam = value; }
        }

        private Image m_Image;
        public Image Image
        {
            get { return m_Image; }
            set { m_Image = value; }
        }

        private Frame m_Frame;
        public Frame Frame
        {
            get { return m_Frame; }
            set { m_Frame = value; }
        }

    }
}
