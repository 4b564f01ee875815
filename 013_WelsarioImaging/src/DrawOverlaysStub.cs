using System;

namespace Welsario.Imaging
{
    /// <summary>
    /// IDrawOverlays over a DrawOverlays delegate; a null delegate draws nothing.
    /// </summary>
    public class DrawOverlaysStub : IDrawOverlays
    {
        private readonly DrawOverlays m_DrawOverlays;

        public DrawOverlaysStub(DrawOverlays drawOverlays)
        {
            m_DrawOverlays = drawOverlays;
        }

        public void DrawOverlays(Image image, Matrix2D metricToClient, System.Drawing.Image target)
        {
            if (m_DrawOverlays != null)
                m_DrawOverlays(image, target);
        }
    }
}
