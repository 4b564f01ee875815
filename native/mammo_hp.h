// High-pass filter of the mammography calcification search, shared by Welsario.Native
// (MammoHighPass) and Welsario.Native.Parallel (MammoParallelHighPass).
// Buffers are contiguous floats (width * height, no pitch). dest = source - local mean over a
// square window of side about twice the spot size (mean - source when positive is false), so
// bright spots about the spot size stand out.
#pragma once
#include "common.h"
#include <thread>

static inline void mammo_highpass(int w, int h, const float* src, float* dst, float spotPix, bool positive, int threads) {
	if (w <= 0 || h <= 0) return;
	int r = std::max(1, (int)ceilf(spotPix));
	// Integral image of the source (double for precision).
	std::vector<double> I((size_t)(w + 1) * (h + 1), 0.0);
	for (int y = 0; y < h; y++) {
		double s = 0;
		for (int x = 0; x < w; x++) {
			s += src[(size_t)y * w + x];
			I[(size_t)(y + 1) * (w + 1) + x + 1] = I[(size_t)y * (w + 1) + x + 1] + s;
		}
	}
	auto rows = [&](int y0, int y1) {
		for (int y = y0; y < y1; y++) {
			int ya = std::max(0, y - r), yb = std::min(h, y + r + 1);
			for (int x = 0; x < w; x++) {
				int xa = std::max(0, x - r), xb = std::min(w, x + r + 1);
				double sum = I[(size_t)yb * (w + 1) + xb] - I[(size_t)ya * (w + 1) + xb] - I[(size_t)yb * (w + 1) + xa] + I[(size_t)ya * (w + 1) + xa];
				float mean = (float)(sum / ((double)(xb - xa) * (yb - ya)));
				float v = src[(size_t)y * w + x];
				dst[(size_t)y * w + x] = positive ? v - mean : mean - v;
			}
		}
	};
	if (threads <= 1) { rows(0, h); return; }
	std::vector<std::thread> pool;
	int step = (h + threads - 1) / threads;
	for (int t = 0; t < threads; t++) {
		int y0 = t * step, y1 = std::min(h, y0 + step);
		if (y0 < y1) pool.emplace_back(rows, y0, y1);
	}
	for (auto& t : pool) t.join();
}
