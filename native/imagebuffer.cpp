// Welsario.Native: image-buffer arithmetic, conversion, filters and statistics imported by
// Welsario.Imaging.Native (016) and Welsario.Imaging (013).
#include "common.h"

typedef const NativeImageBuffer NB;

static int common_w(NB& a, NB& b) { return std::min(a.Width, b.Width); }
static int common_h(NB& a, NB& b) { return std::min(a.Height, b.Height); }

// Applies f(a, b) per component; the dest keeps its own format and saturates.
template <class F> static void binary_op(NB a, NB b, NB d, F f) {
	int w = std::min(common_w(a, b), d.Width), h = std::min(common_h(a, b), d.Height);
	int ch = pf_channels(d.Format);
	for (int y = 0; y < h; y++)
		for (int x = 0; x < w; x++)
			for (int c = 0; c < ch; c++) {
				if (c == 3) { px_set(d, x, y, 3, 255); continue; }
				float va = pf_channels(a.Format) > c ? px_get(a, x, y, c) : px_gray(a, x, y);
				float vb = pf_channels(b.Format) > c ? px_get(b, x, y, c) : px_gray(b, x, y);
				px_set(d, x, y, c, f(va, vb));
			}
}

template <class F> static void unary_inplace(NB b, F f) {
	int ch = pf_channels(b.Format) == 4 ? 3 : pf_channels(b.Format);
	for (int y = 0; y < b.Height; y++)
		for (int x = 0; x < b.Width; x++)
			for (int c = 0; c < ch; c++) px_set(b, x, y, c, f(px_get(b, x, y, c)));
}

WN_EXPORT void ImageBuffer_Add(NativeImageBuffer op1, NativeImageBuffer op2, NativeImageBuffer dest) {
	binary_op(op1, op2, dest, [](float a, float b) { return a + b; });
}

WN_EXPORT void ImageBuffer_Subtract(NativeImageBuffer op1, NativeImageBuffer op2, NativeImageBuffer dest) {
	binary_op(op1, op2, dest, [](float a, float b) { return a - b; });
}

WN_EXPORT void ImageBuffer_AddCInt16(NativeImageBuffer source, int16_t c, NativeImageBuffer res) {
	binary_op(source, source, res, [c](float a, float) { return a + c; });
}

WN_EXPORT void ImageBuffer_Abs(NativeImageBuffer buffer) {
	unary_inplace(buffer, [](float v) { return fabsf(v); });
}

// Clamps every value into [left, right].
WN_EXPORT void ImageBuffer_Threshold_Inplace(NativeImageBuffer buffer, double left, double right) {
	float l = (float)left, r = (float)right;
	unary_inplace(buffer, [l, r](float v) { return v < l ? l : (v > r ? r : v); });
}

// Target (Y) is 255 where the source grey value reaches the threshold, else 0.
WN_EXPORT void ImageBuffer_BinaryThreshold(NativeImageBuffer src, NativeImageBuffer dst, double threshold) {
	int w = common_w(src, dst), h = common_h(src, dst);
	for (int y = 0; y < h; y++)
		for (int x = 0; x < w; x++) px_set(dst, x, y, 0, px_gray(src, x, y) >= threshold ? 255.f : 0.f);
}

// v = v * slope + intercept
WN_EXPORT void ImageBuffer_Transform_Inplace(NativeImageBuffer buffer, float intercept, float slope) {
	unary_inplace(buffer, [=](float v) { return v * slope + intercept; });
}

// Runs f(plane) over each colour component (alpha copied) of source into dest of the same format.
template <class F> static void per_plane(NB s, NB d, F f) {
	int ch = pf_channels(s.Format);
	int w = common_w(s, d), h = common_h(s, d);
	for (int c = 0; c < ch; c++) {
		std::vector<float> p = to_floats(s, c);
		if (!(ch == 4 && c == 3)) f(p, s.Width, s.Height);
		for (int y = 0; y < h; y++)
			for (int x = 0; x < w; x++) px_set(d, x, y, c, p[(size_t)y * s.Width + x]);
	}
}

// Binomial (Gaussian) smoothing with a mskSize x mskSize mask: 3 -> [1 2 1]/4, 5 -> [1 4 6 4 1]/16.
WN_EXPORT void ImageBuffer_Gauss(NativeImageBuffer source, NativeImageBuffer dest, int mskSize) {
	if (mskSize < 1) mskSize = 1;
	if (mskSize % 2 == 0) mskSize++;
	std::vector<float> k(mskSize, 0.f);
	k[0] = 1;
	for (int n = 1; n < mskSize; n++)
		for (int i = n; i > 0; i--) k[i] += k[i - 1];
	float s = 0;
	for (float v : k) s += v;
	for (float& v : k) v /= s;
	per_plane(source, dest, [&](std::vector<float>& p, int w, int h) { convolve_sep(p, w, h, k); });
}

