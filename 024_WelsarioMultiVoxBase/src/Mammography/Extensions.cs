/*
 * Classifies DICOM data sets for mammography. It detects tomosynthesis data sets through two tag
 * checks, reads slice positions, maps a two-part orientation value to a Projection, and flips or
 * orients projections. IsTomoReconstruction combines IsTomosynthesis and TomoSlicePosition and
 * accepts a set only when its slices are evenly spaced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welsario.Dicom.Lib;
using Welsario.Framework.MoreLinq;

namespace Welsario.MultiVox.Base.Mammography
{
	using Math = System.Math;
	public static class Extensions
	{
		public static bool IsTomosynthesis(this DicomDataSet dataSet)
		{
			var z = dataSet.GetData(0x00201002u);
			if (z == null)
			{
				return false;
			}
			// The result is true only when IsHologic matches and the tag value exceeds 1, and that
			// value must be a boxed int for the cast to work.
			return IsHologic(dataSet) && (int) z > 1;
		}

		public static bool IsHologic(this DicomDataSet dicomDataSet)
		{
			return dicomDataSet.GetData(0x00080070u) as string == "HOLOGIC, Inc.";
		}

		public static double? TomoSlicePosition(this DicomDataSet dicomDataSet)
		{
			var z = dicomDataSet.GetData(0x00201041u);
			if (z == null)
			{
				return null;
			}

			return (double) z;
		}

		public static bool IsTomoReconstruction(this IEnumerable<DicomDataSet> dataSets)
		{
			if (dataSets.Any(q => !q.IsTomosynthesis()))
			{
				return false;
			}

			// At least two data sets are required, because an empty sequence passes the check
			// above and is rejected only here.
			if (!dataSets.Skip(1).Any())
			{
				return false;
			}
			var tomoPositions = dataSets.Select(q => q.TomoSlicePosition()).Where(q => q.HasValue).Select(q => q.Value).OrderBy(q => q).ToArray();

			if (tomoPositions.Length <= 2)
			{
				return false;
			}
			var deltas = tomoPositions.Zip(tomoPositions.Skip(1), (a, b) => b - a).ToArray();
			// Each gap must differ from the first gap by less than a tenth of itself. For example,
			// positions 0, 1, 2.05 give gaps 1 and 1.05, and 0.05 < 0.105 passes. A zero gap from
			// duplicate positions fails because 0 < 0 is false.
			return deltas.All(q => Math.Abs(q - deltas[0]) < q/10.0);
		}

		public static Projection? GetProjection(this DicomDataSet dicomDataSet)
		{
			var viewPosition = dicomDataSet.GetData(0x00200020u) as string[];
			// Anything other than exactly two strings yields null, and so does any pair that none
			// of the checks below matches.
			if (viewPosition == null || viewPosition.Length != 2)
			{
				return null;
			}
			if (viewPosition[0] == "A" && viewPosition[1] == "R")
			{
				return Projection.CCLeft;
			}
			if (viewPosition[0] == "P" && viewPosition[1] == "L")
			{
				return Projection.CCRight;
			}
			if (viewPosition[0] == "A" && viewPosition[1] == "FR")
			{
				return Projection.MLOLeft;
			}
			if (viewPosition[0] == "P" && viewPosition[1] == "FL")
			{
				return Projection.MLORight;
			}

			if (viewPosition[0] == "P" && viewPosition[1] == "HL")
			{
				return Projection.MLOLeft;
			}
			if (viewPosition[0] == "A" && viewPosition[1] == "HL")
			{
				return Projection.MLOLeft;
			}
			return null;
		}

		public static Direction Direction(this Projection projection)
		{
			// Right-side projections map to Reverse, and every other value maps to Direct.
			return projection == Base.Mammography.Projection.MLORight ||
			       projection == Base.Mammography.Projection.CCRight
				       ? Base.Mammography.Direction.Reverse
				       : Base.Mammography.Direction.Direct;
		}

		public static Projection Inverse(this Projection projection)
		{
			switch (projection)
			{
				case Base.Mammography.Projection.CCLeft:
					return Base.Mammography.Projection.CCRight;
				case Base.Mammography.Projection.CCRight:
					return Base.Mammography.Projection.CCLeft;
				case Base.Mammography.Projection.MLOLeft:
					return Base.Mammography.Projection.MLORight;
				case Base.Mammography.Projection.MLORight:
					return Base.Mammography.Projection.MLOLeft;
			}
			// This is reached for any value outside the four listed cases.
			throw new ArgumentException("Projection not supported");
		}
	}
}
