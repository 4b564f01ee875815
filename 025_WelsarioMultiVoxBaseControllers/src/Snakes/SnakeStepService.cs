/*
 * Moves an active contour one step per Iterate call. The constructor builds a circulant
 * pentadiagonal matrix from alpha, beta, gamma and pStep once and inverts it. Each Iterate adds
 * gamma-scaled forces to the current points and multiplies the x and y coordinates by that
 * inverse. The snake must have exactly nPoints points. The proc and x/y matrix scratch buffers are
 * reused across calls, so concurrent calls on one instance would share them.
 */
using System;
using Welsario.MultiVox.Base.LAMatrix;
using Welsario.MultiVox.BaseControllers.Snakes.Base;
using Welsario.MultiVox.Base.LAMath;

namespace Welsario.MultiVox.BaseControllers.Snakes
{
	public class SnakeStepService : IDisposable
	{
		private readonly float alpha;
		private readonly float beta;
		private readonly float gamma;
		private readonly Matrix PMatrix;
		private readonly int nPoints;
		private readonly double[] proc_x;
		private readonly double[] proc_y;
		private readonly Matrix x_matrix;
		private readonly Matrix y_matrix;
		private readonly float pStep;

		public SnakeStepService(float alpha, float beta, float gamma, int nPoints, float pStep)
		{
			this.nPoints = nPoints;
			this.alpha = alpha;
			this.beta = beta;
			this.gamma = gamma;
			this.pStep = pStep;
            PMatrix = CreatePMatrix();
			proc_x = new double[nPoints];
			proc_y = new double[nPoints];
			x_matrix = new Matrix(1, nPoints);
			y_matrix = new Matrix(1, nPoints);			
		}

		private Matrix CreatePMatrix()
		{
			var matrix = new double[nPoints * nPoints];
			var Pstep1 = (float)System.Math.Pow(pStep, 2);
			var Pstep2 = (float)System.Math.Pow(pStep, 4);
			// With h = pStep, the diagonal is gamma/h^4*(2*alpha*h^2 + 6*beta) + 1; e.g. alpha=1,
			// beta=0, gamma=1, h=1 gives D=3, EC=-1, AB=0.
			var D = gamma / Pstep2 * ((2 * alpha * Pstep1) + 6 * beta) + 1;
			var EC = gamma / Pstep2 * (-alpha * Pstep1 - 4 * beta);
			var AB = gamma / Pstep2 * (beta);
			var currRow = new[] { AB, EC, D, EC, AB };
			for (var i = 0; i < nPoints; i++)
			{
				for (var k = -2; k <= 2; k++)
				{
					// Columns wrap modulo nPoints, so with nPoints=5 row 0 fills columns 3,4,0,1,2
					// with AB,EC,D,EC,AB.
					var k1 = (nPoints + k + i) % nPoints;
					matrix[i * nPoints + k1] = currRow[k + 2];
				}
			}
			var mat = new Matrix(nPoints, nPoints, matrix);
			return mat.Invert();
		}

		public void Iterate(Snake snake, IForceProvider forceProvider)
		{
			if (snake.SnakePath.Length < 2)
			{
				throw new ArgumentException("Snake points count must be more than 2");
			}

			if (nPoints != snake.SnakePath.Length)
			{
				throw new InvalidOperationException("N must be equal to snake length");
			}
			
			forceProvider.GetForce(snake.SnakePath, proc_x, proc_y);
			var m = snake.SnakePath.Length;

			using (var x_result = new Matrix(1, m))
			{
				using (var y_result = new Matrix(1, m))
				{
					for (var i = 0; i < nPoints; i++)
					{
						// Position plus gamma times force; multiplying this by PMatrix below
						// yields the new position.
						proc_x[i] = proc_x[i] * gamma + snake.SnakePath[i].X;
						proc_y[i] = proc_y[i] * gamma + snake.SnakePath[i].Y;
					}
					x_matrix.Load(proc_x);
					y_matrix.Load(proc_y);

					Matrix.Multiply(PMatrix, x_matrix, x_result);
					Matrix.Multiply(PMatrix, y_matrix, y_result);

					x_result.Store(proc_x);
					y_result.Store(proc_y);

					for (var i = 0; i < nPoints; i++)
					{
						snake.SnakePath[i] = new Vector2(proc_x[i], proc_y[i]);
					}					 
				}
			}
		}

		public void Dispose()
		{
			PMatrix.Dispose();
			x_matrix.Dispose();
			y_matrix.Dispose();
		}
	}
}