WN_EXPORT void ImageBuffer_Median(NativeImageBuffer source, NativeImageBuffer dest, int mskSize) {
	int r = std::max(mskSize, 1) / 2;
	per_plane(source, dest, [r](std::vector<float>& p, int w, int h) {
		std::vector<float> out(p.size()), win;
		for (int y = 0; y < h; y++)
			for (int x = 0; x < w; x++) {
				win.clear();
				for (int j = -r; j <= r; j++)
					for (int i = -r; i <= r; i++)
						win.push_back(p[(size_t)clampi(y + j, 0, h - 1) * w + clampi(x + i, 0, w - 1)]);
				std::nth_element(win.begin(), win.begin() + win.size() / 2, win.end());
				out[(size_t)y * w + x] = win[win.size() / 2];
			}
		p.swap(out);
	});
}

// Per-pixel minimum / maximum accumulated into the second buffer (e.g. min/max projections).
WN_EXPORT void ImageBuffer_Min(NativeImageBuffer image, NativeImageBuffer min) {
	binary_op(image, min, min, [](float a, float b) { return a < b ? a : b; });
}

WN_EXPORT void ImageBuffer_Max(NativeImageBuffer image, NativeImageBuffer max) {
	binary_op(image, max, max, [](float a, float b) { return a > b ? a : b; });
}

// Converts to or from float YF (or any pair of formats) with dest = source * scale.
WN_EXPORT void ImageBuffer_YF_Convert(NativeImageBuffer source, NativeImageBuffer dest, float scale) {
	int w = common_w(source, dest), h = common_h(source, dest);
	for (int y = 0; y < h; y++)
		for (int x = 0; x < w; x++) px_set_gray(dest, x, y, px_gray(source, x, y) * scale);
}

static float cubic_w(float t) {
	const float a = -0.5f;
	t = fabsf(t);
	if (t <= 1) return ((a + 2) * t - (a + 3)) * t * t + 1;
	if (t < 2) return ((a * t - 5 * a) * t + 8 * a) * t - 4 * a;
	return 0;
}

// Interpolation: 0 nearest, 1 bilinear, 2 bicubic, 3 smooth edge (area average on reduction).
WN_EXPORT void ImageBuffer_Resize(NativeImageBuffer s, NativeImageBuffer d, int interpolation) {
	if (s.Width <= 0 || s.Height <= 0 || d.Width <= 0 || d.Height <= 0) return;
	float fx = (float)s.Width / d.Width, fy = (float)s.Height / d.Height;
	int ch = std::min(pf_channels(s.Format), pf_channels(d.Format));
	for (int y = 0; y < d.Height; y++)
		for (int x = 0; x < d.Width; x++)
			for (int c = 0; c < ch; c++) {
				float sx = (x + 0.5f) * fx - 0.5f, sy = (y + 0.5f) * fy - 0.5f, v = 0;
				if (interpolation == 0) {
					v = px_get(s, clampi((int)((x + 0.5f) * fx), 0, s.Width - 1), clampi((int)((y + 0.5f) * fy), 0, s.Height - 1), c);
				} else if (interpolation == 2) {
					int ix = (int)floorf(sx), iy = (int)floorf(sy);
					float ws = 0;
					for (int j = -1; j <= 2; j++)
						for (int i = -1; i <= 2; i++) {
							float wgt = cubic_w(sx - (ix + i)) * cubic_w(sy - (iy + j));
							v += wgt * px_get(s, clampi(ix + i, 0, s.Width - 1), clampi(iy + j, 0, s.Height - 1), c);
							ws += wgt;
						}
					if (ws != 0) v /= ws;
				} else if (interpolation == 3 && (fx > 1 || fy > 1)) {
					int x0 = (int)(x * fx), x1 = std::max(x0 + 1, (int)((x + 1) * fx));
					int y0 = (int)(y * fy), y1 = std::max(y0 + 1, (int)((y + 1) * fy));
					int n = 0;
					for (int j = y0; j < y1 && j < s.Height; j++)
						for (int i = x0; i < x1 && i < s.Width; i++) { v += px_get(s, i, j, c); n++; }
					if (n) v /= n;
				} else {
					sx = std::max(0.f, std::min(sx, (float)s.Width - 1));
					sy = std::max(0.f, std::min(sy, (float)s.Height - 1));
					int ix = (int)sx, iy = (int)sy;
					int ix1 = std::min(ix + 1, s.Width - 1), iy1 = std::min(iy + 1, s.Height - 1);
					float ax = sx - ix, ay = sy - iy;
					v = (px_get(s, ix, iy, c) * (1 - ax) + px_get(s, ix1, iy, c) * ax) * (1 - ay)
						+ (px_get(s, ix, iy1, c) * (1 - ax) + px_get(s, ix1, iy1, c) * ax) * ay;
				}
				px_set(d, x, y, c, v);
			}
	if (d.Format == PF_BGRA && ch < 4)
		for (int y = 0; y < d.Height; y++)
			for (int x = 0; x < d.Width; x++) px_set(d, x, y, 3, 255);
}

