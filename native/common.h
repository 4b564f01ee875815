// Shared helpers of the program's own native libraries (Welsario.Native*.dll, built as
// libWelsario.Native*.so). Layouts mirror the C# structs passed by value from the managed side.
#pragma once
#include <stdint.h>
#include <stddef.h>
#include <math.h>
#include <string.h>
#include <vector>
#include <algorithm>

#ifndef M_PI
#define M_PI 3.14159265358979323846
#endif

#if defined(_WIN32)
#define WN_EXPORT extern "C" __declspec(dllexport)
#else
#define WN_EXPORT extern "C" __attribute__((visibility("default")))
#endif

// Welsario.Imaging.Native.NativePixelFormat (order is the value)
enum { PF_Y = 0, PF_sY2, PF_Y2, PF_YF, PF_BGR, PF_BGRA };

// Welsario.Imaging.Native.NativeImageBuffer
struct NativeImageBuffer {
	void* Data;
	int32_t Pitch;
	int32_t Width;
	int32_t Height;
	int32_t Format;
};

// Welsario.Imaging.Native.NativeModalityLut
struct NativeModalityLut {
	float Slope;
	float Intercept;
};

struct Point3D_Double { double X, Y, Z; };
struct Point2D_Double { double X, Y; };
struct Point2D_Int { int32_t X, Y; };

// Welsario.MultiVox.Base.NativeMetricImage
struct NativeMetricImage {
	NativeImageBuffer buffer;
	Point3D_Double Position;
	double ScaleX;
	double ScaleY;
};

static inline int pf_channels(int f) { return f == PF_BGR ? 3 : (f == PF_BGRA ? 4 : 1); }
static inline int pf_bytes(int f) { return f == PF_sY2 || f == PF_Y2 ? 2 : (f == PF_YF ? 4 : 1); }
static inline bool pf_color(int f) { return f == PF_BGR || f == PF_BGRA; }

static inline uint8_t* row_ptr(const NativeImageBuffer& b, int y) {
	return (uint8_t*)b.Data + (ptrdiff_t)y * b.Pitch;
}

// Component c of pixel (x, y) as float.
static inline float px_get(const NativeImageBuffer& b, int x, int y, int c = 0) {
	uint8_t* r = row_ptr(b, y);
	switch (b.Format) {
	case PF_Y: return r[x];
	case PF_sY2: return ((int16_t*)r)[x];
	case PF_Y2: return ((uint16_t*)r)[x];
	case PF_YF: return ((float*)r)[x];
	case PF_BGR: return r[x * 3 + c];
	default: return r[x * 4 + c];
	}
}

static inline float sat_round(float v, float lo, float hi) {
	if (!(v >= lo)) return lo; // NaN goes low
	if (v > hi) return hi;
	return floorf(v + 0.5f);
}

static inline float fmt_min(int f) { return f == PF_sY2 ? -32768.f : (f == PF_YF ? -3.402823e38f : 0.f); }
static inline float fmt_max(int f) { return f == PF_sY2 ? 32767.f : (f == PF_Y2 ? 65535.f : (f == PF_YF ? 3.402823e38f : 255.f)); }

// Writes component c of pixel (x, y), rounded and saturated to the format's range.
static inline void px_set(const NativeImageBuffer& b, int x, int y, int c, float v) {
	uint8_t* r = row_ptr(b, y);
	switch (b.Format) {
	case PF_Y: r[x] = (uint8_t)sat_round(v, 0, 255); break;
	case PF_sY2: ((int16_t*)r)[x] = (int16_t)sat_round(v, -32768, 32767); break;
	case PF_Y2: ((uint16_t*)r)[x] = (uint16_t)sat_round(v, 0, 65535); break;
	case PF_YF: ((float*)r)[x] = v; break;
	case PF_BGR: r[x * 3 + c] = (uint8_t)sat_round(v, 0, 255); break;
	default: r[x * 4 + c] = (uint8_t)sat_round(v, 0, 255); break;
	}
}

// Grey value of a pixel: the value itself, or the luminance of a colour pixel.
static inline float px_gray(const NativeImageBuffer& b, int x, int y) {
	if (!pf_color(b.Format)) return px_get(b, x, y);
	return 0.114f * px_get(b, x, y, 0) + 0.587f * px_get(b, x, y, 1) + 0.299f * px_get(b, x, y, 2);
}

// Sets a grey value; colour pixels get it in B, G and R, alpha opaque.
static inline void px_set_gray(const NativeImageBuffer& b, int x, int y, float v) {
	if (!pf_color(b.Format)) { px_set(b, x, y, 0, v); return; }
	px_set(b, x, y, 0, v); px_set(b, x, y, 1, v); px_set(b, x, y, 2, v);
	if (b.Format == PF_BGRA) px_set(b, x, y, 3, 255);
}

static inline int clampi(int v, int lo, int hi) { return v < lo ? lo : (v > hi ? hi : v); }

// Reads a single-component buffer into floats (w*h) and writes floats back.
static inline std::vector<float> to_floats(const NativeImageBuffer& b, int c = 0) {
	std::vector<float> v((size_t)b.Width * b.Height);
	for (int y = 0; y < b.Height; y++)
		for (int x = 0; x < b.Width; x++) v[(size_t)y * b.Width + x] = px_get(b, x, y, c);
	return v;
}
static inline void from_floats(const NativeImageBuffer& b, const std::vector<float>& v, int c = 0) {
	for (int y = 0; y < b.Height; y++)
		for (int x = 0; x < b.Width; x++) px_set(b, x, y, c, v[(size_t)y * b.Width + x]);
}

// Separable convolution of a w*h float plane with a 1D kernel along x and y, replicated border.
static inline void convolve_sep(std::vector<float>& p, int w, int h, const std::vector<float>& k) {
	int r = (int)k.size() / 2;
	std::vector<float> t(p.size());
	for (int y = 0; y < h; y++)
		for (int x = 0; x < w; x++) {
			float s = 0;
			for (int i = -r; i <= r; i++) s += k[i + r] * p[(size_t)y * w + clampi(x + i, 0, w - 1)];
			t[(size_t)y * w + x] = s;
		}
	for (int y = 0; y < h; y++)
		for (int x = 0; x < w; x++) {
			float s = 0;
			for (int i = -r; i <= r; i++) s += k[i + r] * t[(size_t)clampi(y + i, 0, h - 1) * w + x];
			p[(size_t)y * w + x] = s;
		}
}

// Normalised Gaussian kernel; size <= 0 takes it from sigma, sigma <= 0 from size.
static inline std::vector<float> gauss_kernel(int size, double sigma) {
	if (size <= 0) size = 2 * (int)ceil(3 * (sigma > 0 ? sigma : 1)) + 1;
	if (size % 2 == 0) size++;
	if (sigma <= 0) sigma = 0.3 * ((size - 1) * 0.5 - 1) + 0.8;
	std::vector<float> k(size);
	double s = 0;
	for (int i = 0; i < size; i++) { double d = i - size / 2; k[i] = (float)exp(-d * d / (2 * sigma * sigma)); s += k[i]; }
	for (auto& v : k) v = (float)(v / s);
	return k;
}
