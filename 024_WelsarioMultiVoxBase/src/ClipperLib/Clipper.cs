/*
 * Enumerations for polygon clipping and offsetting: Boolean operation, operand role, fill rule,
 * join style and end style, plus two internal enums visible only inside this assembly.
 */
namespace ClipperLib
{
  public enum ClipType
  {
    ctIntersection,
    ctUnion,
    ctDifference,
    ctXor
  };
  public enum PolyType
  {
    ptSubject,
    ptClip
  };
  public enum PolyFillType
  {
    pftEvenOdd,
    pftNonZero,
    pftPositive,
    pftNegative
  };
  public enum JoinType
  {
      jtSquare,
      jtRound,
      jtMiter
  }
  public enum EndType
  {
      etClosedPolygon,
      etClosedLine,
      etOpenButt,
      etOpenSquare,
      etOpenRound
  }
  public enum EndType_
  {
      etClosed,
      etButt,
      etSquare,
      etRound
  }
  enum Direction { dRightToLeft, dLeftToRight };
  enum EdgeSide { esLeft, esRight };
};