// Grey <-> colour through one channel: from colour reads channel 'component', to colour writes
// the grey value into B, G and R (alpha opaque).
WN_EXPORT void ImageBuffer_Convert_Component(NativeImageBuffer s, NativeImageBuffer d, int component) {
	int w = common_w(s, d), h = common_h(s, d);
	for (int y = 0; y < h; y++)
		for (int x = 0; x < w; x++) {
			float v = pf_color(s.Format) ? px_get(s, x, y, clampi(component, 0, pf_channels(s.Format) - 1)) : px_get(s, x, y);
			if (pf_color(d.Format) && pf_color(s.Format)) {
				for (int c = 0; c < 3; c++) px_set(d, x, y, c, px_get(s, x, y, c));
				if (d.Format == PF_BGRA) px_set(d, x, y, 3, s.Format == PF_BGRA ? px_get(s, x, y, 3) : 255);
			} else
				px_set_gray(d, x, y, v);
		}
}

// Value-preserving conversion between formats (saturated); colour to grey by luminance.
WN_EXPORT void ImageBuffer_Convert_Direct(NativeImageBuffer s, NativeImageBuffer d) {
	int w = common_w(s, d), h = common_h(s, d);
	for (int y = 0; y < h; y++)
		for (int x = 0; x < w; x++) {
			if (pf_color(s.Format) && pf_color(d.Format)) {
				for (int c = 0; c < 3; c++) px_set(d, x, y, c, px_get(s, x, y, c));
				if (d.Format == PF_BGRA) px_set(d, x, y, 3, s.Format == PF_BGRA ? px_get(s, x, y, 3) : 255);
			} else
				px_set_gray(d, x, y, px_gray(s, x, y));
		}
}

WN_EXPORT void ImageBuffer_Copy(NativeImageBuffer s, NativeImageBuffer d) {
	int h = common_h(s, d);
	size_t bytes = (size_t)common_w(s, d) * pf_bytes(s.Format) * pf_channels(s.Format);
	for (int y = 0; y < h; y++) memmove(row_ptr(d, y), row_ptr(s, y), bytes);
}

// Copies the rows of source into res whose pitch may differ (row bytes of the narrower side).
WN_EXPORT void ImageBuffer_Repack(NativeImageBuffer s, NativeImageBuffer d) {
	int h = common_h(s, d);
	size_t sb = (size_t)s.Width * pf_bytes(s.Format) * pf_channels(s.Format);
	size_t db = (size_t)d.Width * pf_bytes(d.Format) * pf_channels(d.Format);
	for (int y = 0; y < h; y++) memmove(row_ptr(d, y), row_ptr(s, y), std::min(sb, db));
}

// dest = source * slope + intercept into a 1-byte-per-component target (window/level).
WN_EXPORT void ImageBuffer_Intensity_Linear(NativeImageBuffer s, NativeImageBuffer d, float intercept, float slope) {
	int w = common_w(s, d), h = common_h(s, d);
	for (int y = 0; y < h; y++)
		for (int x = 0; x < w; x++) {
			if (pf_color(s.Format) && pf_color(d.Format)) {
				for (int c = 0; c < 3; c++) px_set(d, x, y, c, px_get(s, x, y, c) * slope + intercept);
				if (d.Format == PF_BGRA) px_set(d, x, y, 3, 255);
			} else
				px_set_gray(d, x, y, px_gray(s, x, y) * slope + intercept);
		}
}

