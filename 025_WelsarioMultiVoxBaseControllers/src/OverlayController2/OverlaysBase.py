# Helpers shared by the overlay scripts. An overlay class derives from OverlayBase and gives the
# text of the four corner boxes; Draw writes them into the drawing area of the window or film cell.
import clr
clr.AddReference("System.Drawing")
from System.Drawing import RectangleF, StringFormat, StringAlignment


def info_of(image):
    """Series information of the image (Welsario.MultiVox.Info.Information), or None."""
    if image is None:
        return None
    # The image's InfoEx is the ImageOverlayInfo that pairs it with its series information.
    info = getattr(image.InfoEx, "Information", None)
    if info is None and image.Series is not None:
        info = image.Series.InfoEx
    return info


def member(obj, *names):
    """Value of a chain of members, e.g. member(info, "Patient", "FullName"); '' when any is missing."""
    for name in names:
        if obj is None:
            return ""
        try:
            obj = getattr(obj, name)
        except AttributeError:
            return ""
    return "" if obj is None else str(obj)


def lines(*values):
    """The non-empty values, one a line."""
    return "\n".join([v for v in values if v])


def draw_text(parameters, text, horizontal, vertical):
    graphics = parameters.Graphics
    if graphics is None or not text or parameters.DrawFont is None:
        return
    text_format = StringFormat()
    text_format.Alignment = horizontal
    text_format.LineAlignment = vertical
    area = RectangleF(parameters.Location.X, parameters.Location.Y, parameters.Size.Width, parameters.Size.Height)
    graphics.DrawString(text, parameters.DrawFont, parameters.DrawBrush, area, text_format)


class OverlayBase(object):
    def GetLeftTopBoxText(self, data):
        return ""

    def GetRightTopBoxText(self, data):
        return ""

    def GetLeftBottomBoxText(self, data):
        return ""

    def GetRightBottomBoxText(self, data):
        return ""

    def Draw(self, data):
        parameters = data.DrawParameters
        draw_text(parameters, self.GetLeftTopBoxText(data), StringAlignment.Near, StringAlignment.Near)
        draw_text(parameters, self.GetRightTopBoxText(data), StringAlignment.Far, StringAlignment.Near)
        draw_text(parameters, self.GetLeftBottomBoxText(data), StringAlignment.Near, StringAlignment.Far)
        draw_text(parameters, self.GetRightBottomBoxText(data), StringAlignment.Far, StringAlignment.Far)

    def Dispose(self):
        pass
