# Default overlay: patient top left, study top right, frame number and zoom bottom left,
# window/level bottom right.
from OverlaysBase import *


class ImageOverlay(OverlayBase):
    def GetLeftTopBoxText(self, data):
        info = info_of(data.Image)
        return lines(member(info, "Patient", "FullName"), member(info, "Patient", "PatientID"))

    def GetRightTopBoxText(self, data):
        info = info_of(data.Image)
        return lines(member(info, "Exam", "StudyName"), member(info, "Exam", "Modality"), member(info, "Exam", "Time"))

    def GetLeftBottomBoxText(self, data):
        image = data.Image
        if image is None or image.Series is None:
            return ""
        text = "%d / %d" % (image.Series.IndexOf(image) + 1, image.Series.Count)
        if data.CurrentScale > 0:
            text = lines(text, "Zoom: %.2f" % data.CurrentScale)
        return text

    def GetRightBottomBoxText(self, data):
        image = data.Image
        if image is None or image.Lut is None or image.Lut.Params is None:
            return ""
        return "W: %d L: %d" % (int(round(float(image.Lut.Params.Width))), int(round(float(image.Lut.Params.Level))))