WN_EXPORT void ImageBuffer_VerticalFlip_Inplace(NativeImageBuffer b) {
	size_t bytes = (size_t)b.Width * pf_bytes(b.Format) * pf_channels(b.Format);
	std::vector<uint8_t> t(bytes);
	for (int y = 0; y < b.Height / 2; y++) {
		uint8_t *a = row_ptr(b, y), *c = row_ptr(b, b.Height - 1 - y);
		memcpy(t.data(), a, bytes); memcpy(a, c, bytes); memcpy(c, t.data(), bytes);
	}
}

// ---- Welsario.Imaging (013) ----

// dest (sY2) = source * slope + intercept
WN_EXPORT void ImageBuffer_ModalityLut_Apply(NativeImageBuffer image, NativeImageBuffer dest, NativeModalityLut nml) {
	int w = common_w(image, dest), h = common_h(image, dest);
	for (int y = 0; y < h; y++)
		for (int x = 0; x < w; x++) px_set_gray(dest, x, y, px_gray(image, x, y) * nml.Slope + nml.Intercept);
}

// Filters along Z: dest[i] = sum_k kernel[k] * source[i + k - len/2], slices clamped at the ends.
WN_EXPORT void ZImageFilter_Linear(NativeImageBuffer* src, NativeImageBuffer* dst, int count, float* kernel, int kernelLength) {
	int r = kernelLength / 2;
	for (int i = 0; i < count; i++) {
		NB& d = dst[i];
		int ch = pf_channels(d.Format);
		for (int y = 0; y < d.Height; y++)
			for (int x = 0; x < d.Width; x++)
				for (int c = 0; c < ch; c++) {
					float s = 0;
					for (int k = 0; k < kernelLength; k++) {
						NB& sb = src[clampi(i + k - r, 0, count - 1)];
						if (x < sb.Width && y < sb.Height) s += kernel[k] * px_get(sb, x, y, std::min(c, pf_channels(sb.Format) - 1));
					}
					px_set(d, x, y, c, s);
				}
	}
}

WN_EXPORT void ImageBuffer_MeanImage(NativeImageBuffer dest, NativeImageBuffer* buffers, int count, int useOmp) {
	(void)useOmp;
	if (count <= 0) return;
	int ch = pf_channels(dest.Format);
	std::vector<double> acc((size_t)dest.Width * dest.Height * ch, 0.0);
	for (int b = 0; b < count; b++) {
		NB& s = buffers[b];
		int w = common_w(s, dest), h = common_h(s, dest);
		for (int y = 0; y < h; y++)
			for (int x = 0; x < w; x++)
				for (int c = 0; c < ch; c++)
					acc[((size_t)y * dest.Width + x) * ch + c] += px_get(s, x, y, std::min(c, pf_channels(s.Format) - 1));
	}
	for (int y = 0; y < dest.Height; y++)
		for (int x = 0; x < dest.Width; x++)
			for (int c = 0; c < ch; c++) px_set(dest, x, y, c, (float)(acc[((size_t)y * dest.Width + x) * ch + c] / count));
}

// Mean and dispersion (variance) of the grey values taken through the modality lut.
WN_EXPORT void ImageBuffer_StatAverageDispersion(NativeImageBuffer b, NativeModalityLut lut, float* average, float* dispersion, int useOmp) {
	(void)useOmp;
	double s = 0, s2 = 0;
	size_t n = (size_t)b.Width * b.Height;
	for (int y = 0; y < b.Height; y++)
		for (int x = 0; x < b.Width; x++) {
			double v = px_gray(b, x, y) * (double)lut.Slope + lut.Intercept;
			s += v; s2 += v * v;
		}
	if (n == 0) { *average = 0; *dispersion = 0; return; }
	double m = s / n;
	*average = (float)m;
	*dispersion = (float)std::max(0.0, s2 / n - m * m);
}

WN_EXPORT void ImageBuffer_StatAverageDispersion_Mask(NativeImageBuffer b, NativeImageBuffer mask, int code, float* average, float* dispersion) {
	double s = 0, s2 = 0;
	size_t n = 0;
	int w = common_w(b, mask), h = common_h(b, mask);
	for (int y = 0; y < h; y++)
		for (int x = 0; x < w; x++)
			if ((int)px_get(mask, x, y) == code) { double v = px_gray(b, x, y); s += v; s2 += v * v; n++; }
	if (n == 0) { *average = 0; *dispersion = 0; return; }
	double m = s / n;
	*average = (float)m;
	*dispersion = (float)std::max(0.0, s2 / n - m * m);
}

