// Welsario.Native: dense double matrices behind handles (Welsario.MultiVox.Base.LAMatrix).
#include "common.h"

struct Matrix { int rows, cols; std::vector<double> d; };

WN_EXPORT Matrix* Matrix_Load_D(int rows, int columns, const double* data) {
	Matrix* m = new Matrix{rows, columns, std::vector<double>((size_t)rows * columns, 0.0)};
	if (data) std::copy(data, data + m->d.size(), m->d.begin());
	return m;
}

WN_EXPORT void Matrix_Load_Data_D(Matrix* m, const double* data) {
	if (m && data) std::copy(data, data + m->d.size(), m->d.begin());
}

WN_EXPORT void Matrix_GetData(Matrix* m, double* data) {
	if (m && data) std::copy(m->d.begin(), m->d.end(), data);
}

WN_EXPORT void Matrix_Close(Matrix* m) { delete m; }

// c = a * b; c takes the product's shape.
WN_EXPORT void Matrix_Multiply(Matrix* a, Matrix* b, Matrix* c) {
	if (!a || !b || !c || a->cols != b->rows) return;
	std::vector<double> r((size_t)a->rows * b->cols, 0.0);
	for (int i = 0; i < a->rows; i++)
		for (int k = 0; k < a->cols; k++) {
			double v = a->d[(size_t)i * a->cols + k];
			for (int j = 0; j < b->cols; j++) r[(size_t)i * b->cols + j] += v * b->d[(size_t)k * b->cols + j];
		}
	c->rows = a->rows; c->cols = b->cols; c->d.swap(r);
}

WN_EXPORT void Matrix_Add(Matrix* a, Matrix* b, Matrix* c) {
	if (!a || !b || !c || a->d.size() != b->d.size()) return;
	std::vector<double> r(a->d.size());
	for (size_t i = 0; i < r.size(); i++) r[i] = a->d[i] + b->d[i];
	c->rows = a->rows; c->cols = a->cols; c->d.swap(r);
}

// Gauss-Jordan inversion with partial pivoting; a singular matrix gives NaNs.
WN_EXPORT void Matrix_Invert(Matrix* s, Matrix* dst) {
	if (!s || !dst || s->rows != s->cols) return;
	int n = s->rows;
	std::vector<double> a = s->d, inv((size_t)n * n, 0.0);
	for (int i = 0; i < n; i++) inv[(size_t)i * n + i] = 1;
	for (int col = 0; col < n; col++) {
		int p = col;
		for (int r = col + 1; r < n; r++)
			if (fabs(a[(size_t)r * n + col]) > fabs(a[(size_t)p * n + col])) p = r;
		if (a[(size_t)p * n + col] == 0) { std::fill(inv.begin(), inv.end(), NAN); break; }
		for (int j = 0; j < n; j++) { std::swap(a[(size_t)p * n + j], a[(size_t)col * n + j]); std::swap(inv[(size_t)p * n + j], inv[(size_t)col * n + j]); }
		double d = a[(size_t)col * n + col];
		for (int j = 0; j < n; j++) { a[(size_t)col * n + j] /= d; inv[(size_t)col * n + j] /= d; }
		for (int r = 0; r < n; r++) {
			if (r == col) continue;
			double f = a[(size_t)r * n + col];
			if (f == 0) continue;
			for (int j = 0; j < n; j++) { a[(size_t)r * n + j] -= f * a[(size_t)col * n + j]; inv[(size_t)r * n + j] -= f * inv[(size_t)col * n + j]; }
		}
	}
	dst->rows = n; dst->cols = n; dst->d.swap(inv);
}