// Min and max over pixels whose mask value equals code; left unchanged when none matches.
WN_EXPORT void ImageBuffer_MinMax_Mask(NativeImageBuffer b, NativeImageBuffer mask, int code, int* min, int* max) {
	bool any = false;
	int w = common_w(b, mask), h = common_h(b, mask);
	for (int y = 0; y < h; y++)
		for (int x = 0; x < w; x++)
			if ((int)px_get(mask, x, y) == code) {
				int v = (int)floorf(px_gray(b, x, y) + 0.5f);
				if (!any || v < *min) *min = v;
				if (!any || v > *max) *max = v;
				any = true;
			}
}

WN_EXPORT void ImageBuffer_Mask_Integer(NativeImageBuffer dest, NativeImageBuffer mask, uint8_t code, int value) {
	int w = common_w(dest, mask), h = common_h(dest, mask);
	for (int y = 0; y < h; y++)
		for (int x = 0; x < w; x++)
			if ((uint8_t)px_get(mask, x, y) == code) px_set_gray(dest, x, y, (float)value);
}

// Central differences (one-sided at the borders) into two YF buffers.
static void gradients(NB s, NB gx, NB gy) {
	int w = s.Width, h = s.Height;
	for (int y = 0; y < h && y < gx.Height && y < gy.Height; y++)
		for (int x = 0; x < w && x < gx.Width && x < gy.Width; x++) {
			int x0 = std::max(x - 1, 0), x1 = std::min(x + 1, w - 1);
			int y0 = std::max(y - 1, 0), y1 = std::min(y + 1, h - 1);
			float dx = x1 > x0 ? (px_gray(s, x1, y) - px_gray(s, x0, y)) / (x1 - x0) : 0;
			float dy = y1 > y0 ? (px_gray(s, x, y1) - px_gray(s, x, y0)) / (y1 - y0) : 0;
			px_set(gx, x, y, 0, dx);
			px_set(gy, x, y, 0, dy);
		}
}

WN_EXPORT void ImageBuffer_Gradients_sY2(NativeImageBuffer s, NativeImageBuffer gx, NativeImageBuffer gy) { gradients(s, gx, gy); }
WN_EXPORT void ImageBuffer_Gradients_YF(NativeImageBuffer s, NativeImageBuffer gx, NativeImageBuffer gy) { gradients(s, gx, gy); }

// VecYF: a YF buffer twice as wide holding (x, y) pairs per pixel.
WN_EXPORT void ImageBuffer_YFXY_PackTo_VecYF(NativeImageBuffer dest, NativeImageBuffer gx, NativeImageBuffer gy) {
	int w = std::min(dest.Width / 2, common_w(gx, gy)), h = std::min(dest.Height, common_h(gx, gy));
	for (int y = 0; y < h; y++)
		for (int x = 0; x < w; x++) {
			px_set(dest, 2 * x, y, 0, px_get(gx, x, y));
			px_set(dest, 2 * x + 1, y, 0, px_get(gy, x, y));
		}
}

WN_EXPORT void ImageBuffer_VecYF_UnpackTo_YFXY(NativeImageBuffer src, NativeImageBuffer gx, NativeImageBuffer gy) {
	int w = std::min(src.Width / 2, common_w(gx, gy)), h = std::min(src.Height, common_h(gx, gy));
	for (int y = 0; y < h; y++)
		for (int x = 0; x < w; x++) {
			px_set(gx, x, y, 0, px_get(src, 2 * x, y));
			px_set(gy, x, y, 0, px_get(src, 2 * x + 1, y));
		}
}

WN_EXPORT void ImageBuffer_Gradients_Magnitude_YF(NativeImageBuffer dest, NativeImageBuffer gx, NativeImageBuffer gy) {
	int w = std::min(dest.Width, common_w(gx, gy)), h = std::min(dest.Height, common_h(gx, gy));
	for (int y = 0; y < h; y++)
		for (int x = 0; x < w; x++) {
			float a = px_get(gx, x, y), b = px_get(gy, x, y);
			px_set(dest, x, y, 0, sqrtf(a * a + b * b));
		}
}

WN_EXPORT void ImageBuffer_GetMinMax(NativeImageBuffer b, float* min, float* max) {
	bool any = false;
	int ch = pf_channels(b.Format) == 4 ? 3 : pf_channels(b.Format);
	for (int y = 0; y < b.Height; y++)
		for (int x = 0; x < b.Width; x++)
			for (int c = 0; c < ch; c++) {
				float v = px_get(b, x, y, c);
				if (!any || v < *min) *min = v;
				if (!any || v > *max) *max = v;
				any = true;
			}
	if (!any) { *min = 0; *max = 0; }
}
